// 替身 (stand-in): 考试服务器的 WCF 服务, 实现 BProxy 的全部服务契约, 在内存中的 ExamData 上工作。
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.ServiceModel;
using PRIRORA.School.Tools.BProxy.WCFProxy;

namespace PRIRORA.School.ExamServer
{
    // 错误信息随故障传给客户端 (Mono 只转发带 FaultContract 的 FaultException<T>, 其余报内部错误)
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single, IncludeExceptionDetailInFaults = true)]
    public class ExamService : IETSUsers, IExamProject, IExamInfo, IItem, IParam, ISubject, IReadPaper
    {
        private readonly ExamData data;
        private readonly string imageFolder;
        private readonly string imagePrefix;

        /// <param name="data">服务器数据</param>
        /// <param name="imageFolder">试卷图像目录 (局域网共享目录方式)</param>
        /// <param name="imagePrefix">试卷图像的 http 前缀 (互联网方式)</param>
        public ExamService(ExamData data, string imageFolder, string imagePrefix)
        {
            this.data = data;
            this.imageFolder = imageFolder;
            this.imagePrefix = imagePrefix;
        }

        #region IETSUsers
        public DEETSUsers UserLogon(string userName, string userPwd, string userIp)
        {
            User user = data.Users.FirstOrDefault(u => u.UserName == userName && u.Password == userPwd);
            if (user == null)
            {
                throw new FaultException("用户名或密码错误！");
            }
            return ToDE(user);
        }

        public DEETSUsers[] GetETSUserByRoleCategory(string userName, EnumRoleCategory roleCategory)
        {
            return data.Users.Where(u => u.UserName == userName && u.Role == roleCategory).Select(ToDE).ToArray();
        }

        private static DEETSUsers ToDE(User user)
        {
            return new DEETSUsers { UserName = user.UserName, RealName = user.RealName, RoleCategory = user.Role };
        }

        private bool MayMark(string userName, int epid)
        {
            return data.Users.Any(u => u.UserName == userName && u.Role == EnumRoleCategory.评卷员 && u.Projects.Contains(epid));
        }
        #endregion

        #region IExamProject / IExamInfo / ISubject
        public DEExamProject[] GetUserExamProjects(string userName)
        {
            return data.Projects.Where(p => MayMark(userName, p.Epid)).ToArray();
        }

        public string GetCreateOffLineDbScripts()
        {
            return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OffLineDb.sql"));
        }

        public DEExamInfo[] GetUserExams(int epid, string userName)
        {
            return data.Exams.Where(e => e.Epid == epid && MayMark(userName, epid))
                .Select(e => new DEExamInfo { ExamId = e.ExamId, Sid = e.Sid, ExamName = e.ExamName }).ToArray();
        }

        public DESubject GetSubject(int sid)
        {
            return data.Subjects.FirstOrDefault(s => s.Sid == sid);
        }
        #endregion

        #region IItem / IParam
        public DataTable GetDownloadableItems(int epid, int examId, string userName)
        {
            DataTable dt = NewTable("Items", "ItemID", typeof(decimal), "ItemCaption", typeof(string),
                "TotalCnt", typeof(int), "Resulted", typeof(int), "DownLoadable", typeof(int));
            if (MayMark(userName, epid))
            {
                foreach (Item item in data.Items.Where(i => i.ExamId == examId))
                {
                    var papers = data.Papers.Where(p => p.ItemID == item.ItemID).ToList();
                    dt.Rows.Add(item.ItemID, item.ItemCaption, papers.Count, papers.Count(p => p.Score != null),
                        papers.Count(p => p.Score == null && p.PackageID == null));
                }
            }
            return dt;
        }

        public DataSet GetTransParams(int epid, int examId, decimal itemId)
        {
            DataSet ds = new DataSet("TransParams");
            DataTable share = NewTable("SharePaths", "SharePath", typeof(string));
            share.Rows.Add(imageFolder);
            DataTable http = NewTable("HttpPrefixes", "HttpPrefix", typeof(string));
            http.Rows.Add(imagePrefix);
            ds.Tables.Add(share);
            ds.Tables.Add(http);
            return ds;
        }
        #endregion

        #region IReadPaper 下载
        public bool IsExistsUnfinishedTask(out string packageSN, out int packageID, int epid, int examId, decimal itemId, string userName)
        {
            Package package = Unfinished(epid, examId, itemId, userName).FirstOrDefault();
            packageSN = package == null ? string.Empty : package.PackageSN;
            packageID = package == null ? 0 : package.PackageID;
            return package != null;
        }

        public DataSet GetUnfinishedTask(int epid, int examId, decimal itemId, string userName, int packageID)
        {
            Package package = Unfinished(epid, examId, itemId, userName).FirstOrDefault(p => p.PackageID == packageID);
            if (package == null)
            {
                throw new FaultException("未找到未完成的离线任务包！");
            }
            return TaskDataSet(package);
        }

        public DataSet GetOffLineTask(int epid, int examId, decimal itemId, int taskCount, string userName)
        {
            if (!MayMark(userName, epid))
            {
                throw new FaultException("该用户没有评卷权限!");
            }
            var papers = data.Papers.Where(p => p.ItemID == itemId && p.Score == null && p.PackageID == null).Take(taskCount).ToList();
            if (papers.Count == 0)
            {
                throw new FaultException("没有可下载的评卷数据！");
            }
            int packageID = data.Packages.Count + 1;
            Package package = new Package
            {
                PackageID = packageID,
                PackageSN = string.Format("PSN{0:yyyyMMdd}{1:D4}", DateTime.Now, packageID),
                Epid = epid,
                ExamId = examId,
                ItemID = itemId,
                UserName = userName
            };
            data.Packages.Add(package);
            papers.ForEach(p => p.PackageID = packageID);
            return TaskDataSet(package);
        }

        public bool UpdateDownLoadStatus(int epid, int packageID, bool isValid, int status)
        {
            Package package = Find(epid, packageID);
            if (package == null)
            {
                return false;
            }
            package.IsValid = isValid;
            package.DownLoadStatus = status;
            return true;
        }

        public int GetUnUploadCount(int epid, int examId, decimal itemId, string userName)
        {
            return Unfinished(epid, examId, itemId, userName).Count();
        }

        private System.Collections.Generic.IEnumerable<Package> Unfinished(int epid, int examId, decimal itemId, string userName)
        {
            return data.Packages.Where(p => p.Epid == epid && p.ExamId == examId && p.ItemID == itemId && p.UserName == userName
                && p.IsValid && p.UpLoadStatus == 0 && p.DownLoadStatus != 0);
        }

        private Package Find(int epid, int packageID)
        {
            return data.Packages.FirstOrDefault(p => p.Epid == epid && p.PackageID == packageID);
        }

        /// <summary>
        /// 任务包数据集: 基本信息, 小题结构, 试卷
        /// </summary>
        private DataSet TaskDataSet(Package package)
        {
            Item item = data.Items.First(i => i.ItemID == package.ItemID);
            Exam exam = data.Exams.First(e => e.ExamId == item.ExamId);
            DESubject subject = GetSubject(exam.Sid);
            User user = data.Users.First(u => u.UserName == package.UserName);
            DataSet ds = new DataSet("OffLineTask");

            DataTable baseInfo = NewTable("BaseInfo", "PackageID", typeof(int), "Epid", typeof(int), "EPName", typeof(string),
                "ExamID", typeof(int), "Sid", typeof(int), "SubjectName", typeof(string), "ItemID", typeof(decimal),
                "ItemCaption", typeof(string), "FullScore", typeof(decimal), "UserName", typeof(string), "UserPWD", typeof(string),
                "TotalRead", typeof(int), "TimeUse", typeof(int), "PackageSN", typeof(string));
            baseInfo.Rows.Add(package.PackageID, package.Epid, data.Projects.First(p => p.Epid == package.Epid).EPName,
                exam.ExamId, exam.Sid, subject.SubjectName, item.ItemID, item.ItemCaption, item.FullScore,
                user.UserName, user.Password, 0, 0, package.PackageSN);

            DataTable subItems = NewTable("SubItem", "ItemID", typeof(decimal), "SubItemID", typeof(decimal), "SubItemCaption", typeof(string),
                "MinScore", typeof(decimal), "MaxScore", typeof(decimal), "ScoreType", typeof(string),
                "ScoreInterval", typeof(decimal), "FixScoreStr", typeof(string));
            foreach (var s in item.SubItems)
            {
                subItems.Rows.Add(item.ItemID, (decimal)s.Attribute("SubItemID"), (string)s.Attribute("Caption"), (decimal)s.Attribute("MinScore"),
                    (decimal)s.Attribute("MaxScore"), (string)s.Attribute("ScoreType"), (decimal)s.Attribute("ScoreInterval"), (string)s.Attribute("FixScoreStr"));
            }

            DataTable tasks = NewTable("Task", "TaskID", typeof(int), "EncodeID", typeof(string), "TaskSN", typeof(short), "ImgPath", typeof(string));
            foreach (Paper paper in data.Papers.Where(p => p.PackageID == package.PackageID && p.Score == null))
            {
                tasks.Rows.Add(paper.TaskID, paper.EncodeID, paper.TaskSN, paper.Image);
            }
            ds.Tables.Add(baseInfo);
            ds.Tables.Add(subItems);
            ds.Tables.Add(tasks);
            return ds;
        }
        #endregion

        #region IReadPaper 上传
        public bool UpLoadBaseInfo(int epid, int packageID, DataTable baseInfo)
        {
            return Keep(epid, packageID, p => p.BaseInfo = baseInfo);
        }

        public bool UpLoadItemLog(int epid, int packageID, DataTable log)
        {
            return Keep(epid, packageID, p => p.Log = log);
        }

        public bool UpLoadSubItemLog(int epid, int packageID, DataTable subLog)
        {
            return Keep(epid, packageID, p => p.SubLog = subLog);
        }

        private bool Keep(int epid, int packageID, Action<Package> keep)
        {
            Package package = Find(epid, packageID);
            if (package == null || !package.IsValid)
            {
                return false;
            }
            keep(package);
            return true;
        }

        /// <summary>
        /// 合并离线评卷结果: 评过的试卷记入分数, 未评的试卷放回; 任务包标记为已上传
        /// </summary>
        public bool ComineOffLineResult(int epid, int packageID)
        {
            Package package = Find(epid, packageID);
            if (package == null || !package.IsValid || package.BaseInfo == null || package.Log == null)
            {
                return false;
            }
            foreach (Paper paper in data.Papers.Where(p => p.PackageID == packageID))
            {
                DataRow log = package.Log.Rows.Cast<DataRow>().FirstOrDefault(r => Convert.ToInt32(r["TaskID"]) == paper.TaskID);
                if (log != null)
                {
                    paper.Score = Convert.ToDecimal(log["Score"]);
                }
                else
                {
                    paper.PackageID = null;
                }
            }
            package.IsValid = false;
            package.UpLoadStatus = 1;
            return true;
        }

        public DEOffLineTaskMgr GetOffLineTaskModel(int epid, int packageID)
        {
            Package package = Find(epid, packageID);
            return package == null ? null : new DEOffLineTaskMgr { IsValid = package.IsValid, UpLoadStatus = package.UpLoadStatus.ToString() };
        }
        #endregion

        private static DataTable NewTable(string name, params object[] columns)
        {
            DataTable dt = new DataTable(name);
            for (int i = 0; i < columns.Length; i += 2)
            {
                dt.Columns.Add((string)columns[i], (Type)columns[i + 1]);
            }
            return dt;
        }
    }
}
