// Stand-in for Unity's WWW, WWWForm and JsonUtility (plain: HTTP through HttpClient on a background task; JSON through System.Text.Json).
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value) { m_Fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
	}

	// Yielding it in a coroutine waits until isDone.
	public class WWW : CustomYieldInstruction, IDisposable
	{
		static readonly HttpClient s_Client = new HttpClient();
		readonly CancellationTokenSource m_Cancel = new CancellationTokenSource();
		volatile bool m_Done;
		byte[] m_Bytes;
		string m_Error;

		public WWW(string url, WWWForm form)
		{
			Task.Run(async () =>
			{
				try
				{
					HttpResponseMessage r = form == null
						? await s_Client.GetAsync(url, m_Cancel.Token)
						: await s_Client.PostAsync(url, new FormUrlEncodedContent(form.m_Fields), m_Cancel.Token);
					m_Bytes = await r.Content.ReadAsByteArrayAsync();
					if (!r.IsSuccessStatusCode) m_Error = (int)r.StatusCode + " " + r.ReasonPhrase;
				}
				catch (Exception e) { m_Error = e.Message; }
				finally { m_Done = true; }
			});
		}

		public bool isDone { get { return m_Done; } }
		public string error { get { return m_Done ? m_Error : null; } }
		public byte[] bytes { get { return m_Done && m_Bytes != null ? m_Bytes : new byte[0]; } }
		public string text { get { return Encoding.UTF8.GetString(bytes); } }
		public override bool keepWaiting { get { return !m_Done; } }

		public void Dispose() { m_Cancel.Cancel(); }
	}

	public static class JsonUtility
	{
		/// <summary>
		/// Writes public fields and public properties, whereas Unity's JsonUtility writes public
		/// and [SerializeField] fields and skips properties.
		/// </summary>
		static readonly JsonSerializerOptions s_Options = new JsonSerializerOptions { IncludeFields = true };

		public static string ToJson(object obj) { return obj == null ? "" : JsonSerializer.Serialize(obj, obj.GetType(), s_Options); }
		public static T FromJson<T>(string json) { return JsonSerializer.Deserialize<T>(json, s_Options); }
	}
}
