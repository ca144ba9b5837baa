using System;
using Newtonsoft.Json.Linq;

namespace ObleDex
{
    public static partial class APICalling
    {
        // The settings apply from the first call, so the built-in address is never used.
        static APICalling() { GetSettings(); }

        /// <summary>
        /// Logs in to the LoRa server with digest authentication and takes a new bearer token from
        /// /api/token into Default_Token. False on any failure, with Error set.
        /// </summary>
        public static bool GetAuthorization()
        {
            var digest = new DigestAuthFixer();
            if (!digest.Init(LoRaIP + ":" + LoRaPort, LoRaUserName, LoRaPassword))
            {
                Error = digest.Error ?? "Ошибка при авторизации на API-сервере";
                return false;
            }
            var answer = digest.GrabResponse("/api/token");
            try
            {
                var token = answer == null ? null : (string)JObject.Parse(answer)["token"];
                if (string.IsNullOrEmpty(token))
                {
                    Error = string.IsNullOrEmpty(digest.Error) ? "Сервер не выдал токен" : digest.Error;
                    return false;
                }
                Default_Token = token;
                return true;
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                return false;
            }
        }
    }
}
