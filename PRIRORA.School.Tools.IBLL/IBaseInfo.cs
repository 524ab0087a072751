using System.Linq;

namespace PRIRORA.School.Tools.IBLL
{
    /// <summary>
    /// Every member takes the connection string on each call instead of holding one. ClearData is
    /// the exception: it takes a file path rather than a connection string. GetBaseInfoList returns
    /// an IQueryable, so filters the caller adds compose into the query before it runs.
    /// </summary>
    public interface IBaseInfo
    {
        /// <summary>
        /// 添加BaseInfo
        /// </summary>
        /// <param name="baseinfo"></param>
        /// <param name="conStr"></param>
        int AddBaseInfo(PRIRORA.School.Tools.EntityFramework.BaseInfo baseinfo, string conStr);
        /// <summary>
        /// 修改BaseInfo
        /// </summary>
        /// <param name="baseinfo"></param>
        /// <param name="conStr"></param>
        bool UpDataBaseInfo(PRIRORA.School.Tools.EntityFramework.BaseInfo baseinfo,string conStr);
        /// <summary>
        /// 删除BaseInfo
        /// </summary>
        /// <param name="baseinfo"></param>
        /// <param name="conStr"></param>
        bool DeleteBaseInfo(PRIRORA.School.Tools.EntityFramework.BaseInfo baseinfo, string conStr);
        /// <summary>
        /// 获取BaseInfo
        /// </summary>
        /// <param name="conStr"></param>
        /// <returns></returns>
        PRIRORA.School.Tools.EntityFramework.BaseInfo GetBaseInfo(string conStr);
        /// <summary>
        /// 获取BaseInfo列表
        /// </summary>
        /// <param name="conStr"></param>
        /// <returns></returns>
        IQueryable<PRIRORA.School.Tools.EntityFramework.BaseInfo> GetBaseInfoList(string conStr);

        /// <summary>
        /// 清空任务
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <returns></returns>
        bool ClearData(string strFilePath);

    }
}
