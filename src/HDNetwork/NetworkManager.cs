/*
 * Sends JSON POST requests to the game server on a thread-pool task and hands the answer back on
 * the main thread. Web_Request starts the task and a coroutine that polls it once per frame, then
 * calls the request's OnResponse. Post is also a plain blocking call that other code uses
 * directly.
 */
using System.Collections;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;

namespace HDNetwork
{
    // 게임 서버와의 통신. 요청은 백그라운드에서 보내고 답은 다음 프레임들에서 요청에게 돌려준다.
    public class NetworkManager : MonoBehaviour
    {
        private static NetworkManager _instance;

        // 게임 서버 주소(설정).
        public static string ServerURL = CommonHeader.rURL;

        public static NetworkManager instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = FindObjectOfType<NetworkManager>();
                    if (_instance == null)
                    {
                        var obj = new GameObject("NetworkManager");
                        DontDestroyOnLoad(obj);
                        _instance = obj.AddComponent<NetworkManager>();
                    }
                }
                return _instance;
            }
        }

        // IndicatorFlag면 답이 올 때까지 인디케이터를 보여준다.
        public void Web_Request(Web_Coupon web, bool IndicatorFlag)
        {
            if (IndicatorFlag)
            {
                Indicator.instance.SetIndicator(true);
            }
            Task<string> task = Task.Run(() => Post(ServerURL + web.GetPath(), web.GetBody()));
            StartCoroutine(WaitResponseCo(task, web));
        }

        IEnumerator WaitResponseCo(Task<string> task, Web_Coupon web)
        {
            while (!task.IsCompleted)
            {
                yield return null;
            }
            // A failed request reaches OnResponse as null, so callers must treat null as failure.
            web.OnResponse(task.IsFaulted ? null : task.Result);
        }

        public static string Post(string url, string json)
        {
            using (var client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                // UploadString sends a POST by default and returns the response body; it blocks
                // the calling thread.
                return client.UploadString(new System.Uri(url), json);
            }
        }
    }
}
