using System;

namespace PRIRORA.School.Tools.BLL.Enum
{
    /// <summary>
    /// 下载传输类型 (BLLDownLoadTask.GetTransType)
    /// </summary>
    public enum EnumDownLoadTransType
    {
        /// <summary>
        /// Zero is the enum default, so an unset transfer type reads as an error rather than as a
        /// transport.
        /// </summary>
        DownLoadError = 0,
        /// <summary>
        /// 局域网共享目录
        /// </summary>
        LocalNet = 1,
        /// <summary>
        /// 互联网 http
        /// </summary>
        Http = 2
    }
}
