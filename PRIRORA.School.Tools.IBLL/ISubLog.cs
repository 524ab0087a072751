using System.Linq;

namespace PRIRORA.School.Tools.IBLL
{
    /// <summary>
    /// Every member takes the connection string per call. GetSubLogList returns an IQueryable, so
    /// caller filters compose into the query before it runs.
    /// </summary>
    public interface ISubLog
    {
        /// <summary>
        /// 添加subLog
        /// </summary>
        /// <param name="subLog"></param>
        /// <param name="conStr"></param>
        int AddSubLog(PRIRORA.School.Tools.EntityFramework.SubLog subLog, string conStr);
        /// <summary>
        /// 修改subLog
        /// </summary>
        /// <param name="subLog"></param>
        /// <param name="conStr"></param>
        bool UpDataSubLog(PRIRORA.School.Tools.EntityFramework.SubLog subLog, string conStr);
        /// <summary>
        /// 删除subLog
        /// </summary>
        /// <param name="subLog"></param>
        /// <param name="conStr"></param>
        bool DeleteSubLog(PRIRORA.School.Tools.EntityFramework.SubLog subLog, string conStr);

        /// <summary>
        /// 获取subLog列表
        /// </summary>
        /// <param name="conStr"></param>
        /// <returns></returns>
        IQueryable<PRIRORA.School.Tools.EntityFramework.SubLog> GetSubLogList(string conStr);
        
    }
}
