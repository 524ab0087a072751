/*
 * Builds an offline scoring package: it looks up projects, exams and items through remote service
 * clients, chooses a transfer route, and writes the tasks into a new local SQLite file. Each
 * lookup method opens its own proxy client, makes one call and closes the client in finally, even
 * when the call throws. GetTransType is meant to run before DownLoadTask, because it supplies the
 * transfer type and the path or URL prefix that DownLoadTask reads images from. DownLoadTask
 * expects three tables: table 0 holds base info, table 1 holds the sub-item structure and table 2
 * has one row per task. It creates the file and schema, saves the tasks with their image bytes,
 * then saves the base info and sub-items through BLTask, and reports the result through the
 * callback.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows;
using PRIRORA.School.Tools.BProxy;
using PRIRORA.School.Tools.BProxy.WCFProxy;
using PRIRORA.School.Tools.BLL.Enum;
using PRIRORA.School.Tools.EntityFramework;
using PRIRORA.School.Tools.IBLL;
using PRIRORA.School.Tools.Resources.Utility;

namespace PRIRORA.School.Tools.BLL
{
    /// <summary>
    ///  业务层操作评卷任务下载
    /// </summary>
    public class BLLDownLoadTask : IDownLoadTask
    {
        #region 私有方法   

        /// <summary>
        /// 生成本地数据文件
        /// </summary>
        /// <param name="dbFileCode">数据包标识字典</param>
        /// <param name="fileSavePath">文件存储地址</param>
        /// <param name="strSubjectAlias">科目简称</param>
        /// <param name="taskCount">任务数</param>
        /// <param name="taskPSN">装箱单</param>
        /// <param name="strScripts">ddl</param>
        private string CreateUserDataFile(string dbFileCode, string fileSavePath, string strSubjectAlias, string taskCount, string taskPSN, string strScripts)
        {
            string str = string.Empty;
            try
            {
                //存储文件名规则:时间yyyyMMddHHmmss_科目简称_数量_包标识
                string strFileFullPath = Path.Combine(fileSavePath, string.Format("{0}_{1}_{2}_{3}.sch", DateTime.Now.ToString("yyyyMMddHHmmss"), strSubjectAlias, taskCount, dbFileCode));

                // CreateFile makes an empty SQLite file. Its name is the current time to the
                // second, then the subject alias, task count and package id; for example, alias
                // "MATH", count "25" and package "7" give "<yyyyMMddHHmmss>_MATH_25_7.sch".
                System.Data.SQLite.SQLiteConnection.CreateFile(strFileFullPath);
                //在本地创建包含数据的数据库文件
                CreateTables(strFileFullPath, strScripts);
                // The full path is returned so that DownLoadTask can build the connection string
                // for saving tasks into this same file.
                str = strFileFullPath;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return str;
        }

        /// <summary>
        /// 执行数据库脚本
        /// </summary>
        /// <param name="strDataSrc">数据库文件全名称</param>
        private void CreateTables(string strDataSrc, string strScripts)
        {
            string str = string.Empty;
            ToolsDataContext entities = null;
            try
            {
                // The helper turns the file path into a SQLite connection string for the entity
                // context.
                str = ConnectionStrHelper.CreateSqliteConStrByFullPath(strDataSrc);
                entities = new ToolsDataContext(str);
                // The connection is opened by hand so that a transaction can be started on it and
                // the whole DDL script runs as one unit.
                entities.Connection.Open();
                using (var transaction = entities.Connection.BeginTransaction())
                {
                    try
                    {
                        // The script text, which DownLoadTask gets from the service, is sent to
                        // the store as it is, with no parameters.
                        entities.ExecuteStoreCommand(strScripts, null);
                        entities.SaveChanges();
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        // Rolling back keeps a partly built schema from being committed. The
                        // exception then goes up through CreateUserDataFile, and the empty file
                        // made by CreateFile stays on disk.
                        transaction.Rollback();
                        throw ex;
                    }
                    finally
                    {
                        // The connection closes on both success and failure, before the
                        // transaction is disposed.
                        entities.Connection.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                str = null;
                entities = null;
            }
        }
        #endregion

        #region IDownLoadTask
        /// <summary>
        /// 加载评卷类型
        /// </summary>
        public List<DEExamProject> GetProjects(string strLoginUser)
        {
            // A new client is made for each call, and closing it in finally frees it even when the
            // service call throws.
            ExamProjectClient proxyClient = BProxy.BProxy.ExamProject();
            try
            {
                // The service result is copied into a List for the caller.
                return proxyClient.GetUserExamProjects(strLoginUser).ToList<DEExamProject>();
            }
            finally
            {
                proxyClient.CloseConnection();
            }
        }

        /// <summary>
        /// 加载评卷考试定义
        /// </summary>
        public List<DEExamInfo> GetExamInfo(int iEPID, string strLoginUser)
        {
            ExamInfoClient proxyClient = BProxy.BProxy.ExamInfo();
            try
            {
                // Only the exams of project iEPID that are visible to strLoginUser are returned.
                return proxyClient.GetUserExams(iEPID, strLoginUser).ToList<DEExamInfo>();
            }
            finally
            {
                proxyClient.CloseConnection();
            }
        }

        /// <summary>
        /// 加载下载题目数据
        /// </summary>
        public DataTable GetItem(int iEPID, int iExamID, string strLoginUser)
        {
            ItemClient proxyClient = BProxy.BProxy.Item();
            try
            {
                // The DataTable from the service is passed on unchanged. Its rows are the items
                // the user can download for the given project and exam.
                return proxyClient.GetDownloadableItems(iEPID, iExamID, strLoginUser);
            }
            finally
            {
                proxyClient.CloseConnection();
            }
        }

        /// <summary>
        /// 获取下载传输类型
        /// </summary>
        public void GetTransType(int iEPID, int iExamID, decimal dItemID, out string strPrefix, Action<int, Exception> callback)
        {
            // The out parameter must be assigned before any path. The Test helpers overwrite it by
            // ref with the prefix of the route that succeeds.
            strPrefix = string.Empty;
            ParamClient proxyClient = BProxy.BProxy.Param();
            DataSet dsConfigs = null;
            try
            {
                dsConfigs = proxyClient.GetTransParams(iEPID, iExamID, dItemID);
                // HTTP settings in table 1 are tested first. The local network settings in table 0
                // are tested only when HTTP fails, so if both routes are reachable, Http is
                // reported.
                if (CommonHelper.TestHttpNet(dsConfigs.Tables[1], ref strPrefix))
                {
                    callback((int)EnumDownLoadTransType.Http, null);
                }
                //验证局域网是否可达
                else if (CommonHelper.TestLocalNet(dsConfigs.Tables[0], ref strPrefix))
                {
                    callback((int)EnumDownLoadTransType.LocalNet, null);
                }
                else
                {
                    // When neither route is reachable, DownLoadError is reported with a null
                    // exception. The catch below reports the same type but passes the exception.
                    callback((int)EnumDownLoadTransType.DownLoadError, null);
                }
            }
            catch (Exception ex)
            {
                // Service errors and a missing config table are reported through the callback
                // rather than thrown to the caller.
                callback((int)EnumDownLoadTransType.DownLoadError, ex);
            }
            finally
            {
                proxyClient.Close();
                dsConfigs = null;
            }
        }
        /// <summary>
        /// 下载数据
        /// </summary>
        /// <param name="dsData">下载数据集</param>
        /// <param name="iTransType">传输类型 1 局域网 2 外网</param>
        /// <param name="iPackageID">包标识</param>
        /// <param name="strPackageSN">装箱单号</param>
        /// <param name="strPrefix">url前缀</param>
        /// <param name="fileSavePath">文件存储地址</param>
        /// <param name="intSid">科目标识</param>
        /// <param name="callback">回调方法</param>
        public void DownLoadTask(DataSet dsData, int iTransType, string iPackageID, string strPackageSN, string strPrefix, string fileSavePath,int intSid, Action<bool, Exception> callback)
        {
            // Table 2 holds one row per task, and its row count becomes the count in the file
            // name. An empty table ends the method before any service call is made or any file is
            // created.
            int iTaskCount = dsData.Tables[2].Rows.Count;
            if (iTaskCount == 0)
            {
                callback(false, new Exception("没有可下载的评卷数据！"));
                return;
            }

            string strScripts = string.Empty;
            ExamProjectClient proxyClient = BProxy.BProxy.ExamProject();
            
                try
                {
                    // The schema script is fetched before the file exists, so a failure here
                    // leaves nothing on disk.
                    strScripts = proxyClient.GetCreateOffLineDbScripts();
                }
                catch (Exception ex)
                {
                    callback(false, ex);
                    return;
                }
                finally
                {
                    proxyClient.CloseConnection();
                }

            string strDataSrc = string.Empty;//文件存储地址
            
            SubjectClient subProxy = BProxy.BProxy.Subject();
            DESubject subject = null;
            try
            {
                // The subject is needed only for its alias, which goes into the file name.
                subject = subProxy.GetSubject(intSid);
            }
            catch (Exception ex)
            {
                callback(false, ex);
                return;
            }
            finally
            {
                subProxy.CloseConnection();
            }

            // This call is outside any try, so an error while creating the file or running the
            // script goes up to the caller instead of the callback.
            strDataSrc= CreateUserDataFile(iPackageID.ToString(), fileSavePath, subject.SubjectAlias, iTaskCount.ToString(), strPackageSN, strScripts);

            string strTgConnString = ConnectionStrHelper.CreateSqliteConStrByFullPath(strDataSrc);

            BaseInfo info = null;

            // Tables 0 and 1 are checked only after the file is created, so an early return here
            // leaves a file that has a schema but no data.
            if (dsData.Tables[0].Rows.Count == 0)
            {
                callback(false, new Exception("未能找到可评卷题目数据!"));
                return;
            }
            else
            {
                // Each row replaces info, so only the last row of table 0 is passed to
                // SaveBaseInfo.
                foreach (DataRow item in dsData.Tables[0].Rows)
                {
                    info = new BaseInfo();
                    info.PackageID = (int)item["PackageID"];
                    info.Epid = (int)item["Epid"];
                    info.EPName = item["EPName"].ToString();
                    info.ExamID = (int)item["ExamID"];
                    info.Sid = (int)item["Sid"];
                    info.SubjectName =item["SubjectName"].ToString();
                    info.ItemID = (decimal)item["ItemID"];
                    info.ItemCaption = item["ItemCaption"].ToString();
                    info.FullScore = (decimal)item["FullScore"];
                    info.UserName = item["UserName"].ToString();
                    info.UserPWD = item["UserPWD"].ToString();
                    info.TotalRead = (int)item["TotalRead"];
                    info.TimeUse = (int)item["TimeUse"];
                    info.PackageSN = item["PackageSN"].ToString();
                    info.Status = 1;//任务是否上传
                }
            }
            List<SubItem> subItem = new List<SubItem>();
            if (dsData.Tables[1].Rows.Count == 0)
            {
                callback(false, new Exception("未能找到题目结构数据!"));
                return;
            }
            else
            {
                SubItem tmpSubItem = new SubItem();
                foreach (DataRow dr in dsData.Tables[1].Rows)
                {
                    tmpSubItem = new SubItem();
                    tmpSubItem.ItemID = (decimal)dr["ItemID"];
                    // The SubItemID column maps to Identification, and ItemID ties each sub-item
                    // to its item.
                    tmpSubItem.Identification = (decimal)dr["SubItemID"];
                    tmpSubItem.Caption = dr["SubItemCaption"].ToString();
                    tmpSubItem.MinScore = (decimal)dr["MinScore"];
                    tmpSubItem.MaxScore = (decimal)dr["MaxScore"];
                    tmpSubItem.ScoreType = dr["ScoreType"].ToString();
                    tmpSubItem.ScoreInterval = (decimal)dr["ScoreInterval"];
                    tmpSubItem.FixScoreStr = dr["FixScoreStr"].ToString();
                    subItem.Add(tmpSubItem);
                }
            }

            List<Task> reTaskList = new List<EntityFramework.Task>();
            Task aTask = new Task();
            // The value is the one GetTransType passed to its callback. Any value other than
            // LocalNet or Http, DownLoadError included, goes to default.
            switch (iTransType)
            {
                //局域网
                case (int)EnumDownLoadTransType.LocalNet:
                    try
                    {
                        foreach (DataRow item in dsData.Tables[2].Rows)
                        {
                            aTask = new Task();
                            aTask.Identification = (int)item["TaskID"];
                            aTask.EncodeID = item["EncodeID"].ToString();
                            aTask.IsScored = false;
                            aTask.Sn =(short)item["TaskSN"];
                            // The image path is joined to the share prefix, and the whole file is
                            // read into memory. A file longer than Int32.MaxValue makes
                            // Convert.ToInt32 throw OverflowException.
                            FileInfo fileInfo = new FileInfo(Path.Combine(strPrefix, item["ImgPath"].ToString()));
                            byte[] bt = new byte[fileInfo.Length];
                            using (FileStream fs = fileInfo.OpenRead())
                            {
                                fs.Read(bt, 0, Convert.ToInt32(fileInfo.Length));
                            }
                            aTask.ImgPath = bt;
                            reTaskList.Add(aTask);
                            fileInfo = null;
                            bt = null;
                            aTask = null;
                            
                        }
                        // On the local network every task is held in memory and saved in one batch
                        // after the loop.
                        if (reTaskList.Count > 0)
                        {
                            new BLTask().SaveTaskInfo(reTaskList, strTgConnString);
                            reTaskList.Clear();
                        }
                    }
                    catch (Exception ex)
                    {
                        callback(false, ex);
                        return;
                    }
                    break;
                //互联网
                case (int)EnumDownLoadTransType.Http:
                    try
                    {
                        foreach (DataRow item in dsData.Tables[2].Rows)
                        {
                            aTask = new Task();
                            aTask.Identification =(int)item["TaskID"];
                            aTask.EncodeID = item["EncodeID"].ToString();
                            aTask.IsScored = false;
                            aTask.Sn =(short)item["TaskSN"];
                           
                            byte[] bt;
                            using (WebClient wc = new WebClient())
                            {
                                // Backslashes in ImgPath become forward slashes, and the result is
                                // appended to the prefix with no separator added, so "a\b\1.jpg"
                                // becomes prefix + "a/b/1.jpg". A new WebClient is made for each
                                // image.
                                bt = wc.DownloadData(strPrefix + item["ImgPath"].ToString().Replace("\\", "/"));
                            }
                            aTask.ImgPath = bt;
                            reTaskList.Add(aTask);

                            // Tasks are saved in batches of 1000 to limit memory. For example,
                            // 2500 tasks are saved as 1000, then 1000, then the remaining 500
                            // after the loop.
                            if (reTaskList.Count >= 1000)
                            {
                                new BLTask().SaveTaskInfo(reTaskList, strTgConnString);
                                reTaskList.Clear();
                            }
                            bt = null;
                            aTask = null;
                            
                        }
                        if (reTaskList.Count > 0)
                        {
                            new BLTask().SaveTaskInfo(reTaskList, strTgConnString);
                            reTaskList.Clear();
                        }

                    }
                    catch (Exception ex)
                    {
                        // Batches saved before the failure stay in the file, but the base info is
                        // never written.
                        callback(false, ex);
                        return;
                    }

                    break;
                default:
                    // This case covers DownLoadError and any unknown transfer type.
                    callback(false, new Exception("网络无法连通，请与管理员联系."));
                    return;
            }
            try
            {
                // Base info and sub-items are written only after every task is saved, and the
                // success callback runs only if this last save succeeds.
                new BLTask().SaveBaseInfo(info, subItem, strTgConnString);
                callback(true, null);
            }
            catch (Exception ex)
            {
                callback(false, ex);
            }
        }

        #endregion
    }
}
