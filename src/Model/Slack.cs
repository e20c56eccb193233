/*
 * Posts a text message to a webhook as JSON with a single text property, appending each added
 * parameter as a key: value line.
 */
using System.Collections.Generic;
using LitJson;

namespace Model
{
    // 슬랙 웹훅으로 메시지를 보낸다. 파라미터는 메시지 아래에 붙는다.
    public class Slack
    {
        public enum Channel
        {
            VOC,
        }

        // 채널의 웹훅 주소(설정).
        public static Dictionary<Channel, string> WebhookURL = new Dictionary<Channel, string>
        {
            { Channel.VOC, "YOUR_SLACK_VOC_WEBHOOK_URL" },
        };

        /// <summary>
        /// Parameters are never cleared, so every Push from the same instance repeats all
        /// parameters added so far.
        /// </summary>
        private readonly List<KeyValuePair<string, string>> m_vParams = new List<KeyValuePair<string, string>>();

        public void addParam(string key, string value)
        {
            m_vParams.Add(new KeyValuePair<string, string>(key, value));
        }

        public void Push(Channel channel, string message)
        {
            var text = new System.Text.StringBuilder(message);
            foreach (var param in m_vParams)
            {
                text.Append("\n").Append(param.Key).Append(": ").Append(param.Value);
            }

            var writer = new JsonWriter();
            writer.WriteObjectStart();
            writer.WritePropertyName("text");
            writer.Write(text.ToString());
            writer.WriteObjectEnd();

            try
            {
                // Runs synchronously on the caller's thread. Any failure, including a channel
                // missing from WebhookURL, is caught and logged rather than thrown.
                HDNetwork.NetworkManager.Post(WebhookURL[channel], writer.ToString());
            }
            catch (System.Exception e)
            {
                UnityEngine.Debug.Log("Slack push failed: " + e.Message);
            }
        }
    }
}
