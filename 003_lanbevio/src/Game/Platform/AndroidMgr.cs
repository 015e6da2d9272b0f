/*
 * Wraps Unity's Android Java interop. The four SafeCall overloads call a static or instance Java
 * method and return false or a caller-given default instead of throwing when the target is null or
 * the call throws. On a throw they log the target, the method, the comma-joined arguments and the
 * exception. The instance lazily caches the current activity object and an SDK Java class, and
 * ChackOrCreate constructs an AndroidMgr when the Singleton<AndroidMgr> slot is empty.
 */
namespace Game.Platform
{
    using System;
    using UnityEngine;

    public class AndroidMgr : Singleton<AndroidMgr>
    {
        private AndroidJavaObject unityPlayer;
        private AndroidJavaClass UnitySDK;

        /// <summary>
        /// Returns false for a null class or when CallStatic throws, so the caller only learns
        /// whether the call completed.
        /// </summary>
        public static bool SafeCall( AndroidJavaClass _class, string fun, params object[] args )
        {
            if ( _class == null )
            {
                return false;
            }
            try
            {
                _class.CallStatic( fun, args );
                return true;
            }
            catch ( Exception e )
            {
                // Joins the arguments with commas for the log: args (5, "x") give "5,x" and no
                // args give an empty string.
                System.Text.StringBuilder str = new System.Text.StringBuilder();
                foreach ( object a in args )
                {
                    if ( str.Length != 0 )
                    {
                        str.Append( ',' );
                    }
                    str.Append( a );
                }
                MyLog.LogError( "call {0}.{1}({2}) error:{3}", _class.ToString(), fun, str.ToString(), e );
                return false;
            }
        }
        public static bool SafeCall( AndroidJavaObject obj, string fun, params object[] args )
        {
            if ( obj == null )
            {
                return false;
            }
            try
            {
                obj.Call( fun, args );
                return true;
            }
            catch ( Exception e )
            {
                System.Text.StringBuilder str = new System.Text.StringBuilder();
                foreach ( object a in args )
                {
                    if ( str.Length != 0 )
                    {
                        str.Append( ',' );
                    }
                    str.Append( a );
                }
                MyLog.LogError( "call {0}.{1}({2}) error:{3}", obj, fun, str.ToString(), e );
                return false;
            }
        }

        /// <summary>
        /// Returns defaultV both for a null class and for a thrown call, so a real result equal to
        /// defaultV looks the same as a failure.
        /// </summary>
        public static T SafeCall<T>( T defaultV, AndroidJavaClass _class, string fun, params object[] args )
        {
            if ( _class == null )
            {
                return defaultV;
            }
            try
            {
                return _class.CallStatic<T>( fun, args );
            }
            catch ( Exception e )
            {
                System.Text.StringBuilder str = new System.Text.StringBuilder();
                foreach ( object a in args )
                {
                    if ( str.Length != 0 )
                    {
                        str.Append( ',' );
                    }
                    str.Append( a );
                }
                MyLog.LogError( "call {0}.{1}({2}) error:{3}", _class, fun, str.ToString(), e );
                return defaultV;
            }
        }
        /// <summary>
        /// Instance-method version of the generic overload, with the same null and failure
        /// handling.
        /// </summary>
        public static T SafeCall<T>( T defaultV, AndroidJavaObject obj, string fun, params object[] args )
        {
            if ( obj == null )
            {
                return defaultV;
            }
            try
            {
                return obj.Call<T>( fun, args );
            }
            catch ( Exception e )
            {
                System.Text.StringBuilder str = new System.Text.StringBuilder();
                foreach ( object a in args )
                {
                    if ( str.Length != 0 )
                    {
                        str.Append( ',' );
                    }
                    str.Append( a );
                }
                MyLog.LogError( "call {0}.{1}({2}) error:{3}", obj, fun, str.ToString(), e );
                return defaultV;
            }
        }

        /// <summary>
        /// Returns null when the constructor throws and logs the exception message. A missing Java
        /// class therefore surfaces as null rather than as an exception.
        /// </summary>
        public AndroidJavaClass GetAndroidClass( string packname )
        {
            AndroidJavaClass javaClass = null;

            try
            {
                javaClass = new AndroidJavaClass( packname );
                Debug.Log( string.Format( "GetAndroidClass Class : {0}", packname ) );
            }
            catch ( Exception e )
            {
                Debug.Log( string.Format( "GetAndroidClass name={0},msg={1}", packname, e.Message ) );
                return null;
            }

            if ( javaClass == null )
            {
                Debug.Log( string.Format( "GetAndroidClass is null name={0}", packname ) );

            }
            return javaClass;
        }

        /// <summary>
        /// Reads a static field of the given class. It returns null only when the class cannot be
        /// loaded; an exception from GetStatic itself is not caught here.
        /// </summary>
        private AndroidJavaObject GetAndroidObject( string packname, string objname )
        {
            AndroidJavaClass javaClass = GetAndroidClass( packname );
            if ( javaClass == null )
            {
                return null;
            }
            Debug.Log( string.Format( "GetAndroidObject packname={0},objName={1}", packname, objname ) );
            return javaClass.GetStatic<AndroidJavaObject>( objname );
        }

        /// <summary>
        /// Caches the activity only after a successful lookup. A null result is not cached, so the
        /// next call tries again.
        /// </summary>
        public AndroidJavaObject GetUnityPlayer()
        {
            if ( unityPlayer != null )
            {
                return unityPlayer;
            }

            unityPlayer = GetAndroidObject( "com.unity3d.player.UnityPlayer", "currentActivity" );
            return unityPlayer;
        }

        /// <summary>
        /// Built directly with the AndroidJavaClass constructor, not GetAndroidClass, so a failure
        /// here throws to the caller instead of returning null.
        /// </summary>
        public AndroidJavaClass sdk
        {
            get
            {
                if ( UnitySDK == null )
                {
                    UnitySDK = new AndroidJavaClass( "com.qihu360.UnitySDK" );
                }
                return UnitySDK;
            }
        }

        public static void ChackOrCreate()
        {
            if ( Singleton<AndroidMgr>.singleton == null )
            {
                new AndroidMgr();
            }
        }
    }
}
