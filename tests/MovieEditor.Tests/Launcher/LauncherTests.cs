using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using LordaRo;
using MovieEditorLauncher;
using WelraNex;
using Xunit;

namespace MovieEditor.Tests.Launcher
{
    /// <summary>The launcher's jobs against the stand-in server (stubs/LauncherServer) on a free 127.0.0.1 port.</summary>
    public class LauncherTests : IDisposable
    {
        readonly string m_dir = TestUtil.NewFolder();
        readonly LauncherServer.Server m_server;
        readonly string m_url;

        public LauncherTests()
        {
            int port = TestUtil.FreePort();
            // One account per line, with name and password separated by a space; the sign-in tests
            // use these.
            File.WriteAllText(Path.Combine(m_dir, "accounts.txt"), "demo demo123\n");
            Directory.CreateDirectory(Path.Combine(m_dir, "files"));
            File.WriteAllText(Path.Combine(m_dir, "files", "MovieEditor.rar"), new string('x', 20000));
            m_server = new LauncherServer.Server(port, Path.Combine(m_dir, "accounts.txt"), Path.Combine(m_dir, "files"));
            m_server.Start();
            m_url = "http://127.0.0.1:" + port + "/";
            var settings = MovieEditorLauncher.Properties.Settings.Default;
            settings["VersionUrl"] = m_url + "api.php?op=search_api";
            settings["ResourceUrl"] = m_url + "resver.txt";
            settings["DownloadUrl"] = m_url + "MovieEditor.rar";
            settings["LoginUrl"] = m_url + "v3/login";
            settings["LoginByTokenUrl"] = m_url + "v3/loginByToken";
        }

        public void Dispose()
        {
            m_server.Stop();
        }

        /// <summary>
        /// Stands in for the sign-in screen: it hands the presenter the account and password fields
        /// and records each outcome in public fields that the test polls. The agreement and privacy
        /// boxes read as ticked.
        /// </summary>
        class FakeView : ILoginView
        {
            public string Account = "", Password = "", Failed;
            public bool Succeeded, Logined;
            public LoginPresenter Presenter { set { } }
            public IWin32Window View { get { return null; } }
            public string AccountText { get { return Account; } }
            public string PasswordText { get { return Password; } }
            public bool AdminChecked { get { return false; } }
            public bool AgreementChecked { get; set; } = true;
            public bool PrivacyPolicyChecked { get { return true; } }
            public void AddAccountAutoComplete(string strAccount) { }
            public void OnLoginFailed(string strMessage, string strResponse) { Failed = strMessage; }
            public void OnLoginSuccessful() { Succeeded = true; }
            public void SwitchMode(bool isLogined) { Logined = isLogined; }
            public void ResetControl() { }
        }

        [Fact]
        public void SignInRefusesEmptyAndWrongAcceptsRightAndItsSavedToken()
        {
            // The launcher's WebClient reports its requests to the current synchronization context. Under xunit's, a request
            // still open when the test returns makes the tests after it run on another thread, from which the editor's window
            // (made on the first thread) is not reached: its Invoke waits for ever.
            SynchronizationContext.SetSynchronizationContext(null);
            // a client folder the launcher accepts, set through its own helper (into the editor's ini beside the program)
            string ini = Application.StartupPath + "\\MovieEditor.ini";
            // Kept so the finally block can restore the ini that the helper below rewrites, or
            // delete it if there was none.
            string shippedIni = File.Exists(ini) ? File.ReadAllText(ini) : null;
            string client = Path.Combine(m_dir, "client");
            Directory.CreateDirectory(Path.Combine(client, "bin64"));
            File.WriteAllText(client + @"\bin64\JX3ClientX64.exe", "");
            HelperFunction.ChangeConfigClientPath(client);
            // Removes any token saved by an earlier run, so the first presenter signs in with the
            // password alone.
            File.Delete("UserData.json");
            try
            {
                var view = new FakeView();
                var presenter = new LoginPresenter(view);
                presenter.Login();
                // Empty fields are refused at once: the message is already set when Login returns,
                // with no wait needed.
                Assert.Equal("账号或密码为空", view.Failed);

                view.Account = "demo";
                view.Password = "nope";
                // Cleared so the wait below sees the message from this attempt, not the previous
                // one.
                view.Failed = null;
                presenter.Login();
                // The request completes on its own; the wait gives it up to 20 seconds.
                Assert.True(SpinWait.SpinUntil(() => view.Failed != null, 20000));
                Assert.Equal("用户名或密码错误", view.Failed);
                Assert.False(view.Succeeded);

                view.Password = "demo123";
                presenter.Login();
                Assert.True(SpinWait.SpinUntil(() => view.Succeeded, 20000));

                // a new screen signs in again with the token saved in UserData.json
                var view2 = new FakeView();
                var presenter2 = new LoginPresenter(view2);
                // LoadUserData reads the token saved by the successful sign-in, and CheckToken
                // then sends it. The wait ends on either outcome, so a refusal fails fast instead
                // of running to the timeout.
                presenter2.LoadUserData();
                presenter2.CheckToken();
                Assert.True(SpinWait.SpinUntil(() => view2.Logined || view2.Failed != null, 20000));
                Assert.True(view2.Logined);
                Assert.Null(view2.Failed);
            }
            finally
            {
                File.Delete("UserData.json");
                if (shippedIni != null) File.WriteAllText(ini, shippedIni); else File.Delete(ini);
                File.Delete(client + @"\bin64\JX3ClientX64.exe");
            }
        }

