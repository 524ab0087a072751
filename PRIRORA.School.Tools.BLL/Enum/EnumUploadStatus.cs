using System;

namespace PRIRORA.School.Tools.BLL.Enum
{
    /// <summary>
    /// UnUpload is 0, so a default-initialized status reads as not yet uploaded.
    /// </summary>
    public enum EnumUploadStatus
    {
        /// <summary>
        /// 未上传
        /// </summary>
        UnUpload = 0,

        /// <summary>
        /// 已上传
        /// </summary>
        Uploaded = 1,
        /// <summary>
        /// 已召回
        /// </summary>
        TakeBacked = 2,
        /// <summary>
        /// 异常
        /// </summary>
        ExceptionTask = 3
    }
}
