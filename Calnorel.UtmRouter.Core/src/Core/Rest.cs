using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Calnorel.UtmRouter.Core.Core
{
    /// <summary>
    /// Each call creates and disposes its own HttpClient, so no headers or connections are shared
    /// between calls.
    /// </summary>
    public static class Rest
    {

        public static async Task<HttpResponseMessage> GetAsync(string url, AuthenticationHeaderValue auth)
        {
            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Authorization = auth;
                return await client.GetAsync(url);
            }
        }

        public static async Task<T> GetJsonAsync<T>(string url, AuthenticationHeaderValue auth)
        {
            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.DefaultRequestHeaders.Authorization = auth;
                // GetStringAsync throws on a non-success status, whereas GetAsync returns the
                // response for the caller to check.
                var callBackResult = await client.GetStringAsync(url);

                return JsonConvert.DeserializeObject<T>(callBackResult);
            }

        }

        public static async Task<HttpResponseMessage> PostJsonAsync(string url, AuthenticationHeaderValue auth)
        {
            // With a null body, the request content is the JSON literal null.
            return await PostJsonAsync(url, null, auth);
        }

        public static async Task<HttpResponseMessage> PostJsonAsync(string url, object body, AuthenticationHeaderValue auth)
        {
            using (var client = new HttpClient())
            {
                var data = new StringContent(JsonConvert.SerializeObject(body));
                data.Headers.ContentType = new MediaTypeHeaderValue("application/json");


                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.DefaultRequestHeaders.Authorization = auth;

                return await client.PostAsync(url, data);
            }
        }

    }
}