        [Fact]
        public void VersionCheckReadsTheServerAndComparesNumbers()
        {
            m_server.Version = "1.2";
            m_server.ForceUpdateVersion = "1.0";
            m_server.ResourceVersion = "2.0";
            string client, server, force;
            VersionDetector.GetVersionInfo(out client, out server, out force);
            Assert.Equal("1.2", server);
            Assert.Equal("1.0", force);
            Assert.True(VersionDetector.IsVersionOld(client, server));
            // Parts are compared as numbers: 10 is newer than 9, so 1.10 is not older than 1.9.
            Assert.False(VersionDetector.IsVersionOld("1.10", "1.9"));
            // A trailing .0 does not make 1.2.0 newer than 1.2.
            Assert.False(VersionDetector.IsVersionOld("1.2", "1.2.0"));
            Assert.True(VersionDetector.IsResourceOld(out client, out server));
            Assert.Equal("2.0", server);
        }

        [Fact]
        public void DownloadFetchesTheUpdateFile()
        {
            var downloader = new FilesDownloader();
            downloader.downloadUrl = VersionDetector.DownloadUrl;
            // Named after the launcher's download file; the test does not create the got folder.
            downloader.downloadedFile = Path.Combine(m_dir, "got", VersionDetector.DownloadFileName);
            var done = new ManualResetEvent(false);
            DownloadType result = DownloadType.error;
            downloader.DownloadFinishEvent += (sender, e) => { result = e.downloadType; done.Set(); };
            downloader.StartDownload();
            // The finish event comes from the download, not from this thread; the event object
            // lets the test wait for it for up to 30 seconds.
            Assert.True(done.WaitOne(30000));
            Assert.Equal(DownloadType.completed, result);
            Assert.Equal(File.ReadAllBytes(Path.Combine(m_dir, "files", "MovieEditor.rar")), File.ReadAllBytes(downloader.downloadedFile));
        }

        [Fact]
        public void SignInSendsANameWithAPlusAsItIs()
        {
            SynchronizationContext.SetSynchronizationContext(null);
            File.AppendAllText(Path.Combine(m_dir, "accounts.txt"), "demo+1 demo123\n");
            LoginResponse response = null;
            new CyvoraClient().QueryLogin(r => response = r, "demo+1", "demo123", "0");
            Assert.True(SpinWait.SpinUntil(() => response != null, 20000));
            Assert.Equal(1, response.code);
        }

        /// <summary>
        /// Makes a downloader for the given address and target file, and passes only the finish
        /// type to the callback.
        /// </summary>
        FilesDownloader NewDownloader(string url, string file, Action<DownloadType> finished)
        {
            var downloader = new FilesDownloader();
            downloader.downloadUrl = url;
            downloader.downloadedFile = file;
            downloader.DownloadFinishEvent += (sender, e) => finished(e.downloadType);
            return downloader;
        }

