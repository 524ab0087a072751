/*
 * Data contracts exchanged with the marking server: marking projects, exams, subjects, system
 * users, the logged-in user and the state of an offline task package. Only members marked
 * DataMember are serialized. With no Name given, they match the server's contract by property and
 * class name, so renaming either makes that value silently arrive as its default.
 */
using System;
using System.Runtime.Serialization;

namespace PRIRORA.School.Tools.BProxy.WCFProxy
{
    /// <summary>
    /// 评卷项目
    /// </summary>
    [DataContract]
    public class DEExamProject
    {
        [DataMember]
        public int Epid { get; set; }

        [DataMember]
        public string EPName { get; set; }
    }

    /// <summary>
    /// 考试定义
    /// </summary>
    [DataContract]
    public class DEExamInfo
    {
        [DataMember]
        public int ExamId { get; set; }

        /// <summary>
        /// Nullable, so an exam can come without a subject id; check HasValue before passing it to
        /// a call that takes an int, such as GetSubject.
        /// </summary>
        [DataMember]
        public int? Sid { get; set; }

        [DataMember]
        public string ExamName { get; set; }
    }

    /// <summary>
    /// 科目
    /// </summary>
    [DataContract]
    public class DESubject
    {
        [DataMember]
        public int Sid { get; set; }

        [DataMember]
        public string SubjectName { get; set; }

        /// <summary>
        /// 科目简称
        /// </summary>
        [DataMember]
        public string SubjectAlias { get; set; }
    }

    /// <summary>
    /// 系统用户
    /// </summary>
    [DataContract]
    public class DEETSUsers
    {
        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string RealName { get; set; }

        [DataMember]
        public EnumRoleCategory RoleCategory { get; set; }
    }

    /// <summary>
    /// 当前登录用户
    /// </summary>
    [DataContract]
    public class DEUserBase
    {
        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string LoginIp { get; set; }

        [DataMember]
        public DateTime LoginTime { get; set; }
    }

    /// <summary>
    /// 离线任务包状态
    /// </summary>
    [DataContract]
    public class DEOffLineTaskMgr
    {
        /// <summary>
        /// 任务包是否有效 (已上传或已召回的包无效)
        /// </summary>
        [DataMember]
        public bool IsValid { get; set; }

        /// <summary>
        /// 上传状态, EnumUploadStatus 的数值
        /// </summary>
        [DataMember]
        public string UpLoadStatus { get; set; }
    }

    /// <summary>
    /// 用户角色
    /// </summary>
    [DataContract]
    public enum EnumRoleCategory
    {
        /// <summary>
        /// Without a Value, each EnumMember goes on the wire as its identifier, so these names must
        /// stay exactly as the server declares them.
        /// </summary>
        [EnumMember]
        管理员 = 0,
        [EnumMember]
        评卷员 = 1
    }
}
