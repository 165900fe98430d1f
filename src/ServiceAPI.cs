/*
 * Fetches version.json from the configured update server and parses it into a SoftVersion,
 * returning null on any failure.
 */
using System;
using System.Configuration;
using System.Net;
using System.Text;

namespace WelsaRia
{
    /// <summary>
    /// 更新服务器的访问：服务器地址取自 App.config 的 appSettings "updateServerUrl"，
    /// 最新版本信息为该地址下的 version.json
    /// </summary>
    public class ServiceAPI
    {
        public static string ServerUrl = ConfigurationManager.AppSettings["updateServerUrl"];

        /// <summary>
        /// 查询最新版本，服务器无法访问或回复无法解析时返回 null
        /// </summary>
        public static SoftVersion GetNewestVersion()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    // The relative name is resolved against the base, so without a trailing slash
                    // the base's last path segment is replaced by version.json. A missing setting
                    // makes new Uri throw, which is caught below.
                    string json = client.DownloadString(new Uri(new Uri(ServerUrl), "version.json"));
                    return JsonHelp.DeserializeObject<SoftVersion>(json);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