        // A server of the test's own, for answers the stand-in does not give.
        static HttpListener Serve(int port, Action<HttpListenerContext> answer)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // Accepts requests on a background thread, so it does not keep the test process alive,
            // and answers each on the thread pool so a slow answer does not hold up the next
            // request.
            new Thread(() =>
            {
                // GetContext throws once the caller closes the listener, and the outer catch then
                // ends the loop.
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = listener.GetContext();
                        // Each response is closed after its answer. Exceptions are swallowed,
                        // because a closed listener or a dropped connection makes these calls
                        // throw.
                        ThreadPool.QueueUserWorkItem(_ => { try { answer(context); context.Response.Close(); } catch (Exception) { } });
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            return listener;
        }

        [Fact]
        public void DownloadWithAPartialFileReportsAnErrorWhenTheServerIsDown()
        {
            string file = Path.Combine(m_dir, "got", VersionDetector.DownloadFileName);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // A leftover partial file means the download starts from part of the file, and the
            // server is then stopped. The test expects an error, not a completed or stuck
            // download.
            File.WriteAllText(file + ".Downloading", "xxxx");
            m_server.Stop();
            var done = new ManualResetEvent(false);
            // Starts at the opposite of the expected value, so the assert checks what the finish
            // event actually reported.
            DownloadType result = DownloadType.completed;
            NewDownloader(VersionDetector.DownloadUrl, file, type => { result = type; done.Set(); }).StartDownload();
            Assert.True(done.WaitOne(30000));
            Assert.Equal(DownloadType.error, result);
        }

        [Fact]
        public void DownloadResumedFromAServerThatSendsTheWholeFileKeepsItWhole()
        {
            byte[] data = Enumerable.Range(0, 20000).Select(i => (byte)i).ToArray();
            string file = Path.Combine(m_dir, "got", "MovieEditor.rar");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // The first 5000 of the 20000 bytes are already on disk in the .Downloading file.
            File.WriteAllBytes(file + ".Downloading", data.Take(5000).ToArray());
            int port = TestUtil.FreePort();
            // answers HEAD and GET alike: the whole file, whatever the range asked
            HttpListener listener = Serve(port, c =>
            {
                // An RFC 1123 time one day in the past.
                c.Response.AddHeader("Last-Modified", DateTime.UtcNow.AddDays(-1).ToString("r"));
                c.Response.ContentLength64 = data.Length;
                if (c.Request.HttpMethod == "GET")
                    c.Response.OutputStream.Write(data, 0, data.Length);
            });
            try
            {
                var done = new ManualResetEvent(false);
                DownloadType result = DownloadType.error;
                NewDownloader("http://127.0.0.1:" + port + "/MovieEditor.rar", file, type => { result = type; done.Set(); }).StartDownload();
                Assert.True(done.WaitOne(30000));
                Assert.Equal(DownloadType.completed, result);
                // The server ignores the range and sends all 20000 bytes again. The file must hold
                // exactly those bytes, not the 5000 kept bytes followed by 20000, which would make
                // 25000.
                Assert.Equal(data, File.ReadAllBytes(file));
            }
            finally
            {
                listener.Close();
            }
        }

        [Fact]
        public void DownloadRetriesWhenTheServerStopsSendingMidway()
        {
            var release = new ManualResetEvent(false);
            int port = TestUtil.FreePort();
            HttpListener listener = Serve(port, c =>
            {
                // Announces 20000 bytes, sends 100, then holds the connection open with no more
                // data until the test releases it.
                c.Response.ContentLength64 = 20000;
                c.Response.OutputStream.Write(new byte[100], 0, 100);
                c.Response.OutputStream.Flush();
                release.WaitOne();
            });
            try
            {
                bool retried = false;
                var downloader = NewDownloader("http://127.0.0.1:" + port + "/MovieEditor.rar", Path.Combine(m_dir, "got", "MovieEditor.rar"), type => { });
                // The test takes a negative progress value as the downloader's sign that it gave
                // up on the stalled transfer and started again.
                downloader.DownloadingEvent += p => { if (p < 0) retried = true; };
                downloader.StartDownload();
                Assert.True(SpinWait.SpinUntil(() => retried, 30000));
            }
            finally
            {
                // The listener is closed first; the blocked handlers are then released so their
                // pool threads can end.
                listener.Close();
                release.Set();
            }
        }
    }
}
