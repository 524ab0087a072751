using System.Collections.Generic;
using System.Linq;

namespace PRIRORA.School.Tools.IBLL
{
    /// <summary>
    /// GetSubItemList returns an IQueryable whose filters compose before execution. GetSubItems
    /// returns an IList with a known count and index access. Each member takes the connection
    /// string per call, and Add returns an int while update and delete return bool.
    /// </summary>
    public interface ISubItem
    {
        /// <summary>
        /// 添加题目分卷
        /// </summary>
        /// <param name="subItem"></param>
        /// <param name="conStr"></param>
        int AddSubItem(PRIRORA.School.Tools.EntityFramework.SubItem subItem, string conStr);
        /// <summary>
        /// 修改题目分卷
        /// </summary>
        /// <param name="subItem"></param>
        /// <param name="conStr"></param>
        bool UpDataSubItem(PRIRORA.School.Tools.EntityFramework.SubItem subItem,string conStr);
        /// <summary>
        /// 删除题目分卷
        /// </summary>
        /// <param name="subItem"></param>
        /// <param name="conStr"></param>
        bool DeleteSubItem(PRIRORA.School.Tools.EntityFramework.SubItem subItem, string conStr);

        /// <summary>
        /// 获取题目分卷
        /// </summary>
        /// <param name="conStr"></param>
        /// <returns></returns>
        IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> GetSubItemList(string conStr);
        /// <summary>
        /// 获取题目分卷
        /// </summary>
        /// <param name="conStr"></param>
        /// <returns></returns>
        IList<PRIRORA.School.Tools.EntityFramework.SubItem> GetSubItems(string conStr);

    }
}
