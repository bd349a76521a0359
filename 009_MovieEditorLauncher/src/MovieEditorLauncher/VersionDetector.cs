/*
 * Reads the local editor and resource versions from bin64\version.cfg, fetches the matching server
 * versions as JSON, and compares dotted version strings part by part as integers. It also gets a
 * machine id from the native uuid.dll, which the login requests carry and Run posts with the
 * version as a form body. Download and parse errors are swallowed and become "0.0", or "0" for the
 * id. The version, resource and download URLs come from application settings.
 */
using System;
using System.Net;
using System.Text;
using System.IO;
using System.Security.Policy;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using System.Runtime.InteropServices;

namespace MovieEditorLauncher
{
    class VersionDetector
    {
        /// <summary>
        /// Fills buf with at most size characters; every caller here passes a 64-character buffer.
        /// </summary>
        [DllImport("uuid.dll", EntryPoint = "get_uuid")]
        public static extern int get_uuid(StringBuilder buf, int size);

        private const string sDownloadFile = "MovieEditor.rar";
        private const string sServerUrl = "https://movieeditor.example/"; 
        private static string sVesionUrl { get { return Properties.Settings.Default.VersionUrl; } }
        private static string sResourceUrl { get { return Properties.Settings.Default.ResourceUrl; } }
        private static string sDownloadUrl { get { return Properties.Settings.Default.DownloadUrl; } }
        private const string sUserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.2; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";
        private const string sContentType = "application/x-www-form-urlencoded";
        private const string sRequestEncoding = "ascii";
        private const string sResponseEncoding = "gb2312";
        public const string sHelpUrl = "https://movieeditor.example/";
        public static string DownloadFileName
        {
            get { return sDownloadFile; }
        }
        public static string DownloadUrl
        {
            get { return sDownloadUrl; }
        }
        /// <summary>
        /// Reads the "version" key of the [Version] section, with "0.0" as the default. The
        /// 250-character buffer limits how long a value can be.
        /// </summary>
        public static string LoadVersion()
        {
            string strVersionFile = Application.StartupPath + "\\bin64\\version.cfg";
            StringBuilder stringBuilder = new StringBuilder(250);
            FileHelper.ReadIniFile("Version", "version", "0.0", stringBuilder, 250, strVersionFile);
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Same as LoadVersion, but reads the "resource" key.
        /// </summary>
        public static string LoadResourceVersion()
        {
            string strVersionFile = Application.StartupPath + "\\bin64\\version.cfg";
            StringBuilder stringBuilder = new StringBuilder(250);
            FileHelper.ReadIniFile("Version", "resource", "0.0", stringBuilder, 250, strVersionFile);
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Posts a form body such as "Version=1.2&amp;UUID=&lt;id&gt;". Every exception, including
        /// a uuid.dll that cannot be loaded, is swallowed, so reporting never interrupts the
        /// caller.
        /// </summary>
        public static void Run()
        {
            try
            {
                string strVersion = LoadVersion();
                StringBuilder sbuilder = new StringBuilder(64);
                get_uuid(sbuilder, 64);
                string strUrl = "http://telemetry.example/report/MovieEditor/Active";
                string str = string.Format("Version={0}&UUID={1}", strVersion, sbuilder.ToString());
                PostDataToUrl(str, strUrl);
            }
            catch
            { }
        }

        /// <summary>
        /// Returns "0" when the native call throws, and login requests then send "0" as the id.
        /// </summary>
        public static string GetUUID()
        {
            try
            {
                StringBuilder sbuilder = new StringBuilder(64);
                get_uuid(sbuilder, 64);
                return sbuilder.ToString();
            }catch
            {
                return "0";
            }
        }

        /// <summary>
        /// Expects a JSON object whose "data" array has a first element with "version_forceupdate".
        /// A failed download or parse returns "0.0".
        /// </summary>
        public static string DownLoadServerForceUpdateVersion(string serverUrl)
        {
            try
            {
                using (var wc = new System.Net.WebClient())
                {
                    wc.Encoding = Encoding.UTF8;
                    var downloadString = wc.DownloadString(serverUrl);
                    var parseObj = JObject.Parse(downloadString);
                    return (string)parseObj["data"][0]["version_forceupdate"];
                }
            }
            catch
            {
            }
            return "0.0";
        }

        /// <summary>
        /// Reads "version" from the same layout. A missing field gives a null string instead of
        /// "0.0", which IsResourceOld checks for.
        /// </summary>
        public static string DownLoadServerVersion(string serverUrl)
        {
            try
            {
                using (var wc = new System.Net.WebClient())
                {
                    wc.Encoding = Encoding.UTF8;
                    var downloadString = wc.DownloadString(serverUrl);
                    var parseObj = JObject.Parse(downloadString);
                    return (string)parseObj["data"][0]["version"];
                }
            }
            catch
            {
            }
            return "0.0";
        }

        /// <summary>
        /// Compares parts from the left and pads the shorter list with zeros. "1.2" against "1.10"
        /// compares 2 with 10 and returns true. "1.2" against "1.2.0" is equal and returns false. A
        /// part that fails to parse, such as "2b" in "1.2b", ends the comparison with false.
        /// </summary>
        public static bool IsVersionOld(string strClientVersion, string strServerVersion)
        {
            string[] arrayClientVerObj = strClientVersion.Split('.');
            string[] serverVerObj = strServerVersion.Split('.');
            int nClientVerLength = arrayClientVerObj.Length;
            int nServerVerLength = serverVerObj.Length;
            for (int i = 0; i < nClientVerLength || i < nServerVerLength; ++i)
            {
                string verClient = "0";
                string verServer = "0";
                if (i < nClientVerLength)
                    verClient = arrayClientVerObj[i];
                if (i < nServerVerLength)
                    verServer = serverVerObj[i];
                try
                {
                    int nLvClient = Int32.Parse(verClient);
                    int nLvServer = Int32.Parse(verServer);
                    if (nLvClient < nLvServer)
                    {
                        return true;
                    }
                    if (nLvClient > nLvServer)
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Always returns true; failures show up only as "0.0" in the out values. The current and
        /// forced versions come from two separate requests to the same URL.
        /// </summary>
        public static bool GetVersionInfo(out string strClientVersion, out string strServerVersion, out string strForceUpdateServerVersion)
        {
            strClientVersion = LoadVersion();
            strServerVersion = DownLoadServerVersion(sVesionUrl);
            strForceUpdateServerVersion = DownLoadServerForceUpdateVersion(sVesionUrl);
            return true;
        }

        // 将数据写入指定地址
        private static string PostDataToUrl(string data, string url)
        {
            return PostDataToUrl(System.Text.Encoding.Default.GetBytes(data), url);
        }

        // 将数据写入指定地址
        private static string PostDataToUrl(byte[] data, string url)
        {
            // 准备请求...
            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
            if (request == null)
            {
                throw new ApplicationException("Invalid url string: " + url);
            }

            // 设定参数
            request.UserAgent = sUserAgent;
            request.ContentType = sContentType;
            request.Method = "POST";
            request.ContentLength = data.Length;
            Stream stream = request.GetRequestStream();
            stream.Write(data, 0, data.Length);
            stream.Close();
            Stream instream;
            try
            {
                using (System.Net.WebResponse response_ = request.GetResponse())
                {
                    instream = response_.GetResponseStream();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("POST操作发生异常：" + ex.Message);
                throw ex;
            }
            string response = string.Empty;
            using (StreamReader sr = new StreamReader(instream, Encoding.Default))
            {
                response = sr.ReadToEnd();
            }
            instream.Close();
            return response;
        }

        // 判断资源是否过时
        public static bool IsResourceOld(out string strClientVersion, out string strServerVersion)
        {
            strClientVersion = LoadResourceVersion();
            strServerVersion = DownLoadServerVersion(sResourceUrl);
            if (strServerVersion == null)
                return true;
            string[] arrayClientVerObj = strClientVersion.Split('.');
            string[] serverVerObj = strServerVersion.Split('.');
            int nClientVerLength = arrayClientVerObj.Length;
            int nServerVerLength = serverVerObj.Length;
            for (int i = 0; i < nClientVerLength || i < nServerVerLength; ++i)
            {
                string verClient = "0";
                string verServer = "0";
                if (i < nClientVerLength)
                    verClient = arrayClientVerObj[i];
                if (i < nServerVerLength)
                    verServer = serverVerObj[i];
                try
                {
                    int nLvClient = Int32.Parse(verClient);
                    int nLvServer = Int32.Parse(verServer);
                    if (nLvClient < nLvServer)
                    {
                        return true;
                    }
                    if (nLvClient > nLvServer)
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            return false;
        }
    }
}
