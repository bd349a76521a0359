/*
 * Reads the installed version from a config file and compares it with a version fetched as JSON
 * from a configured URL. It also posts the version and an ID from a native library to a report
 * URL. LoadVersion feeds both Run and IsVersionOld. Run and DownLoadServerVersion catch every
 * exception, so a network failure gives nothing or "0.0" instead of an error.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Runtime.InteropServices;
namespace MovieEditor
{
    class VersionDetector
    {
        /// <summary>
        /// These two header values are used by PostDataToUrl.
        /// </summary>
        const string sUserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.2; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";
        const string sContentType = "application/x-www-form-urlencoded";
        const string sRequestEncoding = "ascii";
        const string sResponseEncoding = "gb2312";
        const string sServerUrl = "https://movieeditor.example/";
        /// <summary>
        /// Read from application settings on each access, so a changed setting applies to the next
        /// download.
        /// </summary>
        static string sVesionUrl { get { return Properties.Settings.Default.VersionUrl; } }
        

        /// <summary>
        /// Fills buf with up to size characters. Run passes a builder of capacity 64 together with
        /// that same size.
        /// </summary>
        [DllImport("uuid.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_uuid(StringBuilder buf, int size);

        public const string sHelpUrl = "https://movieeditor.example/";
        

        public static string LoadVersion()
        {
            // The file sits under bin64 below the startup path. "0.0" is passed as the default
            // value, and the 250-character builder bounds the result.
            string fileVersion = EditorLayer.m_StartupPath + @"\bin64\version.cfg";
            StringBuilder sbVersion = new StringBuilder(250);
            FileHelper.ReadIniFile("Version", "version", "0.0", sbVersion, 250, fileVersion);
            return sbVersion.ToString();
        } 


        public static void Run()
        {
            try
            {
                string sVesion = LoadVersion();
                string sUUID = "";
                
                StringBuilder sbUUID = new StringBuilder(64);
                get_uuid(sbUUID, 64);
                sUUID = sbUUID.ToString();

                // For example, version 1.2 and ID abc give Version=1.2&UUID=abc.
                string strPostData = String.Format("Version={0}&UUID={1}", sVesion, sUUID);
                // The server's reply is discarded. Any failure, including a missing uuid.dll, ends
                // in the empty catch below.
                PostDataToUrl(strPostData, Properties.Settings.Default.ReportUrl);
            }
            catch
            { 
            
            }
            
        }

        public static string DownLoadServerVersion()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    // Expects a data array whose first entry holds a version string, e.g.
                    // {"data":[{"version":"1.4.2"}]} yields 1.4.2. Any download or shape error
                    // falls through to "0.0".
                    Newtonsoft.Json.Linq.JObject obj = Newtonsoft.Json.Linq.JObject.Parse(client.DownloadString(sVesionUrl));
                    string content = (string)obj["data"][0]["version"];
                    return content;


                }
            }
            catch
            {
                
            }
            return "0.0";
        }

        /// <summary>
        /// Returns true only when the server version is numerically higher at the first level that
        /// differs. For example, client 1.2.9 against server 1.10 compares 2 with 10 at the second
        /// level and returns true.
        /// </summary>
        public static bool IsVersionOld(out string strClientVersion, out string strServerVersion)
        {
            strClientVersion = LoadVersion();
            strServerVersion = DownLoadServerVersion();


            string[] split1 = strClientVersion.Split(new Char[] {'.'});
            string[] split2 = strServerVersion.Split(new Char[] { '.' });

            int nSize1 = split1.Length;
            int nSize2 = split2.Length;
            // Runs to the longer of the two lists, and a missing level counts as 0, so 1.2 and
            // 1.2.0 compare equal.
            for (int nLevel = 0; nLevel < nSize1 || nLevel < nSize2; nLevel++)
            {
                string ss1 = "0";
                string ss2 = "0";
                if (nLevel < nSize1)
                {
                    ss1 = split1[nLevel];
                }
                if (nLevel < nSize2)
                {
                    ss2 = split2[nLevel];
                }
                
                try
                {
                    int a1 = int.Parse(ss1);
                    int a2 = int.Parse(ss2);
                    if (a1 < a2)
                    {
                        return true;
                    }
                    if (a1 > a2)
                    {
                        return false;
                    }
                }
                catch
                {
                    // A part that is not a number at any level reached ends the comparison with
                    // false.
                    return false;
                }
            }
            return false;
        }

        private static string PostDataToUrl(string data, string url)
        {
            // Encoding.Default depends on the runtime and system, and the same encoding decodes
            // the response.
            byte[] dat = Encoding.Default.GetBytes(data);
            return PostDataToUrl(dat, url);
        }

        private static string PostDataToUrl(byte[] data, string url)
        {
            System.Net.HttpWebRequest request;
            // 创建一个HTTP请求
            request = WebRequest.Create(url) as HttpWebRequest; ;

            if (null == request)
            {
                throw new ApplicationException(string.Format("Invalid url string: {0}", url));
            }
            // 填充用户代理标头
            request.UserAgent = sUserAgent;
            // 填充标头内容（Content-Type）
            request.ContentType = sContentType;
            // 设置请求方式(注意必须大写)
            request.Method = "POST";
            //设置数据
            request.ContentLength = data.Length;
            // ContentLength must be set before GetRequestStream. Exactly that many bytes are
            // written, and closing the stream ends the body before GetResponse.
            Stream writer = request.GetRequestStream();

            writer.Write(data, 0, data.Length);
            writer.Close();

            Stream s;
            string strRes = string.Empty;
            try
            {
                using (System.Net.WebResponse response = request.GetResponse())
                {
                    s = response.GetResponseStream();
                    if (s.CanRead)
                    {
                        using (System.IO.StreamReader reader = new System.IO.StreamReader(s, System.Text.Encoding.Default))
                        {
                            strRes = reader.ReadToEnd();
                        }
                        s.Close();
                    }
                }
            }
            catch (Exception err)
            {
                // The error is logged to the console and then rethrown, so the caller still sees
                // it.
                System.Console.WriteLine(string.Format("POST操作发生异常：{0}", err.Message));
                throw err;
            }

            return strRes;
        }

    }
}
