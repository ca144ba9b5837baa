/*
 * Talks to a LoRa network server's HTTP API with Digest authentication and registers devices on
 * it. Init stores the host and credentials and calls Auth, which probes /api/servers and, on a
 * 401, reads realm and nonce from the challenge and retries once with a computed Authorization
 * header. GrabResponse sends later requests the same way, reusing the stored nonce and client
 * nonce for up to an hour and renewing them whenever the server answers 401. A _busy flag makes
 * GrabResponse callers wait their turn, and Error holds the reason for the last failure. SetDevice
 * builds two JSON bodies from a Device and posts them in order.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace ObleDex
{
    public class DigestAuthFixer
    {
        /// <summary>
        /// Set while GrabResponse has a request in flight; other GrabResponse calls poll it before
        /// starting. Each return in GrabResponse leaves it cleared.
        /// </summary>
        private bool _busy;
        /// <summary>
        /// The client nonce and the time it was made; once it is an hour old, no header is sent
        /// ahead of a challenge, so the request goes out bare and draws a fresh 401.
        /// </summary>
        private string _cnonce;
        private DateTime _cnonceDate;

        private string _host;
        /// <summary>
        /// Request counter, reset to 0 on each new challenge and raised by one for every header
        /// built.
        /// </summary>
        private int _nc;
        private string _nonce;
        private string _password;
        private string _qop;
        private string _realm;
        private string _user;

        /// <summary>
        /// Reason for the last failure: an exception message, a missing challenge field, or the
        /// HTTP status name. GrabResponse clears it at the start of each call.
        /// </summary>
        public string Error { get; set; }

        public DigestAuthFixer()
        {
            _busy = false;
        }

        public bool Init(string host, string user, string password)
        {
            _host = "http://" + host;
            _user = user;
            _password = password;

            return Auth();
        }

        private string CalculateMd5Hash(string input)
        {
            // Yields 32 lowercase hex digits. ASCII encoding turns any non-ASCII character in the
            // user name or password into '?' before hashing.
            var inputBytes = Encoding.ASCII.GetBytes(input);
            var hash = MD5.Create().ComputeHash(inputBytes);

            var sb = new StringBuilder();
            foreach (var b in hash)
                sb.Append(b.ToString("x2"));

            return sb.ToString();
        }

        private static string CreateCnonce()
        {
            var bytes = new byte[4];
            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(bytes);
            // Reads the 4 random bytes as an unsigned value, takes it modulo 9876599 and adds
            // 123400, so the result lies between 123400 and 9999998. For example, 10000000 gives
            // 123401 + 123400 = 246801.
            return (123400 + (int)(BitConverter.ToUInt32(bytes, 0) % (9999999 - 123400))).ToString();
        }

        private string GrabHeaderVar(string varName, string header)
        {
            // Matches name="value" where the value ends at the next double quote. A missing name
            // raises ApplicationException, which ReadChallenge turns into a false result.
            var regHeader = new Regex(string.Format("{0}=\"([^\"]*)\"", varName));
            var matchHeader = regHeader.Match(header);

            if (matchHeader.Success)
                return matchHeader.Groups[1].Value;
            throw new ApplicationException(string.Format("Header {0} not found", varName));
        }

        /// <summary>
        /// Takes realm and nonce from a 401's challenge. False, with Error set and the client freed,
        /// when either is missing.
        /// </summary>
        private bool ReadChallenge(string header)
        {
            try
            {
                _realm = GrabHeaderVar("realm", header);
                _nonce = GrabHeaderVar("nonce", header);
                return true;
            }
            catch (ApplicationException ex)
            {
                _busy = false;
                Error = ex.Message;
                return false;
            }
        }

        private string GetDigestHeader(string dir, string method)
        {
            _nc = _nc + 1;

            // HA1 hashes user:realm:password and HA2 hashes method:path, where the path is the
            // URI's LocalPath without any query string.
            var ha1 = CalculateMd5Hash(string.Format("{0}:{1}:{2}", _user, _realm, _password));
            var ha2 = CalculateMd5Hash(string.Format("{0}:{1}", method, dir));
            // The response hashes HA1, the nonce and HA2 joined by colons; the format string
            // references no other argument.
            var digestResponse = CalculateMd5Hash(string.Format("{0}:{1}:{5}", ha1, _nonce, _nc, _cnonce, _qop ?? "", ha2));

            // Only username, realm, nonce, uri and response go into the header, which
            // AuthenticationHeaderValue.Parse then splits into scheme and parameters.
            return string.Format("Digest username=\"{0}\", realm=\"{1}\", nonce=\"{2}\", uri=\"{3}\", response=\"{4}\"",
                _user, _realm, _nonce, dir, digestResponse, _qop ?? "", _nc, _cnonce);
        }

        /// <summary>
        /// Probes /api/servers with GET to obtain or confirm a challenge and returns true only on a
        /// 2xx reply. A new HttpClient is created for each call, so only the fields of this object
        /// carry state between requests.
        /// </summary>
        private bool Auth()
        {
            string url = _host + "/api/servers";
            Uri u = new Uri(url);

            Debug.Write("Авторизация на сервере Lora\r\n");
            HttpResponseMessage httpResponse = null;
            using (var httpClient = new HttpClient())
            {
                httpClient.Timeout = TimeSpan.FromSeconds(60);
                // A header is sent ahead of time only after an earlier challenge and while the
                // client nonce is under an hour old.
                if (!string.IsNullOrEmpty(_cnonce) && DateTime.Now.Subtract(_cnonceDate).TotalHours < 1)
                    httpClient.DefaultRequestHeaders.Authorization = AuthenticationHeaderValue.Parse(GetDigestHeader(u.LocalPath, "GET"));

                try
                {
                    // .Result blocks the calling thread. A network failure or the 60-second
                    // timeout arrives wrapped in an AggregateException, whose message becomes
                    // Error.
                    httpResponse = httpClient.GetAsync(u).Result;
                }
                catch (Exception ex)
                {
                    _busy = false;
                    Error = ex.Message;
                    return false;
                }

                // A 401 means missing or stale credentials. The fresh realm and nonce are read,
                // the counter and client nonce are renewed, and the request is repeated once. A
                // second 401 returns false and is not retried.
                if (httpResponse.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    var header = httpResponse.Headers.WwwAuthenticate.ToString();
                    if (!ReadChallenge(header))
                        return false;
                    _nc = 0;
                    _cnonce = CreateCnonce();
                    _cnonceDate = DateTime.Now;

                    httpClient.DefaultRequestHeaders.Authorization = AuthenticationHeaderValue.Parse(GetDigestHeader(u.LocalPath, "GET"));
                    try
                    {
                        httpResponse = httpClient.GetAsync(u).Result;
                    }
                    catch (Exception ex)
                    {
                        _busy = false;
                        Error = ex.Message;
                        return false;
                    }
                    _busy = false;
                    if (httpResponse.IsSuccessStatusCode)
                        return true;
                    else
                        return false;
                }
                else if (httpResponse.IsSuccessStatusCode)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Sends one request to host + dir. It returns the body on 200, an empty string on any
        /// other 2xx such as 204, or null on failure with Error set. Method names other than GET,
        /// POST, PUT and DELETE are sent as GET. data is the JSON body for POST and PUT; a null
        /// body makes StringContent throw inside the try, so the call returns null with the
        /// exception message in Error.
        /// </summary>
        public string GrabResponse(string dir, string Method = "GET", string data = null, bool multicast = false)
        {
            // Waits in 100 ms steps, blocking the calling thread, while another GrabResponse call
            // holds the flag.
            while (_busy)
                Thread.Sleep(100);

            _busy = true;

            Error = "";

            string url = _host + dir;
            Uri u = new Uri(url);

            HttpMethod httpMethod;
            switch (Method)
            {
                case "GET": httpMethod = HttpMethod.Get; break;
                case "POST": httpMethod = HttpMethod.Post; break;
                case "PUT": httpMethod = HttpMethod.Put; break;
                case "DELETE": httpMethod = HttpMethod.Delete; break;
                default: httpMethod = HttpMethod.Get; break;
            }

            using (var httpClient = new HttpClient())
            {
                httpClient.Timeout = TimeSpan.FromSeconds(60);
                // Uses the same rule as Auth. The header is bound to this request's path and
                // method, so it is built anew for each request.
                if (!string.IsNullOrEmpty(_cnonce) && DateTime.Now.Subtract(_cnonceDate).TotalHours < 1)
                    httpClient.DefaultRequestHeaders.Authorization = AuthenticationHeaderValue.Parse(GetDigestHeader(u.LocalPath, Method));
                HttpResponseMessage httpResponse = null;
                try
                {
                    if (httpMethod == HttpMethod.Post)
                        httpResponse = httpClient.PostAsync(u, new StringContent(data) { Headers = { ContentType = new MediaTypeHeaderValue("application/json") } }).Result;
                    else if (httpMethod == HttpMethod.Delete)
                        httpResponse = httpClient.DeleteAsync(u).Result;
                    else if (httpMethod == HttpMethod.Put)
                        httpResponse = httpClient.PutAsync(u, new StringContent(data) { Headers = { ContentType = new MediaTypeHeaderValue("application/json") } }).Result;
                    else
                        httpResponse = httpClient.GetAsync(u).Result;
                }
                catch (Exception ex)
                {
                    _busy = false;
                    Error = ex.Message;
                    return null;
                }
                // The challenge is read again, and the same request, body included, is sent once
                // more with a header built from the new nonce. If that still fails, the status
                // falls through to the checks below.
                if (httpResponse.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    Debug.Write("Авторизация на сервере Lora\r\n");
                    var header = httpResponse.Headers.WwwAuthenticate.ToString();
                    if (!ReadChallenge(header))
                        return null;
                    _nc = 0;
                    _cnonce = CreateCnonce();
                    _cnonceDate = DateTime.Now;

                    httpClient.DefaultRequestHeaders.Authorization = AuthenticationHeaderValue.Parse(GetDigestHeader(u.LocalPath, Method));
                    try
                    {
                        if (httpMethod == HttpMethod.Post)
                            httpResponse = httpClient.PostAsync(u, new StringContent(data) { Headers = { ContentType = new MediaTypeHeaderValue("application/json") } }).Result;
                        else if (httpMethod == HttpMethod.Put)
                            httpResponse = httpClient.PutAsync(u, new StringContent(data) { Headers = { ContentType = new MediaTypeHeaderValue("application/json") } }).Result;
                        else if (httpMethod == HttpMethod.Delete)
                            httpResponse = httpClient.DeleteAsync(u).Result;
                        else
                            httpResponse = httpClient.GetAsync(u).Result;
                    }
                    catch (Exception ex)
                    {
                        _busy = false;
                        Error = ex.Message;
                        return null;
                    }
                }
                // Cleared before the body is read, so another caller may start while the content
                // is still being read.
                _busy = false;
                if (httpResponse.StatusCode == System.Net.HttpStatusCode.OK)
                    return httpResponse.Content.ReadAsStringAsync().Result;
                else if (httpResponse.IsSuccessStatusCode)
                    return "";
                else
                {
                    // Holds the status name, for example NotFound for 404, or Unauthorized when
                    // the retry was also rejected.
                    Error = httpResponse.StatusCode.ToString();
                    return null;
                }
            }
        }

        /// <summary>
        /// Registers a device in two steps: first a node at /api/nodes with the session keys, then
        /// a device at /api/devices linked to that node by DevAddr. Returns false if the device is
        /// null, any of the four checked strings is empty, or either POST returns null. A failed
        /// second POST leaves the node in place.
        /// </summary>
        public bool SetDevice(Device device)
        {
            if (device == null || string.IsNullOrEmpty(device.AppKey) || string.IsNullOrEmpty(device.AppsKey) || string.IsNullOrEmpty(device.NwksKey) || string.IsNullOrEmpty(device.DevAddr))
                return false;
            string r = null;

            // Location is latitude and longitude joined by a comma and a space in invariant
            // culture, so 55.75 and 37.62 give "55.75, 37.62". fcntdown starts at 0.
            JObject data = new JObject(
                    new JProperty("devaddr", new JValue(device.DevAddr)),
                    new JProperty("appskey", new JValue(device.AppsKey)),
                    new JProperty("nwkskey", new JValue(device.NwksKey)),
                    new JProperty("profile", new JValue(device.ServerProfile)),
                    new JProperty("location", new JValue(device.Latitude.ToString(CultureInfo.InvariantCulture) + ", " + device.Longitude.ToString(CultureInfo.InvariantCulture))),
                    new JProperty("fcntdown", new JValue(0)));

            r = GrabResponse("/api/nodes", "POST", data.ToString(Newtonsoft.Json.Formatting.None), false);
            if (r == null)
                return false;
            else
            {
                // Pauses briefly between creating the node and creating the device that refers to
                // it.
                System.Threading.Thread.Sleep(300);

                data = new JObject(
                    new JProperty("deveui", new JValue(device.DevEUI)),
                    new JProperty("appkey", new JValue(device.AppKey)),
                    new JProperty("profile", new JValue(device.ServerProfile)),
                    new JProperty("node", new JValue(device.DevAddr)));

                r = GrabResponse("/api/devices", "POST", data.ToString(Newtonsoft.Json.Formatting.None), false);
                if (r == null)
                    return false;
                else
                    return true;
            }
        }

        public void SetLocation(PowerExt.acc_RealDevice real)
        {
        }
    }

    /// <summary>
    /// Holds the data used for server registration; SetDevice reads every property except LastRecv.
    /// </summary>
    public class Device
    {
        public string DevAddr { get; set; }
        public string ServerProfile { get; set; }
        public string DevEUI { get; set; }
        public string NwksKey { get; set; }
        public string AppsKey { get; set; }
        public string AppKey { get; set; }
        public float Latitude { get; set; }
        public float Longitude { get; set; }
        public DateTime LastRecv { get; set; }
    }
}
