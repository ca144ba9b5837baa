/*
 * Sends HTTP requests to a REST server whose host and port come from the static fields, which
 * GetSettings can overwrite from the application settings. GetData picks the HTTP verb, builds the
 * address through GetUri and attaches Default_Token as a bearer token. On a 401 reply it calls
 * GetAuthorization, rebuilds the header from Default_Token and repeats the same request once. Each
 * call blocks on the async HttpClient methods. Failures return null and leave a message in Error.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using ObleDex.Properties;

namespace ObleDex
{
    public static partial class APICalling
    {
        static string LoRaIP = "192.168.1.30";
        static int LoRaPort = 5000;
        static string LoRaUserName = "Админ";
        static string LoRaPassword = "<password>";
        /// <summary>
        /// Sent as the bearer token on every request and read again after a successful
        /// GetAuthorization, so a retry uses the current value.
        /// </summary>
        static string Default_Token = string.Empty;
        /// <summary>
        /// Holds the last failure message and is not cleared on success, so callers should test
        /// GetData's result for null before reading it.
        /// </summary>
        public static string Error = string.Empty;
        /// <summary>
        /// Replaces the field defaults with the application settings (the static constructor calls it first).
        /// </summary>
        public static void GetSettings()
        {
            LoRaIP = Settings.Default.LoRaIP;
            LoRaPort = Settings.Default.LoRaPort;
            LoRaUserName = Settings.Default.LoraUserName;
            LoRaPassword = Settings.Default.LoraPassword;
        }

        /// <summary>
        /// Returns the body on 200, an empty string on any other 2xx status, and null with Error
        /// set on transport failure, failed re-authorization or a non-success status. Only POST and
        /// PUT send data, as a JSON body, with null sent as an empty body.
        /// </summary>
        public static string GetData(string ContrName, string FuncName = null, string Method = "GET", string data = null)
        {
            Uri uri = GetUri(ContrName, FuncName);
            HttpMethod httpMethod;
            switch (Method)
            {
                case "GET":
                    httpMethod = HttpMethod.Get;
                    break;
                case "POST":
                    httpMethod = HttpMethod.Post;
                    break;
                case "PUT":
                    httpMethod = HttpMethod.Put;
                    break;
                case "DELETE":
                    httpMethod = HttpMethod.Delete;
                    break;
                // Any unrecognised or null Method string falls back to GET.
                default:
                    httpMethod = HttpMethod.Get;
                    break;
            }
            using (HttpClient httpClient = new HttpClient())
            {
                // A fresh client is created per call, so the header has to be set on every
                // request.
                httpClient.DefaultRequestHeaders.Authorization = System.Net.Http.Headers.AuthenticationHeaderValue.Parse("Bearer " + Default_Token);
                HttpResponseMessage _message = null;
                try
                {
                    if (httpMethod == HttpMethod.Post)
                        _message = httpClient.PostAsync(uri, new StringContent(data ?? "") { Headers = { ContentType = new MediaTypeHeaderValue("application/json") } }).Result;
                    else if (httpMethod == HttpMethod.Put)
                        _message = httpClient.PutAsync(uri, new StringContent(data ?? "") { Headers = { ContentType = new MediaTypeHeaderValue("application/json") } }).Result;
                    else if (httpMethod == HttpMethod.Delete)
                        _message = httpClient.DeleteAsync(uri).Result;
                    else _message = httpClient.GetAsync(uri).Result;
                }
                catch (Exception ex)
                {
                    Error = "Ошибка при передаче запроса";
                    return null;
                }
                // Only one retry is made: a second 401 falls through to the non-success branch and
                // its body becomes Error.
                if (_message.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    bool rez = GetAuthorization();
                    if (rez)
                    {
                        // The header is rebuilt because the value parsed before authorization no
                        // longer matches Default_Token.
                        httpClient.DefaultRequestHeaders.Authorization = AuthenticationHeaderValue.Parse("Bearer " + Default_Token);
                        try
                        {
                            if (httpMethod == HttpMethod.Post)
                                _message = httpClient.PostAsync(uri, new StringContent(data ?? "") { Headers = { ContentType = new MediaTypeHeaderValue("application/json") } }).Result;
                            else if (httpMethod == HttpMethod.Delete)
                                _message = httpClient.DeleteAsync(uri).Result;
                            else if (httpMethod == HttpMethod.Put)
                                _message = httpClient.PutAsync(uri, new StringContent(data ?? "") { Headers = { ContentType = new MediaTypeHeaderValue("application/json") } }).Result;
                            else
                                _message = httpClient.GetAsync(uri).Result;
                        }
                        catch (Exception ex)
                        {
                            Error = "Ошибка при передаче запроса";
                            return null;
                        }
                    }
                    else   
                    {
                        Error = "Ошибка при авторизации на API-сервере";
                        return null;
                    }
                }
                // The 200 check comes first so that only that status returns the body; 201 or 204,
                // for example, yield "".
                if (_message.StatusCode == System.Net.HttpStatusCode.OK)
                    return _message.Content.ReadAsStringAsync().Result;
                else if (_message.IsSuccessStatusCode)
                    return "";
                else
                {
                    Error = _message.Content.ReadAsStringAsync().Result;
                    return null;
                }
            }
        }

        private static Uri GetUri(string ContrName, string FuncName = null)
        {
            string uris = "http://" + LoRaIP + ":" + LoRaPort.ToString() + ContrName;
            if (FuncName != null) uris += "/" + FuncName;
            return new Uri(uris);
        }
    }
}
