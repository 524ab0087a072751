using System.Collections.Generic;
using System.Linq;

namespace PRIRORA.School.Tools.IBLL
{
    /// <summary>
    /// Two listing methods return different shapes. GetProblemList returns an IQueryable that can
    /// still be filtered and composed before it runs. GetProblemsList returns an IList, which has a
    /// known count and index access. Both take the connection string per call.
    /// </summary>
    public interface IProblem
    {
        /// <summary>
        /// 添加Problem
        /// </summary>
        /// <param name="problem"></param>
        /// <param name="conStr"></param>
        int AddProblem(PRIRORA.School.Tools.EntityFramework.Problem problem, string conStr);
        /// <summary>
        /// 修改Problem
        /// </summary>
        /// <param name="problem"></param>
        /// <param name="conStr"></param>
        bool UpDataProblem(PRIRORA.School.Tools.EntityFramework.Problem problem, string conStr);
        /// <summary>
        /// 删除Problem
        /// </summary>
        /// <param name="problem"></param>
        /// <param name="conStr"></param>
        bool DeleteProblem(PRIRORA.School.Tools.EntityFramework.Problem problem, string conStr);

        /// <summary>
        /// 获取Problem列表
        /// </summary>
        /// <param name="conStr"></param>
        /// <returns></returns>
        IQueryable<PRIRORA.School.Tools.EntityFramework.Problem> GetProblemList(string conStr);
        /// <summary>
        /// 获取Problem列表
        /// </summary>
        /// <param name="conStr"></param>
        /// <returns></returns>
        IList<PRIRORA.School.Tools.EntityFramework.Problem> GetProblemsList(string conStr);

    }
}
