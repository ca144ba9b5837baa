// Stand-in for the LoRa network server: an HTTP server on 127.0.0.1 that requires digest authentication
// (or a bearer token issued by GET /api/token), records every request and keeps the JSON entities it is sent under /api/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace LoraServer
{
    public class LoraServerStandIn : IDisposable
    {
        public class Request
        {
            public string Method, Path, Body;
            public bool Authorized;
        }

        public const string Realm = "LoRa";
        readonly string _user, _password;
        readonly HttpListener _listener = new HttpListener();
        readonly HashSet<string> _nonces = new HashSet<string>(), _tokens = new HashSet<string>();
        readonly Dictionary<string, string> _entities = new Dictionary<string, string>();
        readonly List<Request> _requests = new List<Request>();
        readonly object _lock = new object();
        Thread _thread;
        int _seq;

        public LoraServerStandIn(string user, string password, int port = 0)
        {
            _user = user;
            _password = password ?? "";
            Port = port > 0 ? port : FreePort();
            _listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
        }

        public int Port { get; }
        /// <summary>"127.0.0.1:port", as the program's LoRa settings and DigestAuthFixer.Init take it.</summary>
        public string Host => "127.0.0.1:" + Port;

        public Request[] Requests { get { lock (_lock) return _requests.ToArray(); } }

        /// <summary>The JSON kept at a path such as "/api/nodes/0A0B0C0D", or null.</summary>
        public string Entity(string path) { lock (_lock) return _entities.TryGetValue(path.TrimEnd('/'), out var e) ? e : null; }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Loop) { IsBackground = true };
            _thread.Start();
        }

        public void Stop()
        {
            if (_listener.IsListening) _listener.Stop();
            _listener.Close();
        }

        public void Dispose() => Stop();

        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int p = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return p;
        }

        void Loop()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try { ctx = _listener.GetContext(); }
                catch (Exception) { return; }
                try { Handle(ctx); }
                catch (Exception ex) { Reply(ctx.Response, 500, ex.Message); }
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            string body;
            using (var r = new StreamReader(req.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
            var path = req.Url.LocalPath.TrimEnd('/');
            bool ok = Authorized(req.Headers["Authorization"], req.HttpMethod, req.Url.LocalPath);
            lock (_lock) _requests.Add(new Request { Method = req.HttpMethod, Path = path, Body = body, Authorized = ok });
            if (!ok)
            {
                var nonce = Guid.NewGuid().ToString("N");
                lock (_lock) _nonces.Add(nonce);
                ctx.Response.AddHeader("WWW-Authenticate", $"Digest realm=\"{Realm}\", nonce=\"{nonce}\", algorithm=MD5");
                Reply(ctx.Response, 401, "Unauthorized");
                return;
            }
            if (!path.StartsWith("/api/", StringComparison.Ordinal)) { Reply(ctx.Response, 404, "Not found"); return; }
            lock (_lock)
            {
                switch (req.HttpMethod)
                {
                    case "GET":
                        if (path == "/api/token")
                        {
                            var token = Guid.NewGuid().ToString("N");
                            _tokens.Add(token);
                            Reply(ctx.Response, 200, new JObject(new JProperty("token", token)).ToString(Newtonsoft.Json.Formatting.None));
                        }
                        else if (_entities.TryGetValue(path, out var e))
                            Reply(ctx.Response, 200, e);
                        else if (path.Count(c => c == '/') == 2 || _entities.Keys.Any(k => IsChild(k, path)))
                            Reply(ctx.Response, 200, "[" + string.Join(",", _entities.Where(kv => IsChild(kv.Key, path)).Select(kv => kv.Value)) + "]");
                        else
                            Reply(ctx.Response, 404, "Not found");
                        break;
                    case "POST":
                        var json = JToken.Parse(body);
                        var key = (json as JObject)?.Properties().FirstOrDefault()?.Value as JValue;
                        _entities[path + "/" + (key?.Value != null ? key.Value.ToString() : (++_seq).ToString())] = json.ToString(Newtonsoft.Json.Formatting.None);
                        Reply(ctx.Response, 204, null);
                        break;
                    case "PUT":
                        _entities[path] = JToken.Parse(body).ToString(Newtonsoft.Json.Formatting.None);
                        Reply(ctx.Response, 204, null);
                        break;
                    case "DELETE":
                        var gone = _entities.Keys.Where(k => k == path || k.StartsWith(path + "/", StringComparison.Ordinal)).ToList();
                        gone.ForEach(k => _entities.Remove(k));
                        Reply(ctx.Response, gone.Count > 0 ? 204 : 404, null);
                        break;
                    default:
                        Reply(ctx.Response, 405, "Method not allowed");
                        break;
                }
            }
        }

        static bool IsChild(string key, string path) =>
            key.StartsWith(path + "/", StringComparison.Ordinal) && key.IndexOf('/', path.Length + 1) < 0;

        /// <summary>
        /// Digest (RFC 2617, with or without qop): user, realm, an issued nonce, the request path and
        /// MD5(HA1:nonce[:nc:cnonce:qop]:HA2). Or "Bearer" with a token from GET /api/token.
        /// </summary>
        bool Authorized(string header, string method, string uriPath)
        {
            if (string.IsNullOrEmpty(header)) return false;
            if (header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
                lock (_lock) return _tokens.Contains(header.Substring(7).Trim());
            if (!header.StartsWith("Digest ", StringComparison.OrdinalIgnoreCase)) return false;
            var p = Regex.Matches(header.Substring(7), "(\\w+)=(?:\"([^\"]*)\"|([^\\s,]*))").Cast<Match>()
                .ToDictionary(m => m.Groups[1].Value.ToLowerInvariant(), m => m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value);
            string v(string k) => p.TryGetValue(k, out var x) ? x : null;
            lock (_lock) if (v("nonce") == null || !_nonces.Contains(v("nonce"))) return false;
            if (v("username") != _user || v("realm") != Realm || v("uri") == null) return false;
            if (Uri.UnescapeDataString(v("uri").Split('?')[0]) != uriPath) return false;
            var ha1 = Md5($"{_user}:{Realm}:{_password}");
            // HA2 never covers the body, so a client using qop=auth-int never matches.
            var ha2 = Md5($"{method}:{v("uri")}");
            var expected = v("qop") == null ? Md5($"{ha1}:{v("nonce")}:{ha2}") : Md5($"{ha1}:{v("nonce")}:{v("nc")}:{v("cnonce")}:{v("qop")}:{ha2}");
            return string.Equals(expected, v("response"), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>MD5 in hex over ASCII bytes, as the program's client hashes (the password may hold a non-ASCII character).</summary>
        static string Md5(string s)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.ASCII.GetBytes(s)).Select(b => b.ToString("x2")));
        }

        static void Reply(HttpListenerResponse resp, int status, string text)
        {
            resp.StatusCode = status;
            if (text != null)
            {
                var bytes = Encoding.UTF8.GetBytes(text);
                resp.ContentType = status == 200 ? "application/json; charset=utf-8" : "text/plain; charset=utf-8";
                resp.ContentLength64 = bytes.Length;
                resp.OutputStream.Write(bytes, 0, bytes.Length);
            }
            resp.Close();
        }
    }
}
