using System;

namespace PRIRORA.School.Tools.BLL.Enum
{
    /// <summary>
    /// 离线任务包下载状态: 0 从未下载, 1 已下载, -1 下载失败
    /// </summary>
    public enum EnumRPDownLoadStatus
    {
        /// <summary>
        /// Zero is the enum default, so a new status reads as never downloaded.
        /// </summary>
        NotDownloaded = 0,
        Downloaded = 1,
        DownloadError = -1
    }
}
