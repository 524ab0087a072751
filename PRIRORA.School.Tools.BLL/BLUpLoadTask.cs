using PRIRORA.School.Tools.EntityFramework;
using System.Data.Objects.SqlClient;
using System.Windows;
using PRIRORA.School.Tools.BProxy;
using PRIRORA.School.Tools.IBLL;
using PRIRORA.School.Tools.BProxy.WCFProxy;
using PRIRORA.School.Tools.Resources.Utility;
using System.ServiceModel.Dispatcher;

namespace PRIRORA.School.Tools.BLL
{
    /// <summary>
    /// 执行评卷任务上传的逻辑操作
    /// </summary>
    public class BLUpLoadTask : IUpLoadTask
    {

        #region IUpLoadTask

        /// <summary>
        /// 执行评卷任务上传
        /// </summary>
        public void UpLoadTask()
        {

        }
        #endregion
    }
}
