using System;
using System.Data;
namespace PRIRORA.School.Tools.IBLL
{
    /// <summary>
    /// In IsExistsUnfinishedTask, strPackageSN and iPackageID are out parameters. The language
    /// requires them to be assigned before the method returns, so they are set synchronously even
    /// though the bool result arrives through the callback. Items are identified by a decimal ID
    /// throughout. The upload methods return bool directly instead of using a callback.
    /// UpdateDownLoadStatus documents the status values: 0 never downloaded, 1 downloaded, -1
    /// downloaded but unpacking failed.
    /// </summary>
    public interface IReadPapaer
    {
        /// <summary>
        /// 查询是否存在未完成任务
        /// </summary>
        /// <param name="strPackageSN"></param>
        /// <param name="iPackageID"></param>
        /// <param name="iEPID"></param>
        /// <param name="iExamID"></param>
        /// <param name="dItemID"></param>
        /// <param name="strLoginUser"></param>
        /// <param name="callback"></param>
        void IsExistsUnfinishedTask(out string strPackageSN, out int iPackageID, int iEPID, int iExamID, decimal dItemID, string strLoginUser, Action<bool,Exception> callback);

        /// <summary>
        /// 获取未完成任务
        /// </summary>
        /// <param name="iEPID"></param>
        /// <param name="iExamID"></param>
        /// <param name="dItemID"></param>
        /// <param name="strLoginUser"></param>
        /// <param name="iPackageID"></param>
        /// <param name="callback"></param>
        void GetUnfinishedTask(int iEPID, int iExamID, decimal dItemID, string strLoginUser
            , int iPackageID, Action<DataSet, Exception> callback);

        /// <summary>
        /// 脱机评卷获取考生作答
        /// </summary>
        /// <param name="iEPID"></param>
        /// <param name="iExamID"></param>
        /// <param name="dItemID"></param>
        /// <param name="iTaskCnt"></param>
        /// <param name="strUser"></param>
        /// <param name="callback"></param>
        void GetOffLineTask(int iEPID, int iExamID, decimal dItemID, int iTaskCnt, string strUser, Action<DataSet, Exception> callback);

        /// <summary>
        /// 更新数据包的状态   0表示从来没下载  1表示下载完成的   -1表示下载完成解压失败
        /// </summary>
        /// <param name="iEPID"></param>
        /// <param name="iPackageID"></param>
        /// <param name="isValid"></param>
        /// <param name="iStatus"></param>
        /// <param name="callback"></param>
         void UpdateDownLoadStatus(int iEPID, int iPackageID,bool isValid, int iStatus, Action<bool, Exception> callback);

        /// <summary>
        /// 上传考生信息 dm_BaseInfoT
        /// </summary>
        /// <param name="iEPID"></param>
        /// <param name="iPackageID"></param>
        /// <param name="dtBaseInfo"></param>
        /// <returns></returns>
        bool UpLoadBaseInfo(int iEPID, int iPackageID, DataTable dtBaseInfo);

        /// <summary>
        /// 上传      dm_TaskLog
        /// </summary>
        /// <param name="iEPID"></param>
        /// <param name="iPackageID"></param>
        /// <param name="dtLog"></param>
        /// <returns></returns>
        bool UpLoadItemLog(int iEPID, int iPackageID, DataTable dtLog);

        /// <summary>
        /// 上传dm_TaskLogS
        /// </summary>
        /// <param name="iEPID"></param>
        /// <param name="iPackageID"></param>
        /// <param name="dtSubLog"></param>
        /// <returns></returns>
        bool UpLoadSubItemLog(int iEPID, int iPackageID, DataTable dtSubLog);

        /// <summary>
        /// Keyed by the same iEPID and iPackageID pair as the three upload methods above, and
        /// returns a bool.
        /// </summary>
        bool ComineOffLineResult(int iEPID, int iPackageID);


        /// <summary>
        /// 获取本地保存的分数<来自Tbe_EB_Log表，需要更新此状态>
        /// </summary>
        /// <param name="iEPID"></param>
        /// <param name="iExamID"></param>
        /// <param name="iItemID"></param>
        /// <param name="strLoginUser"></param>
        /// <returns></returns>
        int  GetUnUploadCount(int iEPID, int iExamID, decimal iItemID, string strLoginUser);



    }
}
