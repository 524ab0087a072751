/*
 * Stores scoring logs and their per-item sub-scores in the local database through
 * ToolsDataContext, with one context per call. The plain CRUD methods follow the same pattern as
 * the BaseInfo ones. SubmitScore is the scoring path: inside one transaction it replaces a task's
 * SubLog rows from the encoded score string, inserts or updates the Log, marks the task as scored
 * on first submission, and adds to the totals on the BaseInfo row.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using PRIRORA.School.Tools.EntityFramework;
using PRIRORA.School.Tools.IBLL;
using PRIRORA.School.Tools.Resources.Utility;
using System.Windows;

namespace PRIRORA.School.Tools.BLL
{
    public class BLLog : ILog
    {
        public IQueryable<Log> GetLogList(string conStr) 
        {
            using (ToolsDataContext Data = new ToolsDataContext(conStr))
            {
                // Returns only logs with TaskID > 0, materialized before the context is disposed.
                return Data.Log.Where(o => o.TaskID > 0).ToList().AsQueryable();
            }
        }

        public DataTable GetAllLog(string conStr) 
        {
            using (ToolsDataContext Data = new ToolsDataContext(conStr))
            {
                // The DataTable is filled from Data.Log inside the using block, while the context
                // is still open.
                DataTable dt = PRIRORA.School.Tools.Resources.Utility.ConvertModel<Log>.ConvertToDataTable(Data.Log);
                return dt;
            }
        }

        public int AddLog(Log log, string conStr)
        {
            if (log == null)
            {
                throw new Exception("arg is null");
            }
            try
            {
                using (ToolsDataContext Data = new ToolsDataContext(conStr))
                {
                    Data.Log.AddObject(log);
                    Data.SaveChanges();
                    return log.TaskID;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool UpDataLog(Log log, string conStr)
        {
            if (log == null)
            {
                throw new Exception("arg is null");
            }
            try
            {
                using (ToolsDataContext Data = new ToolsDataContext(conStr))
                {
                    // Loads the tracked copy by key so ApplyCurrentValues has a target; throws if
                    // no log has that key.
                    Data.GetObjectByKey(Data.CreateEntityKey("Log", log));
                    Data.Log.ApplyCurrentValues(log);
                    if (Data.SaveChanges() != 0)
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool DeleteLog(Log log, string conStr)
        {
            if (log == null)
            {
                throw new Exception("arg is null");
            }
            try
            {
                using (ToolsDataContext Data = new ToolsDataContext(conStr))
                {
                    // Looks up the log via ByTaskID with log.TaskID; if none is found there is
                    // nothing to delete and the method returns false.
                    Log Var = Data.Log.ByTaskID(log.TaskID).FirstOrDefault();
                    if (Var != null)
                    {
                        Data.Log.DeleteObject(Var);
                    }
                    if (Data.SaveChanges() != 0)
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool SubmitScore(Log log,int iTimeUse,bool isRescore, string conStr) 
        {
            ToolsDataContext Data = new ToolsDataContext(conStr);

            DbTransaction DbTran = null;
            try 
            {
                // The connection is opened explicitly so the transaction begun on it also covers
                // the SaveChanges call below; the finally block closes the connection and disposes
                // the context.
                Data.Connection.Open();
                using (DbTran = Data.Connection.BeginTransaction())
                {
                    try
                    {
                        Task task = Data.Task.ByIdentification(log.TaskID).FirstOrDefault();
                        // Unlike the reads in BLBaseInfo, this takes the first BaseInfo row with
                        // no PackageID filter.
                        BaseInfo baseInfo = Data.BaseInfo.FirstOrDefault();
                        IQueryable<SubLog> lists = Data.SubLog.ByTaskID(log.TaskID).OrderBy(s => s.SubItemID);
                        // Existing sub-scores for the task are removed in every case, so a
                        // submission with a ProblemType leaves the task with no SubLog rows.
                        foreach (SubLog item in lists) 
                        {
                           Data.SubLog.DeleteObject(item);
                        }
                        if (string.IsNullOrEmpty(log.ProblemType))
                        {
                            // ScoreStr holds entries separated by '|', each written as
                            // 'itemId~score'; for example, '1~2.5|3~4|' yields SubLogs (1, 2.5)
                            // and (3, 4), and the empty piece after the last '|' is skipped.
                            // Convert.ToDecimal parses using the current culture.
                            string [] strLongs=log.ScoreStr.Split('|');
                            foreach (string str in strLongs) 
                            {
                                if (!string.IsNullOrEmpty(str))
                                {
                                    string[] strItems = str.Split('~');
                                    SubLog subLog = new SubLog();
                                    subLog.TaskID = log.TaskID;
                                    subLog.SubItemID = Convert.ToDecimal(strItems[0]);
                                    subLog.SubScore = Convert.ToDecimal(strItems[1]);
                                    Data.SubLog.AddObject(subLog);
                                }
                            }
                        }

                        // On a first submission the log is inserted, the task is flagged as scored
                        // and TotalRead goes up by one; a rescore changes neither the task nor
                        // TotalRead.
                        if (!isRescore)
                        {
                            Data.Log.AddObject(log);
                            task.IsScored = true;
                            Data.Task.ApplyCurrentValues(task);
                            baseInfo.TotalRead += 1;
                        }
                        else
                        {
                            // A rescore expects a stored log for the task; if there is none, First
                            // throws and the transaction is rolled back.
                            Log newLog = Data.Log.ByTaskID(log.TaskID).First();
                            newLog.TaskID = log.TaskID;
                            newLog.Score = log.Score;
                            newLog.ScoreStr = log.ScoreStr;
                            newLog.ScoreTime = log.ScoreTime;
                            newLog.ProblemType=log.ProblemType;
                            newLog.TypicalType=log.TypicalType;
                            Data.Log.ApplyCurrentValues(newLog);
                        }

                        // The time spent is added on both first scoring and rescoring.
                        baseInfo.TimeUse += iTimeUse;
                        Data.BaseInfo.ApplyCurrentValues(baseInfo);
                        Data.SaveChanges();

                        DbTran.Commit();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // Any failure, including a missing task or BaseInfo row, undoes every
                        // delete, insert and update above before the exception is rethrown.
                        DbTran.Rollback();
                        throw ex;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Data.Connection.Close();
                Data.Dispose();
            }
        }

        public Log GetReadLog(int iTaskID, string conStr) 
        {
            using (ToolsDataContext Data = new ToolsDataContext(conStr))
            {
                // Returns null when no log exists for iTaskID.
                Log log=Data.Log.ByTaskID(iTaskID).FirstOrDefault();
                return log;
            }
        }
    }
}
