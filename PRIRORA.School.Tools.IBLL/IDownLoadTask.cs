using System;
using System.Collections.Generic;
using System.Data;
namespace PRIRORA.School.Tools.IBLL
{
    /// <summary>
    /// The calls narrow by level: GetExamInfo takes a project ID, GetItem adds an exam ID, and
    /// GetTransType adds an item ID. GetTransType returns strPrefix through an out parameter and
    /// its int result through the callback. DownLoadTask takes a strPrefix and an iTransType and
    /// reports success or an exception through its own callback.
    /// </summary>
    public interface IDownLoadTask
    {
        /// <summary>
        /// 获取项目列表
        /// </summary>
        /// <param name="strLoginUser"></param>
        /// <returns></returns>
        List<PRIRORA.School.Tools.BProxy.WCFProxy.DEExamProject> GetProjects(string strLoginUser);

        /// <summary>
        /// 获取测验任务列表
        /// </summary>
        /// <param name="iEPID"></param>
        /// <param name="strLoginUser"></param>
        /// <returns></returns>
        List<PRIRORA.School.Tools.BProxy.WCFProxy.DEExamInfo> GetExamInfo(int iEPID,string strLoginUser);


        /// <summary>
        /// 获取题目列表
        /// </summary>
        /// <param name="iEPID"></param>
        /// <param name="iExamID"></param>
        /// <param name="strLoginUser"></param>
        /// <returns></returns>
        DataTable GetItem(int iEPID, int iExamID,string strLoginUser);

        /// <summary>
        /// 获取下载传输类型
        /// </summary>
        /// <param name="iEPID"></param>
        /// <param name="iExamID"></param>
        /// <param name="dItemID"></param>
        /// <param name="strPrefix"></param>
        /// <param name="callback"></param>
        void GetTransType(int iEPID, int iExamID, decimal dItemID, out string strPrefix, Action<int, Exception> callback);

        /// <summary>
        /// 下载数据任务并走流程
        /// </summary>
        /// <param name="dsData"></param>
        /// <param name="iTransType"></param>
        /// <param name="iPackageID"></param>
        /// <param name="strPackageSN"></param>
        /// <param name="strPrefix"></param>
        /// <param name="fileSavePath"></param>
        /// <param name="intSid"></param>
        /// <param name="callback"></param>
        void DownLoadTask(DataSet dsData, int iTransType, string iPackageID, string strPackageSN, string strPrefix, string fileSavePath,int intSid, Action<bool, Exception> callback);

    }
}
