/*
 * Compares the app signature reported by a Java plugin class with a hex string constant and
 * reports whether they match.
 */
using System;
using UnityEngine;

namespace Game.Platform
{
	public class AndroidPlugin
	{
		/// <summary>
		/// Compared character for character with what the plugin returns; any difference in case or
		/// whitespace counts as a mismatch.
		/// </summary>
		private const string SIGNATURE_STR = "3082019930820102a0030201020204118a580c300d06092a864886f70d01010505003010310e300c060355040a0c057169686f6f3020170d3137303531383039333733325a180f32303637303530363039333733325a3010310e300c060355040a0c057169686f6f30819f300d06092a864886f70d010101050003818d00308189028181008d03a9c3bbeb098462bd0a8cb49d22e4c3cd3afcdd4904fd8e903d72798a6d479c21206d439b1756fc644f5dec38185c238196db04d8abda0ae048be16942f6e5f959ffbeb876a2c90ade2f48e13c06999bef9b02c047063ada34b801c14fdc7e461c5a04e0ffa0807cb2a3cc5d75a7331c64cd6d1eb3768a8299ebf902024e50203010001300d06092a864886f70d0101050500038181003e6f4f2557ad6582d225aaf5c53ee937d84cc686f2e608f87202ac1f7967d63141b7887f25699f798a3fd42e7710da4470e1f7a26d26f29c2f048654c357df7f91e83552b70bc65febb7ba776fe60bac4284ada7f118c2bf5490a20680f1d3523f82732ca6b0458f94fef308e0ca2cb78ac6e85be5abbf638dd0297209987d45";
		public static bool CheckSignature()
		{
			try
			{
				AndroidJavaClass pluginClass = Singleton<AndroidMgr>.singleton.GetAndroidClass("com.example.hidecat.plugin");
				// GetSignature is called statically and is given the Unity player object.
				string signature = pluginClass.CallStatic<string>("GetSignature", Singleton<AndroidMgr>.singleton.GetUnityPlayer());
				// Logged at error level even when the check succeeds.
				MyLog.LogError("CheckSignature signaStr={0}", signature);

				return SIGNATURE_STR == signature;
			}
			catch(Exception e)
			{
				// Any exception, such as a missing class or a failed call, returns false, so a
				// check that cannot run counts as a mismatch.
				MyLog.LogError("AndroidPlugin CheckSignature msg={0}", e.Message);
				return false;
			}
		}
	}
}
