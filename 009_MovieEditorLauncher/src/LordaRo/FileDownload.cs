using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Threading;

namespace LordaRo
{
    /// <summary>
    /// Carries the outcome to DownloadFinishEvent. The parameterless constructor reports an error.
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
    /// Downloads downloadUrl into downloadedFile by way of a sibling file with ".Downloading"
    /// appended. Both fields must be set before StartDownload.
    /// </summary>
    partial class FilesDownloader
    {
        /// <summary>
        /// Issues a HEAD request. Non-success responses throw instead of returning a size.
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

        private long GetFileSizeAndTime(string path,out DateTime time)
        {
            FileInfo fi = new FileInfo(path);
            time = fi.LastWriteTimeUtc;
            return fi.Length;
        }
    }
}
