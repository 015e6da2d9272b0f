using System.IO;

public class UniWebViewHelper {
    public static int screenHeight {
        get{
            return UnityEngine.Screen.height;
        }
    }

    public static int screenWidth {
        get{
            return UnityEngine.Screen.width;
        }
    }

    public static int screenScale {
        get{
            return 1;
        }
    }

    public static string streamingAssetURLForPath(string path) {
    #if UNITY_EDITOR || UNITY_STANDALONE || UNITY_STANDALONE_WIN || UNITY_STANDALONE_OSX || UNITY_STANDALONE_LINUX
        string rootPath = Path.GetFullPath( UnityEngine.Application.dataPath + "/StreamingAssets/" + path );
        return "file://" + rootPath;
    #elif UNITY_IPHONE
        // An iOS player keeps the streaming assets in the Raw folder of its data path.
        return "file://" + Path.GetFullPath( UnityEngine.Application.dataPath + "/Raw/" + path );
    #elif UNITY_ANDROID
        return "file:///android_asset/" + path;
    #endif
    }
}
