// Stand-in for Unity's SystemInfo, Screen, SleepTimeout, Input, Touch and GUILayout (plain: a desktop machine with
// no graphics device, a fixed screen, nothing pressed, no GUI drawn).
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
	public enum DeviceType
	{
		Desktop = 3
	}

	public enum NPOTSupport
	{
		None = 0
	}

	public static class SystemInfo
	{
		const string NoDevice = "Null Device";   // what Unity reports when it runs without graphics

		// Stable per machine and user: a SHA-1 of their names, 40 hex digits like Unity's desktop id.
		public static string deviceUniqueIdentifier
		{
			get
			{
				byte[] h = SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
				return Convert.ToHexString(h).ToLowerInvariant();
			}
		}

		public static DeviceType deviceType { get { return DeviceType.Desktop; } }
		public static string deviceModel { get { return RuntimeInformation.OSArchitecture + " PC"; } }
		public static string deviceName { get { return Environment.MachineName; } }
		public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }
		/// <summary>
		/// Reports the memory the .NET garbage collector may use, in megabytes (bytes shifted right
		/// by 20). Unity reports the machine's physical memory.
		/// </summary>
		public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20); } }
		public static int processorCount { get { return Environment.ProcessorCount; } }
		/// <summary>
		/// Always 0 here; Unity reports the processor frequency in MHz.
		/// </summary>
		public static int processorFrequency { get { return 0; } }
		public static string processorType { get { return RuntimeInformation.ProcessArchitecture.ToString(); } }
		public static int graphicsMemorySize { get { return 0; } }
		public static int graphicsDeviceID { get { return 0; } }
		public static string graphicsDeviceName { get { return NoDevice; } }
		public static string graphicsDeviceVendor { get { return NoDevice; } }
		public static int graphicsDeviceVendorID { get { return 0; } }
		public static string graphicsDeviceVersion { get { return NoDevice; } }
		public static bool graphicsMultiThreaded { get { return false; } }
		public static int graphicsShaderLevel { get { return 0; } }
		public static int maxTextureSize { get { return 0; } }
		public static NPOTSupport npotSupport { get { return NPOTSupport.None; } }
		public static int supportedRenderTargetCount { get { return 0; } }
		public static bool supports3DTextures { get { return false; } }
		public static bool supportsAccelerometer { get { return false; } }
		public static bool supportsComputeShaders { get { return false; } }
		public static bool supportsGyroscope { get { return false; } }
		public static bool supportsImageEffects { get { return false; } }
		public static bool supportsInstancing { get { return false; } }
		public static bool supportsLocationService { get { return false; } }
		public static bool supportsRenderTextures { get { return false; } }
		public static bool supportsRenderToCubemap { get { return false; } }
		public static bool supportsShadows { get { return false; } }
		public static bool supportsSparseTextures { get { return false; } }
		public static int supportsStencil { get { return 0; } }
		public static bool supportsVibration { get { return false; } }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720, whereas Unity reports the actual size of the window or screen.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static int sleepTimeout { get; set; } = -2;   // Unity's SleepTimeout.SystemSetting
	}

	public enum TouchPhase
	{
		Began = 0,
		Ended = 3
	}

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	// No mouse, keys or touches: nothing is ever pressed.
	public static class Input
	{
		public static bool multiTouchEnabled { get; set; } = true;
		/// <summary>
		/// Always the origin here, whereas Unity gives the pointer's position in pixels.
		/// </summary>
		public static Vector3 mousePosition { get { return Vector3.zero; } }
		public static int touchCount { get { return 0; } }

		public static Touch GetTouch(int index) { throw new ArgumentOutOfRangeException(nameof(index), "Index out of bounds."); }
		public static bool GetMouseButtonDown(int button) { return false; }
		public static bool GetMouseButtonUp(int button) { return false; }
		public static void ResetInputAxes() { }
	}

	public sealed class GUILayoutOption
	{
	}

	// Nothing is drawn.
	public static class GUILayout
	{
		public static void Label(string text, params GUILayoutOption[] options) { }
	}
}
