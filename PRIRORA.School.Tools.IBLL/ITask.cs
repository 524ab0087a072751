using System.Collections.Generic;
using System.Linq;
using PRIRORA.School.Tools.EntityFramework;

namespace PRIRORA.School.Tools.IBLL
{
    /// <summary>
    /// The two GetTask overloads take one and two strings. A call that swaps strEncodeID and conStr
    /// still compiles, so argument order must be checked by eye. For GetSpotTask, default parameter
    /// values are copied into each call site at compile time, so changing them requires recompiling
    /// callers. With no paging arguments, the call asks for page 1 with 15 rows. A null dScore is
    /// allowed by the signature. iTotalPageCount is an out parameter, so it is always assigned
    /// before return.
    /// </summary>
    public interface ITask
    {
        /// <summary>
        /// 添加task
        /// </summary>
        /// <param name="task"></param>
        /// <param name="conStr"></param>
        int AddTask(PRIRORA.School.Tools.EntityFramework.Task task, string conStr);
        /// <summary>
        /// 删除task
        /// </summary>
        /// <param name="task"></param>
        /// <param name="conStr"></param>
        bool DeleteTask(PRIRORA.School.Tools.EntityFramework.Task task, string conStr);

        /// <summary>
        /// 下载任务并插入数据库
        /// </summary>
        /// <param name="baseInfo"></param>
        /// <param name="subItemList"></param>
        /// <param name="taskList"></param>
        /// <param name="strConStr"></param>
        /// <returns></returns>
        bool DownLoadTask(PRIRORA.School.Tools.EntityFramework.BaseInfo baseInfo, List<PRIRORA.School.Tools.EntityFramework.SubItem> subItemList, List<PRIRORA.School.Tools.EntityFramework.Task> taskList, string strConStr);

        /// <summary>
        /// 获取任务
        /// </summary>
        /// <param name="conStr"></param>
        /// <param name="dScore"></param>
        /// <param name="iTotalPageCount"></param>
        /// <param name="iPageNo"></param>
        /// <param name="iPageCnt"></param>
        /// <returns></returns>
        List<ScoreRecord> GetSpotTask(string conStr, decimal? dScore, out int iTotalPageCount, int iPageNo = 1, int iPageCnt = 15);

        /// <summary>
        /// 获取task
        /// </summary>
        /// <param name="conStr"></param>
        /// <returns></returns>
        PRIRORA.School.Tools.EntityFramework.Task GetTask( string conStr);

        /// <summary>
        /// 根据评卷密钥获取试卷
        /// </summary>
        /// <param name="strEncodeID"></param>
        /// <param name="conStr"></param>
        /// <returns></returns>
        PRIRORA.School.Tools.EntityFramework.Task GetTask(string strEncodeID, string conStr);

        /// <summary>
        /// 获取task数量
        /// </summary>
        /// <param name="conStr"></param>
        /// <returns></returns>
        int GetTaskCount(string conStr);
        /// <summary>
        /// 获取task评分状态的数量   false未评分  true评分
        /// </summary>
        /// <param name="isScored"></param>
        /// <param name="conStr"></param>
        /// <returns></returns>
        int GetTaskIsScoredCount(bool isScored,string conStr);

        /// <summary>
        /// 修改task
        /// </summary>
        /// <param name="task"></param>
        /// <param name="conStr"></param>
        bool UpDataTask(PRIRORA.School.Tools.EntityFramework.Task task, string conStr);

        /// <summary>
        /// 获取task列表
        /// </summary>
        /// <param name="conStr"></param>
        /// <returns></returns>
        IQueryable<PRIRORA.School.Tools.EntityFramework.Task> GetTaskList(string conStr);

    }
}
