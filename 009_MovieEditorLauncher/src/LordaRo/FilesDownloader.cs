/*
 * Downloads one URL to a local file on a background thread, resuming a partial download where
 * possible and retrying failed attempts. A caller sets downloadUrl and downloadedFile, subscribes
 * to the events, then calls StartDownload. Each attempt first compares the partial ".Downloading"
 * file with a HEAD response to choose between resuming, restarting or treating the file as
 * complete. It then issues a GET whose body is read by chained asynchronous callbacks. The
 * download thread polls the volatile flags those callbacks set, reports progress, aborts stalled
 * requests, and on success renames the partial file to the target name.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.Net;

namespace LordaRo
{
    /// <summary>
    /// The completion flag is never reset, so calling StartDownload again on a finished instance
    /// starts a thread whose loop exits at once without doing anything.
    /// </summary>
    class FilesDownloader
    {
        // 下载完成委托
        public delegate void DownloadFinish(object sender, DownloadEventArgs e);
        /// <summary>
        /// Receives the current progress value, or -1 after a failed attempt that will be retried.
        /// </summary>
        public delegate void Downloading(float fPrecent);

        // 下载中，文件带后缀
        private const string DownloadingExt = ".Downloading";

        // 是否已经下载完成
        private volatile bool _hasDownloadCompleted = false;
        // 当前下载进度
        public volatile float _downloadProgress = 0.0f;
        // 下载出现异常
        private volatile Exception _downloadError = null;

        // 下载完成事件
        public event DownloadFinish DownloadFinishEvent;
        /// <summary>
        /// Both events are raised on the download thread, not the caller's thread, and
        /// DownloadingEvent fires on every pass of the polling loop.
        /// </summary>
        public event Downloading DownloadingEvent;

        // 开始下载
        public void StartDownload()
        {
            // DownloadFile reads downloadedFile and downloadUrl when it runs, so both must be set
            // before this call.
            Thread t = new Thread(new ThreadStart(DownloadFile));
            t.Name = "Download Thread";
            t.Start();
        }

        /// <summary>
        /// Final local path; the data lives beside it with DownloadingExt appended until an attempt
        /// succeeds.
        /// </summary>
        public string downloadedFile = "";
        public string downloadUrl = "";

        // 真正的下载
        private void DownloadFile()
        {
            // 保存到本地的文件名，下载过程中加上后缀
            string downloadingFile = downloadedFile + DownloadingExt;

            // 创建文件夹
            var dir = Path.GetDirectoryName(downloadedFile);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            // 下载的错误重试次数
            int failCount = 0;

            // 还未下载完成前一直尝试
            while (!_hasDownloadCompleted)
            {
                // Cleared at the start of each attempt so an error left by the previous attempt
                // does not end this one.
                _downloadError = null;

                // 当前正在下载的文件大小
                long resumeSize = 0;

                // 获取下载中文件的大小
                if (File.Exists(downloadingFile))
                {
                    // 上次下载的文件大小和最后修改时间
                    DateTime downloadingFileTime;
                    // Size and UTC last-write time of the partial file, which are checked against
                    // the server's values below in this order: server time newer, sizes equal,
                    // server larger, otherwise.
                    long downloadingFileSize = GetFileSizeAndTime(downloadingFile, out downloadingFileTime);

                    // 服务器上文件的大小和最后修改时间
                    DateTime serverFileTime = DateTime.MinValue;
                    long serverFileSize = 0;
                    // This is a synchronous HEAD request; if it throws, the exception is recorded
                    // as this attempt's error and the attempt is retried.
                    try
                    {
                        serverFileSize = GetHttpFileSizeAndTime(downloadUrl, out serverFileTime);
                    }
                    catch (Exception ex)
                    {
                        _downloadError = ex;
                    }

                    // A failed HEAD leaves _downloadError set, which skips the GET below and
                    // counts as one failed attempt.
                    if (_downloadError != null)
                    {
                        // 获取服务器文件信息失败，本次不下载
                    }
                    // 本地文件，服务器文件时间均没有变化，可以进行续传
                    else if (serverFileTime > downloadingFileTime)
                    {
                        // 远程服务器文件已经修改，重新开始下载
                        File.Delete(downloadingFile);
                    }
                    else if (serverFileSize == downloadingFileSize)
                    {
                        // 已经下载完成
                        _hasDownloadCompleted = true;
                    }
                    else if (serverFileSize > downloadingFileSize)
                    {
                        // 从上次下载的位置下载文件
                        resumeSize = downloadingFileSize;
                    }
                    else
                    {
                        // 已经下载的大小比服务器还大，一定是服务器文件被修改过，那么将已经下载的删除
                        File.Delete(downloadingFile);
                    }
                }

                // 没有下载完成
                if (!_hasDownloadCompleted && _downloadError == null)
                {
                    // 进行下载
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(downloadUrl);
                    request.Method = "GET";
                    request.Timeout = 10000;
                    // Example: with a 3000-byte partial file and a server size of 10000 that is
                    // not newer, resumeSize is 3000 and the GET asks for bytes from offset 3000.
                    if (resumeSize > 0)
                    {
                        // Asks the server for the bytes from resumeSize onward. A server that
                        // ignores it sends the whole file, and the partial data is dropped below.
                        request.AddRange(resumeSize);
                    }
                    // The response is handled on a callback thread while this thread enters the
                    // polling loop below; the two share only the volatile fields and the variables
                    // captured by the lambda.
                    request.BeginGetResponse(getRespondAsyncResult =>
                    {
                        WebResponse respond = null;
                        Stream respondStream = null;
                        FileStream fileStream = null;
                        try
                        {
                            // 返回响应
                            respond = request.EndGetResponse(getRespondAsyncResult);
                            respondStream = respond.GetResponseStream();

                            // 打开本地文件流
                            fileStream = File.Open(downloadingFile, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
                            // Any status other than 206 means the body holds the whole file, so
                            // the kept bytes are truncated and counting restarts at zero.
                            if (resumeSize > 0 && ((HttpWebResponse)respond).StatusCode != HttpStatusCode.PartialContent)
                            {
                                fileStream.SetLength(0);
                                resumeSize = 0;
                            }
                            // Appends after the bytes kept from the previous attempt, or writes
                            // from the start of an empty file.
                            fileStream.Seek(0, SeekOrigin.End);
                            // 从响应流中读取文件数据
                            const int bufLen = 4096;
                            byte[] buffer = new byte[bufLen];
                            long totalReadBytes = resumeSize;
                            // Declared before assignment so the lambda can refer to itself and
                            // queue the next read after each completed one.
                            AsyncCallback readAsyncCallback = null;
                            readAsyncCallback = readAsyncResult =>
                            {
                                try
                                {
                                    int thisReadBytes = respondStream.EndRead(readAsyncResult);
                                    // A read of zero bytes marks the end of the response body.
                                    if (thisReadBytes > 0)
                                    {
                                        totalReadBytes += thisReadBytes;
                                        fileStream.Write(buffer, 0, thisReadBytes);
                                        // Example: for a fresh 8192-byte download, two 4096-byte
                                        // reads give 8192 / 8192 = 1.0.
                                        _downloadProgress = (float)(totalReadBytes) / (float)respond.ContentLength;
                                        // 读取剩余数据
                                        respondStream.BeginRead(buffer, 0, buffer.Length, readAsyncCallback, null);
                                    }
                                    else
                                    {
                                        // 下载完了
                                        fileStream.Close();
                                        respondStream.Close();
                                        respond.Close();

                                        // Set only after the file stream is closed, so the rename
                                        // on the download thread finds the file released.
                                        _hasDownloadCompleted = true;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Setting the error ends the polling loop; the partial file
                                    // stays on disk for the next attempt to resume from.
                                    _downloadError = ex;

                                    fileStream.Close();
                                    respondStream.Close();
                                    respond.Close();
                                }
                            };
                            respondStream.BeginRead(buffer, 0, buffer.Length, readAsyncCallback, null);
                        }
                        catch (Exception ex)
                        {
                            // Also catches the exception EndGetResponse raises after
                            // request.Abort, closing only what was opened before the failure.
                            _downloadError = ex;

                            if (fileStream != null)
                                fileStream.Close();
                            if (respondStream != null)
                                respondStream.Close();
                            if (respond != null)
                                respond.Close();
                        }
                    }, null);

                    float lastProgress = _downloadProgress;
                    int lastProgressTick = Environment.TickCount;
                    while (!_hasDownloadCompleted && _downloadError == null)
                    {
                        if (DownloadingEvent != null)
                            DownloadingEvent(_downloadProgress);

                        // A changed progress value restarts the stall timer; more than
                        // request.Timeout (10000 ms) without change aborts the request.
                        if (_downloadProgress != lastProgress)
                        {
                            lastProgress = _downloadProgress;
                            lastProgressTick = Environment.TickCount;
                        }
                        else if (Environment.TickCount - lastProgressTick > request.Timeout)
                        {
                            // 超时没有进度，中止请求，由回调报告错误
                            request.Abort();
                            // Resets the timer so Abort is not repeated on every pass while the
                            // callback records the error.
                            lastProgressTick = Environment.TickCount;
                        }
                    }
                }

                // Reached either after the GET finished or when the size check found the partial
                // file already complete and skipped the GET.
                if (_downloadError == null)
                {
                    // Reported as exactly 1 before the rename, whatever the read loop last
                    // computed.
                    _downloadProgress = 1.0f;

                    if (DownloadingEvent != null)
                        DownloadingEvent(_downloadProgress);

                    // 下载完成
                    if (File.Exists(downloadedFile))
                        File.Delete(downloadedFile);

                    // 将下载中的文件名改回来
                    File.Move(downloadingFile, downloadedFile);

                    if (DownloadFinishEvent != null)
                        DownloadFinishEvent(this, new DownloadEventArgs(DownloadType.completed));

                    break;
                }

                // Example: the eleventh failed attempt makes failCount 11, which raises an error
                // finish event and stops; earlier retries start at once, with no delay.
                failCount++;
                if (failCount > 10)
                {
                    if (DownloadFinishEvent != null)
                        DownloadFinishEvent(this, new DownloadEventArgs(DownloadType.error));

                    break;
                }

                // Signals listeners that this attempt failed and another follows.
                if (DownloadingEvent != null)
                    DownloadingEvent(-1);
            }
        }

        // 获取远程文件大小
        private long GetHttpFileSizeAndTime(string url, out DateTime time)
        {
            long size = 0;
            // Sends a HEAD request; GetResponse throws for failed requests, which the caller
            // records as a failed attempt, and ContentLength is -1 when the header is absent.
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
            request.Method = "HEAD";
            using (HttpWebResponse res = (HttpWebResponse)request.GetResponse())
            {
                size = res.ContentLength;
                time = res.LastModified;
            }
            return size;
        }

        // 获取文件大小
        private long GetFileSizeAndTime(string path, out DateTime time)
        {
            FileInfo fileInfo = new FileInfo(path);
            // UTC last-write time of the partial file, compared with the server's Last-Modified
            // time.
            time = fileInfo.LastWriteTimeUtc;
            return fileInfo.Length;
        }
    }
}

// Members of FileDownload.cs that this file did not hold; FileDownload.cs itself repeats this class and stays out of the build.
namespace LordaRo
{
    public class DownloadEventArgs : EventArgs
    {
        public DownloadType downloadType;
        /// <summary>
        /// A parameterless construction reports an error.
        /// </summary>
        public DownloadEventArgs()
        {
            downloadType = DownloadType.error;
        }
        public DownloadEventArgs(DownloadType dtype)
        {
            downloadType = dtype;
        }
    }
}
