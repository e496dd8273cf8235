/*
 * Downloads one file from a URL into a folder in the background and exposes its progress and state
 * through read-only properties. The constructor prepares the folder and starts the transfer at
 * once, so a caller creates an instance and then polls the properties. After the start, only the
 * two WebClient event handlers write the byte counts, the percentage and the flags.
 */
using System;
using System.Net;
using System.IO;
using System.ComponentModel;

namespace PlayInternetAudiobook
{
    /// <summary>
    /// 文件下载类
    /// </summary>
    public class DownFile
    {
        private long downBytes;       //已经下载的字节数
        private long totalBytes;      //文件的大小（单位:byte）
        private int downProgress;     //下载进度（1-100）
        private bool finish;          //下载完成为TRUE
        private bool isDown;          //正在下载为TRUE

        /// <summary>
        /// 下载文件构造函数
        /// </summary>
        /// <param name="url">下载文件URL地址</param>
        /// <param name="path">保存文件的目录</param>
        public DownFile(String url, String path)
        {
            // Before any transfer starts, the object reports finished and not downloading;
            // doDownload then flips both flags.
            finish = true;
            isDown = false;
            if (!Directory.Exists(path))
            {
                // CreateDirectory also creates any missing parent folders of the path.
                Directory.CreateDirectory(path);
            }

            // The download starts inside the constructor, so a malformed url makes new Uri throw
            // out of the constructor itself.
            doDownload(url, path);
        }

        //执行下载的方法
        private void doDownload(String url, String path)
        {
            WebClient wClient = new WebClient();

            wClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(OnDownloadProgressChanged);
            wClient.DownloadFileCompleted += new AsyncCompletedEventHandler(OnDownloadFileCompleted);
            finish = false;
            isDown = true;
            // The call returns at once. The saved name comes from Url2Html.GetDownFileName, which
            // depends on SoftConfig.index at the moment of this call.
            wClient.DownloadFileAsync(new Uri(url), path + "/" + Url2Html.GetDownFileName(url));
        }

        //下载进度更新
        private void OnDownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            downBytes = e.BytesReceived;
            // WebClient reports -1 here when the server sends no content length.
            totalBytes = e.TotalBytesToReceive;
            downProgress = e.ProgressPercentage;
        }

        //下载完成
        private void OnDownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // This also runs on error or cancellation, and then the download is stopped but not
            // finished.
            finish = e.Error == null && !e.Cancelled;
            // After any completion the object is no longer downloading. Only Finish tells success
            // apart from an error or a cancellation.
            isDown = false;
        }

        /// <summary>
        /// 已经下载的字节数
        /// </summary>
        public long DownBytes
        {
            get
            {
                return downBytes;
            }
        }

        /// <summary>
        /// 文件的大小（单位:byte）
        /// </summary>
        public long TotalBytes
        {
            get
            {
                return totalBytes;
            }
        }

        /// <summary>
        /// 下载进度（1-100）
        /// </summary>
        public int DownProgress
        {
            get
            {
                return downProgress;
            }
        }

        /// <summary>
        /// 下载完成为TRUE，否则为FALSE
        /// </summary>
        public bool Finish
        {
            get
            {
                return finish;
            }
        }

        /// <summary>
        /// 正在下载为TRUE
        /// </summary>
        public bool IsDown
        {
            get
            {
                return isDown;
            }
        }
    }
}
