using System.Collections.Generic;
using System.Linq;

namespace PRIRORA.School.Tools.IBLL
{
    /// <summary>
    /// GetTypicalList returns an IQueryable that callers can still filter before it runs.
    /// GetTypicalsList returns an IList with a known count and index access. Every member takes the
    /// connection string per call.
    /// </summary>
    public interface ITypical
    {
        /// <summary>
        /// 添加Typical
        /// </summary>
        /// <param name="typical"></param>
        /// <param name="conStr"></param>
        int AddTypical(PRIRORA.School.Tools.EntityFramework.Typical typical, string conStr);
        /// <summary>
        /// 修改Typical
        /// </summary>
        /// <param name="typical"></param>
        /// <param name="conStr"></param>
        bool UpDataTypical(PRIRORA.School.Tools.EntityFramework.Typical typical, string conStr);
        /// <summary>
        /// 删除Typical
        /// </summary>
        /// <param name="typical"></param>
        /// <param name="conStr"></param>
        bool DeleteTypical(PRIRORA.School.Tools.EntityFramework.Typical typical, string conStr);

        /// <summary>
        /// 获取Typical列表
        /// </summary>
        /// <param name="conStr"></param>
        /// <returns></returns>
        IQueryable<PRIRORA.School.Tools.EntityFramework.Typical> GetTypicalList(string conStr);
        /// <summary>
        /// 获取Typical列表
        /// </summary>
        /// <param name="conStr"></param>
        /// <returns></returns>
        IList<PRIRORA.School.Tools.EntityFramework.Typical> GetTypicalsList(string conStr);

    }
}
