// 替身 (stand-in): 考试服务器的数据。由 SeedData.xml 载入, 运行时状态只在内存中。
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using PRIRORA.School.Tools.BProxy.WCFProxy;

namespace PRIRORA.School.ExamServer
{
    #region 数据类
    public class User
    {
        public string UserName;
        public string Password;
        public string RealName;
        public EnumRoleCategory Role;
        public int[] Projects;
    }

    public class Exam
    {
        public int ExamId;
        public int Epid;
        public int Sid;
        public string ExamName;
    }

    public class Item
    {
        public decimal ItemID;
        public int ExamId;
        public string ItemCaption;
        public decimal FullScore;
        public List<XElement> SubItems;
    }

    public class Paper
    {
        public int TaskID;
        public decimal ItemID;
        public string EncodeID;
        public short TaskSN;
        public string Image;
        /// <summary>
        /// 所在离线任务包, 未分配为 null
        /// </summary>
        public int? PackageID;
        /// <summary>
        /// 已合并的评分, 未评为 null
        /// </summary>
        public decimal? Score;
    }

    public class Package
    {
        public int PackageID;
        public string PackageSN;
        public int Epid;
        public int ExamId;
        public decimal ItemID;
        public string UserName;
        public bool IsValid = true;
        /// <summary>
        /// 0 未下载, 1 已下载, -1 下载失败
        /// </summary>
        public int DownLoadStatus;
        /// <summary>
        /// EnumUploadStatus: 0 未上传, 1 已上传
        /// </summary>
        public int UpLoadStatus;
        public DataTable BaseInfo;
        public DataTable Log;
        public DataTable SubLog;
    }
    #endregion

    /// <summary>
    /// 服务器数据
    /// </summary>
    public class ExamData
    {
        public readonly List<User> Users;
        public readonly List<DEExamProject> Projects;
        public readonly List<DESubject> Subjects;
        public readonly List<Exam> Exams;
        public readonly List<Item> Items;
        public readonly List<Paper> Papers;
        public readonly List<Package> Packages = new List<Package>();

        public ExamData(string seedFile)
        {
            XElement root = XElement.Load(seedFile);
            Users = root.Elements("User").Select(e => new User
            {
                UserName = (string)e.Attribute("UserName"),
                Password = (string)e.Attribute("Password"),
                RealName = (string)e.Attribute("RealName"),
                Role = (EnumRoleCategory)Enum.Parse(typeof(EnumRoleCategory), (string)e.Attribute("Role")),
                Projects = ((string)e.Attribute("Projects")).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray()
            }).ToList();
            Projects = root.Elements("Project").Select(e => new DEExamProject { Epid = (int)e.Attribute("Epid"), EPName = (string)e.Attribute("EPName") }).ToList();
            Subjects = root.Elements("Subject").Select(e => new DESubject
            {
                Sid = (int)e.Attribute("Sid"),
                SubjectName = (string)e.Attribute("SubjectName"),
                SubjectAlias = (string)e.Attribute("SubjectAlias")
            }).ToList();
            Exams = root.Elements("Exam").Select(e => new Exam
            {
                ExamId = (int)e.Attribute("ExamId"),
                Epid = (int)e.Attribute("Epid"),
                Sid = (int)e.Attribute("Sid"),
                ExamName = (string)e.Attribute("ExamName")
            }).ToList();
            Items = root.Elements("Item").Select(e => new Item
            {
                ItemID = (decimal)e.Attribute("ItemID"),
                ExamId = (int)e.Attribute("ExamId"),
                ItemCaption = (string)e.Attribute("ItemCaption"),
                FullScore = (decimal)e.Attribute("FullScore"),
                SubItems = e.Elements("SubItem").ToList()
            }).ToList();
            Papers = root.Elements("Paper").Select(e => new Paper
            {
                TaskID = (int)e.Attribute("TaskID"),
                ItemID = (decimal)e.Attribute("ItemID"),
                EncodeID = (string)e.Attribute("EncodeID"),
                TaskSN = short.Parse((string)e.Attribute("TaskSN"), CultureInfo.InvariantCulture),
                Image = (string)e.Attribute("Image")
            }).ToList();
        }
    }
}
