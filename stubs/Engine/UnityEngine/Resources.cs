// Stand-in for Unity's Resources and TextAsset (plain: text files come from the Resources folder beside the program;
// anything else is a blank inactive GameObject, or a blank of the type Load<T> asks, as prefabs and art are engine assets).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		readonly byte[] m_Bytes;

		internal TextAsset(string name, byte[] bytes)
		{
			m_Name = name;
			m_Bytes = bytes;
		}

		public string text { get { return Encoding.UTF8.GetString(m_Bytes); } }
		public byte[] bytes { get { return m_Bytes; } }
	}

	public sealed class Resources
	{
		static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			Object o;
			if (s_Cache.TryGetValue(path, out o) && o) return o;
			string file = FindFile(path), name = Path.GetFileName(path);
			o = file != null ? new TextAsset(name, File.ReadAllBytes(file)) : (Object)new GameObject(name, false);
			s_Cache[path] = o;
			return o;
		}

		// Typed: an asset that is not a file is a blank one of the asked type (an image, a clip ...).
		public static T Load<T>(string path) where T : Object
		{
			Object o = Load(path);
			if (o is T || FindFile(path) != null) return o as T;
			T blank = (T)Activator.CreateInstance(typeof(T), true);
			blank.m_Name = Path.GetFileName(path);
			return blank;
		}

		// The first file whose name without extension is the asked one (Table/value -> Table/value.txt, .csv, .bytes ...).
		static string FindFile(string path)
		{
			string full = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string dir = Path.GetDirectoryName(full), name = Path.GetFileName(full);
			if (!Directory.Exists(dir)) return null;
			string[] files = Directory.GetFiles(dir);
			Array.Sort(files, StringComparer.Ordinal);
			foreach (string f in files)
				if (string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase)) return f;
			return null;
		}

		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true }; }

		internal static void Clear() { s_Cache.Clear(); }
	}
}
