/*
 * WCF client proxies for the marking server: users, marking projects, exams, items, transfer
 * parameters, subjects and offline read-paper tasks. Each service pairs a ServiceContract
 * interface with a ClientBase<T> class that implements the same interface and hands every call
 * unchanged to base.Channel. No caching, retry, validation or error handling happens here; faults
 * and timeouts reach the caller as exceptions. Each client takes its Binding and EndpointAddress
 * from the caller and owns one channel, which must be closed when done, or aborted after a fault.
 * The read-paper operations address an offline package by epid and packageID and exchange marking
 * data as DataTable and DataSet values.
 */
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace PRIRORA.School.Tools.BProxy.WCFProxy
{
    #region ETSUsers
    /// <summary>
    /// Neither Name nor Namespace is set, so the contract is matched by interface name and the
    /// default namespace; both must equal the server's.
    /// </summary>
    [ServiceContract]
    public interface IETSUsers
    {
        [OperationContract]
        DEETSUsers UserLogon(string userName, string userPwd, string userIp);

        [OperationContract]
        DEETSUsers[] GetETSUserByRoleCategory(string userName, EnumRoleCategory roleCategory);
    }

    public partial class ETSUsersClient : ClientBase<IETSUsers>, IETSUsers
    {
        /// <summary>
        /// Binding and address come only from the caller; no endpoint configuration section is read
        /// for this client.
        /// </summary>
        public ETSUsersClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public DEETSUsers UserLogon(string userName, string userPwd, string userIp)
        {
            // The first call through Channel opens the client. If a call faults, the client enters
            // the Faulted state and every later call fails, so it must be aborted and a new client
            // built.
            return base.Channel.UserLogon(userName, userPwd, userIp);
        }

        public DEETSUsers[] GetETSUserByRoleCategory(string userName, EnumRoleCategory roleCategory)
        {
            return base.Channel.GetETSUserByRoleCategory(userName, roleCategory);
        }
    }
    #endregion

    #region ExamProject
    [ServiceContract]
    public interface IExamProject
    {
        [OperationContract]
        DEExamProject[] GetUserExamProjects(string userName);

        [OperationContract]
        string GetCreateOffLineDbScripts();
    }

    public partial class ExamProjectClient : ClientBase<IExamProject>, IExamProject
    {
        public ExamProjectClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public DEExamProject[] GetUserExamProjects(string userName)
        {
            return base.Channel.GetUserExamProjects(userName);
        }

        public string GetCreateOffLineDbScripts()
        {
            return base.Channel.GetCreateOffLineDbScripts();
        }
    }
    #endregion

    #region ExamInfo
    [ServiceContract]
    public interface IExamInfo
    {
        [OperationContract]
        DEExamInfo[] GetUserExams(int epid, string userName);
    }

    public partial class ExamInfoClient : ClientBase<IExamInfo>, IExamInfo
    {
        public ExamInfoClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public DEExamInfo[] GetUserExams(int epid, string userName)
        {
            return base.Channel.GetUserExams(epid, userName);
        }
    }
    #endregion

    #region Item
    [ServiceContract]
    public interface IItem
    {
        /// <summary>
        /// The DataTable travels with its schema, so its column names and types are whatever the
        /// server filled in.
        /// </summary>
        [OperationContract]
        DataTable GetDownloadableItems(int epid, int examId, string userName);
    }

    public partial class ItemClient : ClientBase<IItem>, IItem
    {
        public ItemClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public DataTable GetDownloadableItems(int epid, int examId, string userName)
        {
            return base.Channel.GetDownloadableItems(epid, examId, userName);
        }
    }
    #endregion

    #region Param
    [ServiceContract]
    public interface IParam
    {
        /// <summary>
        /// Item ids are decimal in this and every read-paper operation that takes one.
        /// </summary>
        [OperationContract]
        DataSet GetTransParams(int epid, int examId, decimal itemId);
    }

    public partial class ParamClient : ClientBase<IParam>, IParam
    {
        public ParamClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public DataSet GetTransParams(int epid, int examId, decimal itemId)
        {
            return base.Channel.GetTransParams(epid, examId, itemId);
        }
    }
    #endregion

    #region Subject
    [ServiceContract]
    public interface ISubject
    {
        [OperationContract]
        DESubject GetSubject(int sid);
    }

    public partial class SubjectClient : ClientBase<ISubject>, ISubject
    {
        public SubjectClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public DESubject GetSubject(int sid)
        {
            return base.Channel.GetSubject(sid);
        }
    }
    #endregion

    #region ReadPaper
    [ServiceContract]
    public interface IReadPaper
    {
        [OperationContract]
        bool IsExistsUnfinishedTask(out string packageSN, out int packageID, int epid, int examId, decimal itemId, string userName);

        [OperationContract]
        DataSet GetUnfinishedTask(int epid, int examId, decimal itemId, string userName, int packageID);

        [OperationContract]
        DataSet GetOffLineTask(int epid, int examId, decimal itemId, int taskCount, string userName);

        [OperationContract]
        bool UpdateDownLoadStatus(int epid, int packageID, bool isValid, int status);

        /// <summary>
        /// DataTable arguments are serialized with their schema and need a non-empty TableName.
        /// ConvertModel's tables meet that rule, but it returns null for an empty list, and a
        /// caller that passes its result straight through would send null here.
        /// </summary>
        [OperationContract]
        bool UpLoadBaseInfo(int epid, int packageID, DataTable baseInfo);

        [OperationContract]
        bool UpLoadItemLog(int epid, int packageID, DataTable log);

        [OperationContract]
        bool UpLoadSubItemLog(int epid, int packageID, DataTable subLog);

        /// <summary>
        /// The method name forms the operation's action, so it must stay spelled exactly as the
        /// server declares it.
        /// </summary>
        [OperationContract]
        bool ComineOffLineResult(int epid, int packageID);

        [OperationContract]
        DEOffLineTaskMgr GetOffLineTaskModel(int epid, int packageID);

        [OperationContract]
        int GetUnUploadCount(int epid, int examId, decimal itemId, string userName);
    }

    public partial class ReadPaperClient : ClientBase<IReadPaper>, IReadPaper
    {
        public ReadPaperClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// The out arguments are forwarded as they are; WCF assigns them when the reply is read,
        /// before the bool is returned.
        /// </summary>
        public bool IsExistsUnfinishedTask(out string packageSN, out int packageID, int epid, int examId, decimal itemId, string userName)
        {
            return base.Channel.IsExistsUnfinishedTask(out packageSN, out packageID, epid, examId, itemId, userName);
        }

        public DataSet GetUnfinishedTask(int epid, int examId, decimal itemId, string userName, int packageID)
        {
            return base.Channel.GetUnfinishedTask(epid, examId, itemId, userName, packageID);
        }

        public DataSet GetOffLineTask(int epid, int examId, decimal itemId, int taskCount, string userName)
        {
            return base.Channel.GetOffLineTask(epid, examId, itemId, taskCount, userName);
        }

        public bool UpdateDownLoadStatus(int epid, int packageID, bool isValid, int status)
        {
            return base.Channel.UpdateDownLoadStatus(epid, packageID, isValid, status);
        }

        public bool UpLoadBaseInfo(int epid, int packageID, DataTable baseInfo)
        {
            return base.Channel.UpLoadBaseInfo(epid, packageID, baseInfo);
        }

        public bool UpLoadItemLog(int epid, int packageID, DataTable log)
        {
            return base.Channel.UpLoadItemLog(epid, packageID, log);
        }

        public bool UpLoadSubItemLog(int epid, int packageID, DataTable subLog)
        {
            return base.Channel.UpLoadSubItemLog(epid, packageID, subLog);
        }

        public bool ComineOffLineResult(int epid, int packageID)
        {
            return base.Channel.ComineOffLineResult(epid, packageID);
        }

        public DEOffLineTaskMgr GetOffLineTaskModel(int epid, int packageID)
        {
            return base.Channel.GetOffLineTaskModel(epid, packageID);
        }

        public int GetUnUploadCount(int epid, int examId, decimal itemId, string userName)
        {
            return base.Channel.GetUnUploadCount(epid, examId, itemId, userName);
        }
    }
    #endregion
}
