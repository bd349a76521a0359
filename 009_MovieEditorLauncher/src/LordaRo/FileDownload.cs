/*
 * Downloads one URL to a local file on a dedicated thread, keeping partial data in a
 * ".Downloading" side file and moving it onto the target path once the transfer finishes.
 * DownloadFile drives a retry loop: it checks any leftover partial file against a HEAD request,
 * then starts an asynchronous GET. The GET's read callbacks append to the side file and update the
 * volatile progress, completion and error fields. The loop polls those fields to raise
 * DownloadingEvent and to abort a stalled request, and success or eleven failed attempts end it
 * with one DownloadFinishEvent.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Threading;

namespace LordaRo
{
    /// <summary>
    /// Carries the outcome passed to DownloadFinishEvent; the parameterless constructor defaults it
    /// to error.
    /// </summary>
    public class DownloadEventArgs : EventArgs
    {
        public DownloadType downloadType;
        public DownloadEventArgs()
        {
            downloadType = DownloadType.error;
        }
        public DownloadEventArgs(DownloadType dtype)
        {
            downloadType = dtype;
        }
    }

    /// <summary>
    /// Callers set downloadedFile and downloadUrl before StartDownload; both events are raised on
    /// the download thread, not on the caller's thread.
    /// </summary>
    class FilesDownloader
    {
        //給外部呼叫更新進度條,傳入參數為float,代表更新完成的百分比.
        public delegate void DownloadFinish(object sender,DownloadEventArgs e);
        /// <summary>
        /// Receives _downloadProgress as a fraction of the response length, 1.0f once the file is
        /// in place, or -1 when a failed attempt is about to be retried.
        /// </summary>
        public delegate void Downloading(float fPrecent);
        public event DownloadFinish DownloadFinishEvent;
        public event Downloading DownloadingEvent;

        private volatile bool _hasDownloadCompleted;//下载完成
        /// <summary>
        /// Written by read callbacks on pool threads and read by the polling loop on the download
        /// thread, which is why it is volatile.
        /// </summary>
        public volatile float _downloadProgress;    //当前下载进度
        /// <summary>
        /// Any non-null value ends the current attempt; the retry branch clears it before the next
        /// pass.
        /// </summary>
        private volatile Exception _downloadError;
        private const string DownloadingExt = ".Downloading";
        public string downloadedFile = "";
        public string downloadUrl = ""; //下载地址

        /// <summary>
        /// Returns at once; the new thread is a foreground thread by default, so it keeps the
        /// process alive until the download loop exits.
        /// </summary>
        public void StartDownload()
        {
            new Thread(DownloadFile)
            {
                Name = "Download Thread"
            }.Start();
        }

        private void DownloadFile()
        {
            // Partial data stays under this name, so the target path is only replaced by a
            // finished file.
            string downloadingFile = downloadedFile + DownloadingExt;
            string dir = Path.GetDirectoryName(downloadedFile);
            // The folder must exist before File.Open and File.Move below can write into it.
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);        
   
            int errorCount = 0;
            while (true)
            {
                long resumeSize = 0;
                // Decides what a leftover partial file means: stale and deleted, already complete,
                // or a prefix to resume from.
                if (File.Exists(downloadingFile))
                {
                    DateTime fileTime;
                    long fileSize = GetFileSizeAndTime(downloadingFile, out fileTime);
                    DateTime httpFileTime;
                    long httpFileSize = 0;
                    try
                    {
                        // A failed HEAD is recorded as this attempt's error, which skips the GET
                        // and counts toward the retry limit.
                        httpFileSize = GetHttpFileSizeAndTime(downloadUrl, out httpFileTime);
                    }
                    catch (Exception e)
                    {
                        httpFileTime = DateTime.MinValue;
                        _downloadError = e;
                    }
                    // A server copy modified after the partial file was last written makes the
                    // partial data stale.
                    if (_downloadError == null && httpFileTime > fileTime)
                    {
                        File.Delete(downloadingFile);
                    }
                    else if (_downloadError == null)
                    {
                        if (httpFileSize == fileSize)
                        {
                            _hasDownloadCompleted = true;
                        }
                        else if (httpFileSize > fileSize)
                        {
                            // Example: 3000 bytes on disk and a 10000-byte server file send a
                            // Range request starting at byte 3000.
                            resumeSize = fileSize;
                        }
                        else
                        {
                            // A partial file larger than the server file cannot be a prefix of it,
                            // so it is dropped and the download restarts from zero.
                            File.Delete(downloadingFile);
                        }
                    }
                }

                if (!_hasDownloadCompleted && _downloadError == null)
                {
                    HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(downloadUrl);
                    request.Method = "GET";
                    // Used, in milliseconds, both by the response watchdog and by the stall check
                    // in the polling loop.
                    request.Timeout = 10000;
                    if (resumeSize > 0)
                        request.AddRange(resumeSize);
                    // Runs on a pool thread once headers arrive; it opens the side file and starts
                    // the chain of reads.
                    IAsyncResult getRespondResult = request.BeginGetResponse(getRespondAsyncResult =>
                    {
                        WebResponse respond = null;
                        Stream respondStream = null;
                        FileStream fileStream = null;
                        // Shared cleanup for every exit path of the callback chain, closing the
                        // file first and the response last.
                        Action closeStreams = () =>
                        {
                            if (fileStream != null)
                                fileStream.Close();
                            if (respondStream != null)
                                respondStream.Close();
                            if (respond != null)
                                respond.Close();
                        };
                        try
                        {
                            respond = request.EndGetResponse(getRespondAsyncResult);
                            respondStream = respond.GetResponseStream();
                            /*缓存*/
                            fileStream = File.Open(downloadingFile,
                                FileMode.OpenOrCreate,
                                FileAccess.ReadWrite,
                                FileShare.Read);
                            // A server that ignores the range sends the whole file, so existing
                            // bytes are discarded and counting restarts at zero.
                            if (resumeSize > 0 && ((HttpWebResponse)respond).StatusCode != HttpStatusCode.PartialContent)
                            {
                                fileStream.SetLength(0);
                                resumeSize = 0;
                            }
                            // Appends after any kept partial data; for a new or truncated file
                            // this is position 0.
                            fileStream.Seek(0, SeekOrigin.End);
                            byte[] buffer = new byte[1024 * 4];
                            long totalReadBytes = resumeSize;
                            AsyncCallback readAsyncCallback = null;
                            // Each finished read writes its bytes, updates progress and issues the
                            // next read with this same callback; a zero-byte read means end of
                            // stream and marks the download complete.
                            readAsyncCallback = readAsyncResult =>
                            {
                                try
                                {
                                    int readBytes = respondStream.EndRead(readAsyncResult);
                                    if (readBytes > 0)
                                    {
                                        totalReadBytes += readBytes;
                                        fileStream.Write(buffer, 0, readBytes);
                                        _downloadProgress = totalReadBytes * 1.0f / respond.ContentLength;
                                        respondStream.BeginRead(buffer, 0, buffer.Length, readAsyncCallback, null);
                                    }
                                    else
                                    {
                                        closeStreams();
                                        _hasDownloadCompleted = true;
                                    }
                                }
                                catch (Exception e)
                                {
                                    closeStreams();
                                    _downloadError = e;
                                }
                            };
                            respondStream.BeginRead(buffer, 0, buffer.Length, readAsyncCallback, null);
                        }
                        catch (Exception e)
                        {
                            closeStreams();
                            _downloadError = e;
                        }
                    }, null);
                    // If no response arrives within the timeout the request is aborted, and
                    // EndGetResponse then throws, so the callback records the error.
                    ThreadPool.RegisterWaitForSingleObject(getRespondResult.AsyncWaitHandle,
                        (state, timedOut) =>
                        {
                            if (timedOut)
                                request.Abort();
                        }, null, request.Timeout, true);

                    float lastProgress = _downloadProgress;
                    int lastProgressTick = Environment.TickCount;
                    // Busy-polls on the download thread until a callback sets the completed flag
                    // or an error.
                    while (!_hasDownloadCompleted && _downloadError == null)
                    {
                        if (DownloadingEvent != null)
                            DownloadingEvent(_downloadProgress);
                        // A transfer that makes no progress for the timeout is aborted; its read reports the error.
                        if (_downloadProgress != lastProgress)
                        {
                            lastProgress = _downloadProgress;
                            lastProgressTick = Environment.TickCount;
                        }
                        else if (Environment.TickCount - lastProgressTick > request.Timeout)
                        {
                            request.Abort();
                            lastProgressTick = Environment.TickCount;
                        }
                    }
                }

                // Reached after a finished transfer, or when the leftover file already matched the
                // server size.
                if (_downloadError == null)
                {
                    _downloadProgress = 1.0f;
                    if (DownloadingEvent != null)
                        DownloadingEvent(_downloadProgress);

                    // Only the Delete depends on this check; File.Move always runs and renames the
                    // side file onto the target.
                    if (File.Exists(downloadedFile))
                        File.Delete(downloadedFile);
                        File.Move(downloadingFile, downloadedFile);
                                              
                    if (null != DownloadFinishEvent)
                        DownloadFinishEvent(this, new DownloadEventArgs(DownloadType.completed));
                    break;
                }
                else
                {
                    // Eleven failed attempts in total end the download with an error event; fewer
                    // retry from the top and re-check the partial file.
                    errorCount++;
                    if (errorCount > 10)
                    {
                        if (null != DownloadFinishEvent)
                            DownloadFinishEvent(this, new DownloadEventArgs(DownloadType.error));
                        break;    
                    }
                    _downloadError = null;
                    if (DownloadingEvent != null)
                        DownloadingEvent(-1);
                }
            }
        }

        /// <summary>
        /// Returns the Content-Length and Last-Modified headers of a HEAD request; exceptions from
        /// GetResponse propagate to the caller.
        /// </summary>
        private long GetHttpFileSizeAndTime(string url, out DateTime time )
        {
            long ret = 0;
            HttpWebRequest httpWReq=  (HttpWebRequest)HttpWebRequest.Create(url);
            httpWReq.Method = "HEAD";
            using (HttpWebResponse wresponse = (HttpWebResponse)httpWReq.GetResponse())
            {
                ret = wresponse.ContentLength;
                time = wresponse.LastModified;
            }
            return ret;
        }

        /// <summary>
        /// Last write time is taken in UTC for the staleness comparison in DownloadFile.
        /// </summary>
        private long GetFileSizeAndTime(string path,out DateTime time)
        {
            FileInfo fi = new FileInfo(path);
            time = fi.LastWriteTimeUtc;
            return fi.Length;
        }
    }
}
