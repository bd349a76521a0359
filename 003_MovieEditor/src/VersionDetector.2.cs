/*
 * Reads the local version from version.cfg in the startup folder, fetches a version text over
 * HTTP, and compares the two part by part. Run also posts the local version and an id from the
 * native get_uuid function to a reporting endpoint as form data. Run and DownLoadServerVersion
 * catch every exception, so callers get no errors from them; PostDataToUrl rethrows response
 * errors and returns the response body.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace MovieEditor
{
  class VersionDetector
    {
        private const string sUserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.2; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";
        private const string sContentType = "application/x-www-form-urlencoded";
        private const string sRequestEncoding = "ascii";
        private const string sResponseEncoding = "gb2312";

        // 函数声明
        [DllImport("uuid.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_uuid(StringBuilder buf, int size);

        /// <summary>
        /// Reads key "version" in section "Version" with default "0.0" into a 250-character buffer.
        /// </summary>
        public static String LoadVersion()
        {
            string sIniFilePath = EditorLayer.m_StartupPath + "\\version.cfg";

            StringBuilder ReturnValue = new StringBuilder(250);
            FileHelper.ReadIniFile("Version", "version", "0.0", ReturnValue, 250, sIniFilePath);
            return ReturnValue.ToString();
        }
      /// <summary>
      /// Any failure, whether a missing uuid.dll, file read or network error, is caught and
      /// ignored, so this call never throws to its caller.
      /// </summary>
      public static void Run()
        {
            try
            {
                string version = "";
                string uuid = "";

                version = LoadVersion();//get version from version.cfg
                
                // get uuid
                StringBuilder str = new StringBuilder(64);
                // The native call fills at most 64 characters; its int return value is not
                // checked.
                get_uuid(str, 64);
                uuid = str.ToString();

                // synthesize string
                string strdata = String.Format("Version={0}&UUID={1}", version, uuid);

                // send data to server
                PostDataToUrl(strdata, "http://report.example/report/MovieEditor/Active");
            }
            catch (System.Exception e)
            {
            }
        }

        /// <summary>
        /// The downloaded text is returned unchanged; on any error the result is "0.0", the same as
        /// LoadVersion's default.
        /// </summary>
        public static String DownLoadServerVersion()
        {
            try
            {
                WebClient client = new WebClient();
                client.Encoding = Encoding.UTF8;
                String strLink = client.DownloadString("http://update.example/movieeditor/version.txt");

                return strLink;
            }
            catch(System.Exception ex)
            {
            }

            return "0.0";
        }

        /// <summary>
        /// Splits both versions on '.', and treats a missing part as 0. Returns true at the first
        /// part where the client number is smaller, e.g. client "1.2" against server "1.2.1"
        /// compares 0 with 1 at the third part and returns true. A part that is not an integer
        /// returns false, and a server value of "0.0" from a failed download never gives true for
        /// non-negative client parts.
        /// </summary>
        public static bool IsVersionOld(out string strClientVersion, out string strServerVersion)
        {
            strClientVersion = LoadVersion();
            strServerVersion = DownLoadServerVersion();

            string[] spSVersion = strClientVersion.Split('.');
            string[] spNewVersion = strServerVersion.Split('.');

            int cLen = spSVersion.Length;
            int sLen = spNewVersion.Length;
            for (int i = 0; i < cLen || i < sLen; i++)
            {
                string sItem = "0";
                string nItem = "0";
                if (i < cLen)
                {
                    sItem = spSVersion[i];
                }
                if (i < sLen)
                {
                    nItem = spNewVersion[i];
                }

                try
                {
                    int sIndex = int.Parse(sItem);
                    int nIndex = int.Parse(nItem);
                    if (sIndex < nIndex)
                    {
                        return true;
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
        /// 以POST方式发送数据到的Url
        /// </summary>
        /// <param name="data">要Post的数据，形式必须是"key1=value1&key=value2"的形式。</param>
        /// <param name="url">接受Post数据的页面的Url。</param>
        /// <returns>目标文件头信息</returns>
        private static string PostDataToUrl(string data, string url)
        {
            // Encoding.Default is the system's active ANSI code page, so non-ASCII data is encoded
            // with that code page.
            Encoding encoding = Encoding.Default;
            byte[] buffer = encoding.GetBytes(data);
            return PostDataToUrl(buffer, url);
        }

        /// <summary>
        /// 以POST方式发送数据到的Url
        /// </summary>
        /// <param name="data">要Post的数据</param>
        /// <param name="url">接受Post数据的页面的Url</param>
        /// <returns>目标文件信息</returns>
        private static string PostDataToUrl(byte[] data, string url)
        {
            // A URL whose scheme does not give an HttpWebRequest, such as a file URI, makes the
            // cast null and raises ApplicationException.
            WebRequest request = WebRequest.Create(url);
            HttpWebRequest webRequest = request as HttpWebRequest;

            if (webRequest == null)
            {
                throw new ApplicationException(string.Format("Invalid url string: {0}", url));
            }

            webRequest.UserAgent = sUserAgent;
            webRequest.ContentType = sContentType;
            webRequest.Method = "POST";

            // ContentLength has to be set before GetRequestStream is called.
            webRequest.ContentLength = data.Length;
            System.IO.Stream stream = webRequest.GetRequestStream();
            stream.Write(data, 0, data.Length);
            stream.Close();

            System.IO.Stream postResponseStream;

            try
            {
                postResponseStream = webRequest.GetResponse().GetResponseStream();
            }
            catch (Exception e)
            {
                Console.WriteLine(string.Format("POST操作发生异常：{0}", e.Message));
                throw e;
            }

            string strResult = string.Empty;
            // The response body is decoded with the same default ANSI code page as the request.
            using (StreamReader streamReader =
                 new StreamReader(postResponseStream, Encoding.Default))
            {
                strResult = streamReader.ReadToEnd();
            }

            postResponseStream.Close();

            return strResult;
        }
    }
}
