using AxLGUBASEOPENAPILib;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Text;

namespace BreadDesktop.Utils
{
    public class LgCentrexUtil
    {
        /// <summary>
        /// True when the phone control can be created on this machine.
        /// </summary>
        public static bool IsAlreadyRegistered()
        {
            try
            {
                using (AxLGUBaseOpenApi api = new AxLGUBaseOpenApi())
                {
                    api.CreateControl();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Asks the phone service's REST API whether the account is right: SVC_RT "0000" is right, "1004" a
        /// wrong password. A failed request answers with its message in SVC_MSG. The API is the phone
        /// service's (the IMS one when isIMS is "Y") unless CENTREX_API_URL names another.
        /// </summary>
        public static Dictionary<string, string> authCheck(string id, string password, string isIMS)
        {
            string baseUrl = Environment.GetEnvironmentVariable("CENTREX_API_URL");
            if (string.IsNullOrEmpty(baseUrl))
            {
                baseUrl = "Y".Equals(isIMS) ? "https://icentrex.uplus.co.kr" : "https://centrex.uplus.co.kr";
            }

            Dictionary<string, string> result = new Dictionary<string, string>();
            try
            {
                using (WebClient client = new WebClient())
                {
                    NameValueCollection form = new NameValueCollection() { { "id", id }, { "password", password } };
                    string json = Encoding.UTF8.GetString(client.UploadValues(baseUrl.TrimEnd('/') + "/api/auth", form));
                    foreach (KeyValuePair<string, JToken> field in JObject.Parse(json))
                    {
                        result[field.Key] = field.Value.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                result["SVC_RT"] = "9999";
                result["SVC_MSG"] = ex.Message;
            }
            return result;
        }
    }
}
