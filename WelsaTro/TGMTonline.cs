using System;
using System.Collections.Generic;
using System.Net.Http;

namespace WelsaTro
{
    public static class TGMTonline
    {
        private static readonly HttpClient m_client = new HttpClient();

        /// <summary>
        /// Posts the fields as a form and hands the status code and the body to the callback.
        /// </summary>
        public static void SendPOSTrequest(string url, Dictionary<string, string> fields, Action<int, string> callback)
        {
            using (HttpResponseMessage response = m_client.PostAsync(url, new FormUrlEncodedContent(fields)).GetAwaiter().GetResult())
            {
                string body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                callback?.Invoke((int)response.StatusCode, body);
            }
        }
    }
}
