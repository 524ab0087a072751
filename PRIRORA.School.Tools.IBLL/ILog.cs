using System.Linq;

namespace PRIRORA.School.Tools.IBLL
{
    /// <summary>
    /// Every member receives the connection string per call. GetLogList returns an IQueryable:
    /// caller-side filters compose into the query, and with providers such as Entity Framework it
    /// runs only when enumerated. SubmitScore carries the time used and a rescore flag alongside
    /// the log, and reports success as a bool.
    /// </summary>
    public interface ILog
    {
        /// <summary>
        /// 添加log
        /// </summary>
        /// <param name="log"></param>
        /// <param name="conStr"></param>
        int AddLog(PRIRORA.School.Tools.EntityFramework.Log log, string conStr);
        /// <summary>
        /// 修改log
        /// </summary>
        /// <param name="log"></param>
        /// <param name="conStr"></param>
        bool UpDataLog(PRIRORA.School.Tools.EntityFramework.Log log, string conStr);
        /// <summary>
        /// 删除log
        /// </summary>
        /// <param name="log"></param>
        /// <param name="conStr"></param>
        bool DeleteLog(PRIRORA.School.Tools.EntityFramework.Log log, string conStr);

        /// <summary>
        /// 获取log列表
        /// </summary>
        /// <param name="conStr"></param>
        /// <returns></returns>
        IQueryable<PRIRORA.School.Tools.EntityFramework.Log> GetLogList(string conStr);

        /// <summary>
        /// 获取任务的当前log信息
        /// </summary>
        /// <param name="iTaskID"></param>
        /// <param name="conStr"></param>
        /// <returns></returns>
        PRIRORA.School.Tools.EntityFramework.Log GetReadLog(int iTaskID, string conStr);

        /// <summary>
        /// 提交评分
        /// </summary>
        /// <param name="log"></param>
        /// <param name="iTimeUse"></param>
        /// <param name="isRescore"></param>
        /// <param name="conStr"></param>
        /// <returns></returns>
        bool SubmitScore(PRIRORA.School.Tools.EntityFramework.Log log, int iTimeUse,bool isRescore,string conStr);
        
    }
}
