using System;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;

namespace Game
{
    /// <summary>
    /// HTTP requests made off the main thread; the answer is handed over through MainLogic, so the
    /// callback runs on the main thread.
    /// </summary>
    public static class HttpTool
    {
        static readonly HttpClient sClient = new HttpClient();

        /// <summary>
        /// GETs url and hands the JSON body, read as T, to onResult; default(T) when the request or
        /// the reading fails.
        /// </summary>
        public static void RequestGetHttp<T>(string url, Action<T> onResult)
        {
            Task.Run(async () =>
            {
                T data = default(T);
                try
                {
                    data = JsonUtility.FromJson<T>(await sClient.GetStringAsync(url));
                }
                catch (Exception e)
                {
                    SafeLog.LogWarning("RequestGetHttp {0}: {1}", url, e.Message);
                }
                MainLogic.singleton.Post(() => onResult(data));
            });
        }
    }
}
