/*
 * Sends login requests to URLs taken from the application settings, either with a name and
 * password or with a token, and hands the parsed JSON reply to a callback. Each query adds its
 * form fields in order and signs their unescaped "&"-joined text with GetSign. It then appends the
 * signature as the last field, percent-escapes the values with EncodeForm, and posts
 * asynchronously through a new WebClient. On cancellation or error, ReportError shows a message
 * box and the callback is not called.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using System.Net;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Collections;

using System.Runtime.Serialization.Json;


namespace WelraNex
{
    class CyvoraClient
    {
        //客户网络接口
        private string appkey = "YOUR_APP_KEY";

        /// <summary>
        /// ServicePointManager settings are process-wide, so these apply to every later HTTP
        /// request in the application, not only this client's.
        /// </summary>
        public CyvoraClient()
        {
            //setting ssl.
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
        }

        private bool ReportError(UploadStringCompletedEventArgs e)
        {
            // Returns true when the caller should stop because the request was cancelled or
            // failed.
            if (e.Cancelled || e.Error != null)
            {
                string errorMsg = "发生错误：获取网络分析结果失败。\n";
                if (e.Error != null)
                {
                    errorMsg = errorMsg + e.Error.Message + "\n";
                }
                errorMsg += "诊断建议:\n";
                errorMsg += "1.请检查网络环境是否能正常访问passport.example。\n";
                errorMsg += "2.如果网络环境正常，并且是在公司或者学校等NAT环境下访问，请尝试更换出口IP登录。";
                MessageBox.Show(errorMsg);
                return true;
            }
            return false;
        }

        public void QueryLogin(Action<LoginResponse> callback, string name, string pwd, string deviceId)
        {
            //bind some content to login server.
            WebClient QueryDownloadClient = new WebClient();
            QueryDownloadClient.Encoding = UTF8Encoding.UTF8;
            QueryDownloadClient.Headers["Accept"] = "application/json";
            QueryDownloadClient.Headers["Content-Type"] = "application/x-www-form-urlencoded";
            Uri QueryTarget = new Uri(MovieEditorLauncher.Properties.Settings.Default.LoginUrl);
            string Method = "POST";
            ArrayList PostData = new ArrayList();
            PostData.Add("appId=YOUR_APP_ID");
            PostData.Add("deviceId=" + deviceId);
            PostData.Add("passportId=" + name);
            //md5 passward
            string passwordMd5 = GetMD5Hash(pwd);
            PostData.Add("password=" + passwordMd5);
            PostData.Add("passwordSignType=md5");
            PostData.Add("version=4.0.4");
            //sign md5
            string sign = GetSign("login", String.Join("&", PostData.ToArray()));
            PostData.Add("sign=" + sign);
            // Escaping happens after signing, so the signed text and the posted body differ
            // wherever values contain reserved characters.
            string outPostData = EncodeForm(PostData);
            QueryDownloadClient.UploadStringCompleted += new UploadStringCompletedEventHandler(
                (sender, e) =>
                {
                    if (ReportError(e)) return;
                    
                    DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(LoginResponse));  
  
                    LoginResponse user=null; ;
                    // e.Result is re-encoded as UTF-16, which DataContractJsonSerializer detects
                    // from the bytes; a reply that is not valid JSON throws here, inside the
                    // completion handler.
                    using (MemoryStream ms = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(e.Result)))
                    {
                        user = (LoginResponse)serializer.ReadObject(ms);  

                    }
                    callback(user);
                }
                );
            QueryDownloadClient.UploadStringAsync(QueryTarget, Method, outPostData);
        }

        public void QueryLoginByToken(Action<LoginResponse> callback, string token, string deviceId)
        {
            //bind some content to login server.
            WebClient QueryDownloadClient = new WebClient();
            QueryDownloadClient.Encoding = UTF8Encoding.UTF8;
            QueryDownloadClient.Headers["Accept"] = "application/json";
            QueryDownloadClient.Headers["Content-Type"] = "application/x-www-form-urlencoded";
            Uri QueryTarget = new Uri(MovieEditorLauncher.Properties.Settings.Default.LoginByTokenUrl);
            string Method = "POST";
            ArrayList PostData = new ArrayList();
            PostData.Add("appId=YOUR_APP_ID");
            PostData.Add("deviceId=" + deviceId);
            PostData.Add("token=" + token);
            PostData.Add("version=4.0.4");
            //sign md5
            string sign = GetSign("loginByToken", String.Join("&", PostData.ToArray()));
            PostData.Add("sign=" + sign);
            string outPostData = EncodeForm(PostData);
            QueryDownloadClient.UploadStringCompleted += new UploadStringCompletedEventHandler(
                (sender, e) =>
                {
                    if (ReportError(e)) return;

                    DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(LoginResponse));

                    LoginResponse user = null; ;
                    using (MemoryStream ms = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(e.Result)))
                    {
                        user = (LoginResponse)serializer.ReadObject(ms);
                    }
                    callback(user);
                }
                );
            QueryDownloadClient.UploadStringAsync(QueryTarget, Method, outPostData);
        }


        /// <summary>
        /// Escapes only the text after the first '=': "passportId=a b&amp;c" becomes
        /// "passportId=a%20b%26c". A field with no '=' gets IndexOf -1, so the whole field is
        /// escaped and no name part remains.
        /// </summary>
        private static string EncodeForm(ArrayList fields)
        {
            return String.Join("&", fields.ToArray().Select(f =>
            {
                string p = (string)f;
                int i = p.IndexOf('=');
                return p.Substring(0, i + 1) + Uri.EscapeDataString(p.Substring(i + 1));
            }));
        }

        /// <summary>
        /// Example: for action "login" it hashes the joined fields followed by ":login:" and
        /// appkey, then Base64-encodes the 32-character hex digest as text, giving 44 characters.
        /// </summary>
        private string GetSign(string action, string s)
        {
            s = s + ":" + action + ":" + appkey;
            s = GetMD5Hash(s);
            return Convert.ToBase64String(UTF8Encoding.UTF8.GetBytes(s));
        }

        /// <summary>
        /// Produces lowercase hex with two digits per byte, so the 16 hash bytes give 32
        /// characters; bytes below 16 get an explicit leading zero because "x" alone prints a
        /// single digit.
        /// </summary>
        private string GetMD5Hash(string input)
        {
            byte[] bs = UTF8Encoding.UTF8.GetBytes(input);
            using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
            {
                bs = md5.ComputeHash(bs);
            }
            string s = string.Empty;
            for (int i = 0; i < bs.Length; i++)
            {
                if (bs[i] < 16)
                {
                    s = s + "0" + bs[i].ToString("x");
                }
                else
                {
                    s = s + bs[i].ToString("x");
                }
            }
            return s;
        }
    }
}
