/*
 * Reads and writes Task rows, plus the BaseInfo, SubItem and Log rows tied to them, through
 * ToolsDataContext. Each public method builds its own context from the connection string it is
 * given, runs one query or one save, and disposes the context before returning, so no state is
 * kept between calls. Reads are turned into lists or counts before the context is disposed.
 * DownLoadTask, SaveBaseInfo and SaveTaskInfo open the connection themselves and wrap a single
 * SaveChanges in an explicit transaction, so each batch of inserts is kept or rolled back as a
 * whole. Most catch blocks rethrow through TranslateSQLiteException; DeleteTask and the three
 * batch methods rethrow the caught exception as it is.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PRIRORA.School.Tools.EntityFramework;
using PRIRORA.School.Tools.IBLL;

namespace PRIRORA.School.Tools.BLL
{
    /// <summary>
    /// 业务逻辑实体类
    /// </summary>
    public class BLTask : ITask
    {
        /// <summary>
        /// 得到任务列表
        /// </summary>
        /// <param name="conStr"></param>
        /// <returns></returns>
        public IQueryable<Task> GetTaskList(string conStr)
        {
            try
            {
                using (ToolsDataContext db = new ToolsDataContext(conStr))
                {
                    // ToList runs the query while the context is still open, because a deferred
                    // query returned from here would only be run after the using block has
                    // disposed the context. Only rows with Identification above zero are returned.
                    return db.Task.Where(o => o.Identification > 0).ToList().AsQueryable();
                }
            }
            catch (Exception e)
            {
                // The caller receives whatever TranslateSQLiteException returns for the caught
                // exception, not the exception itself.
                throw e.TranslateSQLiteException();
            }
        }

        /// <summary>
        /// 得到任务列表总数
        /// </summary>
        /// <param name="conStr"></param>
        /// <returns></returns>
        public int GetTaskCount(string conStr)
        {
            try
            {
                using (ToolsDataContext db = new ToolsDataContext(conStr))
                {
                    // Counts every Task row, including rows with Identification of zero or less
                    // that GetTaskList leaves out, so the two results can differ.
                    return db.Task.Count();
                }
            }
            catch (Exception e)
            {
                throw e.TranslateSQLiteException();
            }
        }

        /// <summary>
        /// 得到任务列表总数
        /// </summary>
        /// <param name="isScored"></param>
        /// <param name="conStr"></param>
        /// <returns></returns>
        public int GetTaskIsScoredCount(bool isScored, string conStr)
        {
            try
            {
                using (ToolsDataContext db = new ToolsDataContext(conStr))
                {
                    return db.Task.ByIsScored(isScored).Count();
                }
            }
            catch (Exception e)
            {
                throw e.TranslateSQLiteException();
            }
        }

        /// <summary>
        /// 添加任务列表
        /// </summary>
        /// <param name="task"></param>
        /// <param name="conStr"></param>
        /// <returns></returns>
        public int AddTask(Task task, string conStr)
        {
            // The null check sits outside the try, so this exception is not passed through
            // TranslateSQLiteException.
            if (task == null)
            {
                throw new Exception("arg is null");
            }

            try
            {
                using (ToolsDataContext db = new ToolsDataContext(conStr))
                {
                    db.Task.AddObject(task);
                    // Returns the number of entries SaveChanges wrote rather than a success flag.
                    return db.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw e.TranslateSQLiteException();
            }
        }

        /// <summary>
        /// 更新任务列表
        /// </summary>
        /// <param name="task"></param>
        /// <param name="conStr"></param>
        /// <returns></returns>
        public bool UpDataTask(Task task, string conStr)
        {
            try
            {
                // Unlike in AddTask, this null check is inside the try, so the exception does go
                // through TranslateSQLiteException.
                if (task == null)
                {
                    throw new Exception("arg is null");
                }
                using (ToolsDataContext db = new ToolsDataContext(conStr))
                {
                    // GetObjectByKey loads and tracks the stored row whose key is taken from task,
                    // and throws if no such row exists. ApplyCurrentValues needs that tracked row
                    // so it can copy the incoming values onto it, which means this call must come
                    // first.
                    db.GetObjectByKey(db.CreateEntityKey("Task", task));
                    db.Task.ApplyCurrentValues(task);
                    // Only properties whose values differ are marked as changed, so 0 and false
                    // mean the stored row already held these values.
                    if (db.SaveChanges() != 0)
                    {
                        return true;
                    }

                    return false;
                }
            }
            catch (Exception e)
            {
                throw e.TranslateSQLiteException();
            }
        }

        /// <summary>
        /// 删除任务列表
        /// </summary>
        /// <param name="task"></param>
        /// <param name="conStr"></param>
        /// <returns></returns>
        public bool DeleteTask(Task task, string conStr)
        {
            if (task == null)
            {
                throw new Exception("arg is null");
            }

            try
            {
                using (ToolsDataContext db = new ToolsDataContext(conStr))
                {
                    // Only Identification is matched, and the other fields of task are ignored.
                    // When no row matches, nothing is marked for deletion, SaveChanges writes
                    // nothing, and the method returns false.
                    var taskExtend = db.Task.Where(o => o.Identification.Equals(task.Identification)).FirstOrDefault();
                    if (taskExtend != null)
                    {
                        db.Task.DeleteObject(taskExtend);
                    }

                    if (db.SaveChanges() != 0)
                    {
                        return true;
                    }

                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// 保存下载数据
        /// </summary>
        /// <param name="baseInfo"></param>
        /// <param name="subItemList"></param>
        /// <param name="taskList"></param>
        /// <param name="strConStr"></param>
        /// <returns></returns>
        public bool DownLoadTask(BaseInfo baseInfo, List<SubItem> subItemList, List<Task> taskList, string strConStr)
        {
            using (ToolsDataContext db = new ToolsDataContext(strConStr))
            {
                try
                {
                    // The connection is opened by hand so that BeginTransaction and the later
                    // SaveChanges share one open connection, which puts the inserts inside trans.
                    db.Connection.Open();
                    using (System.Data.Common.DbTransaction trans = db.Connection.BeginTransaction())
                    {
                        try
                        {
                            // The BaseInfo, each SubItem and each Task are only queued here. A
                            // single SaveChanges writes them all, so if any row fails, the whole
                            // batch is undone by the rollback below. An empty list adds nothing.
                            db.BaseInfo.AddObject(baseInfo);
                            foreach (var subItem in subItemList)
                            {
                                db.SubItem.AddObject(subItem);
                            }

                            foreach (var task in taskList)
                            {
                                db.Task.AddObject(task);
                            }
                            db.SaveChanges();

                            trans.Commit();

                            return true;
                        }
                        catch (Exception e)
                        {
                            // The rollback happens before the rethrow. The outer catch rethrows
                            // again, and finally closes the connection whether the transaction was
                            // committed or rolled back.
                            trans.Rollback();
                            throw e;
                        }
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    db.Connection.Close();
                }
            }
        }

        /// <summary>
        /// 保存基本信息
        /// </summary>
        /// <param name="baseInfo"></param>
        /// <param name="subItemList"></param>
        /// <param name="strConStr"></param>
        /// <returns></returns>
        public bool SaveBaseInfo(BaseInfo baseInfo, List<SubItem> subItemList, string strConStr)
        {
            using (ToolsDataContext db = new ToolsDataContext(strConStr))
            {
                try
                {
                    // The same pattern as DownLoadTask is used for BaseInfo and its SubItem rows
                    // without tasks. The connection is kept open so the save runs inside the
                    // transaction.
                    db.Connection.Open();
                    using (System.Data.Common.DbTransaction trans = db.Connection.BeginTransaction())
                    {
                        try
                        {
                            db.BaseInfo.AddObject(baseInfo);
                            foreach (var subItem in subItemList)
                            {
                                db.SubItem.AddObject(subItem);
                            }
                            db.SaveChanges();

                            trans.Commit();

                            return true;
                        }
                        catch (Exception e)
                        {
                            trans.Rollback();
                            throw e;
                        }
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    db.Connection.Close();
                }
            }
        }

        /// <summary>
        /// 保存任务信息
        /// </summary>
        /// <param name="taskList"></param>
        /// <param name="strConStr"></param>
        /// <returns></returns>
        public bool SaveTaskInfo(List<Task> taskList, string strConStr)
        {
            using (ToolsDataContext db = new ToolsDataContext(strConStr))
            {
                try
                {
                    // Only the tasks are inserted. Together they are committed or rolled back as
                    // one unit in the transaction below.
                    db.Connection.Open();
                    using (System.Data.Common.DbTransaction trans = db.Connection.BeginTransaction())
                    {
                        try
                        {
                            foreach (var task in taskList)
                            {
                                db.Task.AddObject(task);
                            }
                            db.SaveChanges();

                            trans.Commit();

                            return true;
                        }
                        catch (Exception e)
                        {
                            trans.Rollback();
                            throw e;
                        }
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    db.Connection.Close();
                }
            }
        }

        public Task GetTask(string conStr)
        {
            try
            {
                using (ToolsDataContext db = new ToolsDataContext(conStr))
                {
                    // Returns the first task that passes ByIsScored(false), or null when none
                    // does. Count and First each send a separate query.
                    var task = db.Task.ByIsScored(false);
                    if (task.Count() > 0)
                    {
                        return task.First();
                    }
                    return null;
                }
            }
            catch (Exception e)
            {
                throw e.TranslateSQLiteException();
            }
        }

        /// <summary>
        /// 获取抽评记录
        /// </summary>
        /// <param name="iPageNo"></param>
        /// <param name="iPageCnt"></param>
        /// <param name="iTotalPageCount"></param>
        /// <returns></returns>
        public List<ScoreRecord> GetSpotTask(string conStr, decimal? dScore, out int iTotalPageCount, int iPageNo = 1, int iPageCnt = 15)
        {
            IQueryable<Log> listLog;
            using (ToolsDataContext db = new ToolsDataContext(conStr))
            {
                if (dScore != null)
                {
                    // When dScore is given, only logs with Score at or below it are kept, with the
                    // newest ScoreTime first. Skip and Take pick page iPageNo, counted from 1, of
                    // iPageCnt rows. For example, page 3 with 15 per page skips 30 rows and takes
                    // 15.
                    listLog = db.Log.Where(l => l.Score <= dScore).OrderByDescending(l => l.ScoreTime).Skip((iPageNo - 1) * iPageCnt).Take(iPageCnt);
                }
                else
                {
                    listLog = db.Log.OrderByDescending(l => l.ScoreTime).Skip((iPageNo - 1) * iPageCnt).Take(iPageCnt);
                }
                // The record count uses the same score filter as the page query, so the page total
                // matches what can be paged through.
                int iRecordCnt = dScore != null ? db.Log.Count(l => l.Score <= dScore) : db.Log.Count();
                // This is rounding-up division, and iPageCnt must be above zero. For 31 records at
                // 15 per page, (30)/15+1 = 3 pages. For 30 records, 29/15+1 = 2 pages. For 0
                // records, -1/15 truncates to 0, giving 1 page.
                iTotalPageCount = (iRecordCnt - 1) / iPageCnt + 1;

                // This inner join matches Log.TaskID to Task.Identification. A log with no
                // matching task is dropped, so a page can hold fewer than iPageCnt rows even
                // though the total above counted that log.
                var myData = listLog.Join(db.Task,
                                        x => x.TaskID,
                                        y => y.Identification,
                                        (x, y) => new ScoreRecord()
                                        {
                                            TaskID = x.TaskID,
                                            EncodeID = y.EncodeID,
                                            Score = x.Score,
                                            ScoreStr = x.ScoreStr,
                                            ProblemType = x.ProblemType,
                                            ScoreTime = x.ScoreTime,
                                        });
                // The list is built before ScoreStr is rewritten, because GetScoreStr is an
                // ordinary method that runs in memory on the loaded records, not in the database
                // query.
                var listScore = myData.ToList();
                foreach (var item in listScore)
                {
                    item.ScoreStr = GetScoreStr(item.ScoreStr, item.ProblemType);
                }
                return listScore;
            }
        }

        /// <summary>
        /// 根据题型显示分数
        /// </summary>
        /// <param name="strScore"></param>
        /// <param name="strProblem"></param>
        /// <returns></returns>
        private string GetScoreStr(string strScore, string strProblem)
        {
            // The stored score text is shown only when the record has no ProblemType. Any record
            // with a ProblemType shows "*" instead.
            if (string.IsNullOrEmpty(strProblem))
            {
                return strScore.ToString();
            }
            return "*";
        }

        /// <summary>
        /// 得到指定编号的任务
        /// </summary>
        /// <param name="strEncodeID"></param>
        /// <param name="conStr"></param>
        /// <returns></returns>
        public Task GetTask(string strEncodeID, string conStr)
        {
            try
            {
                using (ToolsDataContext db = new ToolsDataContext(conStr))
                {
                    // Returns the first task that ByEncodeID selects for strEncodeID, or null when
                    // there is none.
                    return db.Task.ByEncodeID(strEncodeID).FirstOrDefault();
                }
            }
            catch (Exception e)
            {
                throw e.TranslateSQLiteException();
            }
        }
    }
}
