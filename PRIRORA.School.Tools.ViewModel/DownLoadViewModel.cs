/*
 * Drives the offline-task download screen, where the user picks a project, then an exam, then an
 * item row. Each pick reloads the level below through iDownLoadTask, so setting MyProject cascades
 * through LoadExam and LoadItem, and a new MyExamInfo reloads the items again. CMDLoaded fills
 * FileSavePath from the client parameters. CMDDownLoadTask then runs a download on a thread-pool
 * thread: it gets the transfer type and prefix, either refetches an unfinished package or requests
 * a new one of DownLoadCnt tasks through iReadPaper, records the download status, and has
 * iDownLoadTask fetch the package files into FileSavePath. BtnEnabled and LoadingVisiable are
 * switched around that work, and CMDClosed drops the selection fields.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using PRIRORA.School.Tools.BLL;
using PRIRORA.School.Tools.IBLL;
using System;
using System.Collections.Generic;
using System.Linq;
using PRIRORA.School.Tools.BProxy.WCFProxy;
using PRIRORA.School.Tools.BLL.Enum;
using System.IO;
using PRIRORA.School.Tools.EntityFramework.Model;
using System.Windows;
using System.Threading;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using MessageBox = System.Windows.MessageBox;

namespace PRIRORA.School.Tools.ViewModel
{
    /// <summary>
    /// 下载任务模块的ViewModel类
    /// </summary>
    public class DownLoadViewModel : ViewModelBase
    {
        /// <summary>
        /// 无法连接到图像文件服务器的提示信息
        /// </summary>
        private const string exMsgConnectServerError = "无法连接到图像文件服务器，请检查网络设置！";

        /// <summary>
        /// 服务器参数设置有误的错误提示信息
        /// </summary>
        private const string exMsgParamError = "采集参数设置有误，请与管理员联系!";

        /// <summary>
        /// 是否重新下载未上传离线任务包的提示信息
        /// </summary>
        private const string msgIsDownloadExistTask = "您尚有未上传离线任务，是否重新下载该离线任务包？";

        /// <summary>
        /// 注意
        /// </summary>
        private const string titleNotice = "注意";

        /// <summary>
        /// 成功下载离线任务的提示信息
        /// </summary>
        private const string msgDownloadSuccess = "下载成功!";

        /// <summary>
        /// 已下载项目为空的提示信息
        /// </summary>
        private const string emptyEP = "无效项目科目，请联系管理员";

        /// <summary>
        /// 当前无可下载任务
        /// </summary>
        private const string noneItem = "当前无可下载任务";

        /// <summary>
        /// 请选择文件存放路径
        /// </summary>
        private const string selectPathMsg = "请选择文件存放路径";

        /// <summary>
        /// 请输入需要下载的任务数!
        /// </summary>
        private const string exMsgDownLoadCutError = "请输入需要下载的任务数!";

        /// <summary>
        /// 下载任务模块任务接口
        /// </summary>
        private ITask iTask;

        /// <summary>
        /// 下载任务模块参数获取接口
        /// </summary>
        private IDownLoadTask iDownLoadTask;

        /// <summary>
        /// 读评模块参数获取接口
        /// </summary>
        private IReadPapaer iReadPaper;

        /// <summary>
        /// 客户端参数设置功能的接口
        /// </summary>
        private IAppParam iAppParam;

        /// <summary>
        /// 打开文件浏览框命令
        /// </summary>
        private RelayCommand _CMDBrowse;

        /// <summary>
        /// 下载考试任务包命令
        /// </summary>
        private RelayCommand<DownLoadableItemModel> _CMDDownLoadTask;

        /// <summary>
        /// 加载命令
        /// </summary>
        private RelayCommand _CMDLoaded;

        /// <summary>
        /// 关闭命令
        /// </summary>
        private RelayCommand _CMDClosed;

        /// <summary>
        /// 界面初始化后显示的默认提示信息
        /// </summary>
        private string _NoneNote = "请选择需要下载的项目与科目";
        /// <summary>
        /// 提示信息
        /// </summary>
        public string NoneNote
        {
            get { return _NoneNote; }
            set
            {
                // The changing notification is raised before the value is stored and the changed
                // notification after, so bound views see the old value first and then the new one.
                RaisePropertyChanging(() => this.NoneNote);
                _NoneNote = value;
                RaisePropertyChanged(() => this.NoneNote);
            }
        }

        /// <summary>
        /// 默认显示Datagrid中的任务数提示信息
        /// </summary>
        private Visibility _IsHidden;
        /// <summary>
        /// 默认显示Datagrid中的任务数提示信息
        /// </summary>
        public Visibility IsHidden 
        {
            get { return _IsHidden; }
            set
            {
                _IsHidden = value;
                RaisePropertyChanged(() => this.IsHidden);
            }
        }

        /// <summary>
        /// 默认隐藏加载信息
        /// </summary>
        private Visibility _LoadingVisiable = Visibility.Collapsed;
        /// <summary>
        /// 默认隐藏加载信息
        /// </summary>
        public Visibility LoadingVisiable
        {
            get { return _LoadingVisiable; }
            set
            {
                _LoadingVisiable = value;
                RaisePropertyChanged(() => this.LoadingVisiable);
            }
        }

        /// <summary>
        /// 下载文件存放路径
        /// </summary>
        private string _FileSavePath;
        /// <summary>
        /// 下载文件存放路径
        /// </summary>
        public string FileSavePath
        {
            get { return _FileSavePath; }
            set
            {
                RaisePropertyChanging(() => this.FileSavePath);
                _FileSavePath = value;
                RaisePropertyChanged(() => this.FileSavePath);
            }
        }

        /// <summary>
        /// 已下载项目
        /// </summary>
        private List<DEExamProject> _MyProject;
        /// <summary>
        /// 已下载项目
        /// </summary>
        public List<DEExamProject> MyProject
        {
            get { return _MyProject; }
            set
            {
                // This is a reference comparison. Assigning the same list instance does nothing,
                // but any new list, even one with the same contents, reloads the exams and the
                // items.
                if (_MyProject == value) return;
                _MyProject = value;
                // The order matters. LoadExam rebuilds MyExamInfo, whose setter already calls
                // LoadItem, and then LoadItem runs once more against the current selection.
                LoadExam();
                LoadItem();
                RaisePropertyChanged(() => this.MyProject);
            }
        }

        /// <summary>
        /// 用户选择的在线项目
        /// </summary>
        private DEExamProject _MySelectedEP;
        /// <summary>
        /// 用户选择的在线项目
        /// </summary>
        public DEExamProject MySelectedEP
        {
            get { return _MySelectedEP; }
            set
            {
                // A new project reloads only the exam list here. The MyExamInfo assignment inside
                // LoadExam in turn reloads the items.
                if (_MySelectedEP == value) return;
                _MySelectedEP = value;
                LoadExam();
                RaisePropertyChanged(() => this.MySelectedEP);
            }
        }

        /// <summary>
        /// 用户选择的在线项目id
        /// </summary>
        public int SelectedEpId
        {
            // Reading this with no project selected throws a NullReferenceException. Item rows,
            // and with them the download command, only exist after LoadItem has seen a project and
            // an exam selected.
            get { return MySelectedEP.Epid; }
        }

        /// <summary>
        /// 在线考试科目
        /// </summary>
        private List<DEExamInfo> _MyExamInfo;
        /// <summary>
        /// 在线考试科目
        /// </summary>
        public List<DEExamInfo> MyExamInfo
        {
            get { return _MyExamInfo; }
            set
            {
                if (_MyExamInfo == value) return;
                _MyExamInfo = value;
                // A new exam list reloads the items, and LoadItem finds no items unless an exam is
                // still selected.
                LoadItem();
                RaisePropertyChanged(() => this.MyExamInfo);
            }
        }

        /// <summary>
        /// 用户选择的考试科目
        /// </summary>
        private DEExamInfo _MySelectedExam;
        /// <summary>
        /// 用户选择的考试科目
        /// </summary>
        public DEExamInfo MySelectedExam
        {
            get { return _MySelectedExam; }
            set
            {
                if (_MySelectedExam == value) return;
                _MySelectedExam = value;
                // Changing the exam reloads only the item rows, using the current project and this
                // exam.
                LoadItem();
                RaisePropertyChanged(() => this.MySelectedExam);
            }
        }

        /// <summary>
        /// 用户选择的考试科目ID
        /// </summary>
        public int SelectedExamId
        {
            // Like SelectedEpId, this needs MySelectedExam to be set, or it throws a
            // NullReferenceException.
            get { return MySelectedExam.ExamId; }
        }

        /// <summary>
        /// 附带未下载统计的题目
        /// </summary>
        private List<DownLoadableItemModelEX> _MyItem;
        /// <summary>
        /// 附带未下载统计的题目
        /// </summary>
        public List<DownLoadableItemModelEX> MyItem
        {
            get { return _MyItem; }
            set
            {
                // The list is replaced as a whole rather than edited, so a view refresh needs a
                // new reference.
                if (_MyItem == value) return;
                RaisePropertyChanging(() => this.MyItem);
                _MyItem = value;
                RaisePropertyChanged(() => this.MyItem);
            }
        }

        /// <summary>
        /// 按钮可用
        /// </summary>
        private bool _BtnEnabled = true;
        /// <summary>
        /// 按钮可用
        /// </summary>
        public bool BtnEnabled
        {
            get { return _BtnEnabled; }
            set
            {
                _BtnEnabled = value;
                RaisePropertyChanged(() => this.BtnEnabled);
            }
        }

        /// <summary>
        /// 打开文件浏览框
        /// </summary>
        public RelayCommand CMDBrowse
        {
            get
            {
                // A new RelayCommand is built on every read of this property, and the stored field
                // is overwritten each time.
                _CMDBrowse = new RelayCommand(() => { SelectFileSavePath(); });
                return _CMDBrowse;
            }
        }

        /// <summary>
        /// 下载考试任务包
        /// </summary>
        public RelayCommand<DownLoadableItemModel> CMDDownLoadTask
        {
            get
            {
                Action<DownLoadableItemModel> execute = (item) =>
                {
                    // This check comes first, so a count of 0 shows the prompt and nothing is
                    // queued.
                    if (item.DownLoadCnt < 1)
                    {
                        MessageBox.Show(exMsgDownLoadCutError);
                        return;
                    }
                    // With no path set yet, the folder dialog opens. Cancelling it, which makes
                    // SelectFileSavePath return false, abandons the download before any server
                    // call.
                    if (string.IsNullOrEmpty(FileSavePath))
                    {
                        if (!SelectFileSavePath())
                        {
                            return;
                        }
                    }
                    // Everything below runs on a thread-pool thread. Its locals are filled by the
                    // service callbacks and read by later steps, so the steps must stay in this
                    // order.
                    ThreadPool.QueueUserWorkItem(new WaitCallback((obj) =>
                        {
                            DataSet dsTmpData = null;//临时保存，作为线程间传参
                            string strPackageSN = string.Empty;//本次下载包SN号
                            string strPrefix = string.Empty;//下载包前缀
                            // The user name scopes every package lookup and status update below.
                            string strUserName = StaticsResource.CurrentUser.UserName;
                            bool isExistTask = false;
                            int iPackageID = 0;
                            int itranType = 0;

                            // This disables the buttons and shows the loading indicator. The
                            // finally block undoes it on every exit, including errors and the
                            // early return when the user declines a re-download.
                            ChangeDownLoadStatus(true);
                            try
                            {
                                //获取传输类型，ftp或http
                                iDownLoadTask.GetTransType(SelectedEpId, SelectedExamId, item.ItemID, out strPrefix, (int type, Exception ex) =>
                                {
                                    // The callback checks the transfer type together with the
                                    // prefix filled through strPrefix. A DownLoadError type or an
                                    // empty prefix becomes an exception carrying the matching user
                                    // message; otherwise the type is kept in itranType for
                                    // DownLoadTask.
                                    if (type == (int)EnumDownLoadTransType.DownLoadError)
                                    {
                                        throw new Exception(exMsgConnectServerError);
                                    }
                                    else if (string.IsNullOrEmpty(strPrefix))
                                    {
                                        throw new Exception(exMsgParamError);
                                    }
                                    itranType = type;
                                });

                                //检测是否存在未完成的离线任务包
                                iReadPaper.IsExistsUnfinishedTask(out strPackageSN, out iPackageID
                                    , SelectedEpId, SelectedExamId, item.ItemID, strUserName, (isExists, ex) =>
                                    {
                                        // An error from the check is rethrown so that the outer
                                        // catch shows its message. Otherwise isExistTask records
                                        // whether this user still has an unfinished package for
                                        // the item, whose serial and id come back through the out
                                        // arguments.
                                        if (ex != null)
                                            throw ex;

                                        isExistTask = isExists;
                                    });

                                // Once a package id is known, any failure from here to the status
                                // update marks that package as DownloadError before the error is
                                // passed on.
                                try
                                {
                                    if (isExistTask)
                                    {
                                        // Yes refetches the unfinished package by its id. No
                                        // leaves the work item, and the outer finally block
                                        // re-enables the buttons.
                                        var smbrs = MessageBox.Show(msgIsDownloadExistTask, titleNotice, MessageBoxButton.YesNo);
                                        if (smbrs == MessageBoxResult.Yes)//重新下载离线任务
                                        {
                                            //获取未上传任务并下载图片
                                            iReadPaper.GetUnfinishedTask(SelectedEpId, SelectedExamId, item.ItemID, strUserName, iPackageID, (dsTask, ex2) =>
                                            {
                                                if (ex2 != null)
                                                    throw ex2;

                                                // The existing package's data becomes dsTmpData.
                                                // iPackageID and strPackageSN keep the values
                                                // returned by IsExistsUnfinishedTask.
                                                dsTmpData = dsTask;
                                            });
                                        }
                                        else//放弃重新下载
                                        {
                                            return;
                                        }
                                    }
                                    else//全新下载
                                    {
                                        //获取新的离线任务包
                                        iReadPaper.GetOffLineTask(SelectedEpId, SelectedExamId, item.ItemID, item.DownLoadCnt,
                                            strUserName, (dsTask, ex2) =>
                                            {
                                                if (ex2 != null)
                                                    throw ex2;

                                                dsTmpData = dsTask;
                                                // The package id is read from column 0 and the
                                                // serial from the PackageSN column of the first row
                                                // of the first table. For example, a first row
                                                // starting with 57 gives iPackageID 57, which the
                                                // status updates and DownLoadTask then use.
                                                iPackageID = (int)dsTmpData.Tables[0].Rows[0][0];
                                                strPackageSN = dsTmpData.Tables[0].Rows[0]["PackageSN"].ToString();
                                            });
                                    }

                                    //更新下载状态为已经下载到本地
                                    iReadPaper.UpdateDownLoadStatus(SelectedEpId, iPackageID, true, (int)EnumRPDownLoadStatus.Downloaded,
                                        (res, ex3) => { if (ex3 != null) throw ex3; });
                                }
                                catch (Exception ex)
                                {
                                    //更新下载状态为下载时发生异常 (已取得任务包时; 更新失败时仍报告原错误)
                                    if (iPackageID != 0)
                                        iReadPaper.UpdateDownLoadStatus(SelectedEpId, iPackageID, true, (int)EnumRPDownLoadStatus.DownloadError,
                                            (res, ex1) => { });
                                    // The DownloadError update is skipped while iPackageID is
                                    // still 0, for example when GetOffLineTask failed before
                                    // returning a package. Its callback ignores its own error, so
                                    // the original exception reaches the outer catch and the file
                                    // download below is skipped.
                                    throw ex;
                                }

                                //批量下载本次任务包中的图片文件，并回调返回
                                iDownLoadTask.DownLoadTask(dsTmpData, itranType, iPackageID.ToString(), strPackageSN, strPrefix, FileSavePath,
                                    MySelectedExam.Sid.Value, (res, ex) =>
                                    {
                                        // An error from the file transfer goes to the outer catch.
                                        // On success the message is shown and LoadItem reloads the
                                        // rows, so DownLoadable and UnUploadCount reflect the new
                                        // package.
                                        if (ex != null)
                                        {
                                            throw ex;
                                        }
                                        if (res)
                                        {
                                            MessageBox.Show(msgDownloadSuccess);
                                            LoadItem();
                                        }
                                    });

                                // This is reached once DownLoadTask returns without an exception,
                                // and it opens Windows Explorer at the save folder.
                                Process.Start("explorer.exe", FileSavePath);
                            }
                            catch (Exception ex)
                            {
                                // Every failure above ends here as a message box showing the
                                // exception's text.
                                MessageBox.Show(ex.Message);
                            }
                            finally
                            {
                                ChangeDownLoadStatus(false);
                            }
                        }));
                };

                // The command is enabled only when the item still has tasks and the requested
                // count does not exceed them. DownLoadable 5 with DownLoadCnt 6 is disabled, and
                // DownLoadable 0 is always disabled. A count of 0 passes here and is rejected by
                // execute instead.
                Func<DownLoadableItemModel, bool> canExecute = (item) =>
                {
                    if (item.DownLoadable < 1 || item.DownLoadCnt > item.DownLoadable)
                    {
                        return false;
                    }
                    return true;
                };

                // Like CMDBrowse, a new command instance is built on every read.
                _CMDDownLoadTask = new RelayCommand<DownLoadableItemModel>(execute, canExecute);
                return _CMDDownLoadTask;
            }
        }

        /// <summary>
        /// 加载下载任务事件
        /// </summary>
        public RelayCommand CMDLoaded
        {
            get
            {
                // The command is created on first read and cached in the field.
                return _CMDLoaded ?? (_CMDLoaded = new RelayCommand(() =>
                {
                    iAppParam.GetAppParam((model, error) =>
                    {
                        if (error != null)
                        {
                            MessageBox.Show(error.Message);
                            return;
                        }
                        // A null TaskPath falls back to a DownloadTask folder under the
                        // application base directory. The folder is created when absent, so the
                        // download and the Explorer call have a target.
                        FileSavePath = model.TaskPath == null ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DownloadTask") : model.TaskPath;
                        if (!Directory.Exists(FileSavePath))
                        {
                            Directory.CreateDirectory(FileSavePath);
                        }
                    });
                }));
            }
        }

        /// <summary>
        /// 关闭模块时清空内存
        /// </summary>
        public RelayCommand CMDClosed
        {
            get
            {
                // This writes the backing fields directly, so no change notifications fire and the
                // setters' LoadExam and LoadItem reload chain is not triggered.
                _CMDClosed = new RelayCommand(() =>
                {
                    _MyExamInfo = null;
                    _MyItem = null;
                    _FileSavePath = null;
                    _MySelectedEP = null;
                    _MySelectedExam = null;
                });
                return _CMDClosed;
            }
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_iTask">考试科目任务</param>
        /// <param name="_iDownLoadTask">下载任务类</param>
        /// <param name="_iReadPaper">读评模块参数</param>
        /// <param name="_iAppParam">客户端参数类</param>
        public DownLoadViewModel(ITask _iTask, IDownLoadTask _iDownLoadTask, IReadPapaer _iReadPaper, IAppParam _iAppParam)
        {
            iAppParam = _iAppParam;
            iTask = _iTask;
            iDownLoadTask = _iDownLoadTask;
            iReadPaper = _iReadPaper;

            // LoadProject's MyProject assignment already reloads exams and items. With nothing
            // selected, these two calls only clear or create empty lists.
            LoadProject();
            LoadExam();
            LoadItem();
        }
        #region method

        /// <summary>
        /// 加载下载项目信息
        /// </summary>
        private void LoadProject()
        {
            // Assigning a new empty list runs the MyProject setter, which cascades through
            // LoadExam and LoadItem before the service result replaces it.
            if (MyProject == null)
            {
                MyProject = new List<DEExamProject>();
            }
            else
            {
                MyProject.Clear();
            }

            // The service result is a new list, so the setter's cascade runs again for it.
            MyProject = iDownLoadTask.GetProjects(StaticsResource.CurrentUser.UserName);
        }

        /// <summary>
        /// 加载考试科目信息
        /// </summary>
        private void LoadExam()
        {
            if (MyExamInfo == null)
            {
                MyExamInfo = new List<DEExamInfo>();
            }
            else
            {
                MyExamInfo.Clear();
            }
            // With no project selected, the exam list stays empty.
            if (MySelectedEP == null)
            {
                return;
            }
            // The exam list is fetched per project and user, and assigning it reloads the items.
            MyExamInfo = iDownLoadTask.GetExamInfo(MySelectedEP.Epid, StaticsResource.CurrentUser.UserName);
        }

        /// <summary>
        /// 加载工序信息(任务信息)
        /// </summary>
        private void LoadItem()
        {
            if (MyItem == null)
            {
                MyItem = new List<DownLoadableItemModelEX>();
            }
            else
            {
                MyItem.Clear();
            }

            // Items need both a project and an exam. Otherwise MyItem stays empty and the note
            // keeps its last state.
            if (MySelectedEP == null || MySelectedExam == null)
            {
                return;
            }

            DataTable dt = iDownLoadTask.GetItem(MySelectedEP.Epid, MySelectedExam.ExamId, StaticsResource.CurrentUser.UserName);

            List<DownLoadableItemModelEX> res = new List<DownLoadableItemModelEX>();
            // An empty result shows the note with noneItem as its text; otherwise the note is
            // hidden.
            if (dt.Rows.Count <= 0)
            {
                IsHidden = Visibility.Visible;
                NoneNote = noneItem;
            }
            else
            {
                IsHidden = Visibility.Collapsed;
            }
            foreach (DataRow item in dt.Rows)
            {
                // Each row's columns are cast to exact types, ItemID to decimal and the counts to
                // int, so columns of other types throw InvalidCastException. DownLoadCnt starts at
                // 0, so the user must enter a count, and UnUploadCount costs one iReadPaper call
                // per row.
                res.Add(new DownLoadableItemModelEX
                {
                    ItemID = (decimal)item["ItemID"],
                    ItemCaption = item["ItemCaption"].ToString(),
                    TotalCnt = (int)item["TotalCnt"],
                    Resulted = (int)item["Resulted"],
                    DownLoadable = (int)item["DownLoadable"],
                    DownLoadCnt = 0,
                    UnUploadCount = iReadPaper.GetUnUploadCount(MySelectedEP.Epid, MySelectedExam.ExamId, (decimal)item["ItemID"],StaticsResource.CurrentUser.UserName)
                });
            }
            // A new list reference, so the setter's equality check lets the bound views refresh.
            MyItem = res;
        }

        /// <summary>
        /// 改变下载状态
        /// </summary>
        private void ChangeDownLoadStatus(bool isDownLoad)
        {
            // True marks the start of a download and false its end. The download command calls it
            // in that order around its work.
            if (isDownLoad)
            {
                BtnEnabled = false;
                LoadingVisiable = Visibility.Visible;
            }
            else
            {
                BtnEnabled = true;
                LoadingVisiable = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 浏览文件
        /// </summary>
        private bool SelectFileSavePath()
        {
            // Opens the Windows Forms folder dialog. Only OK stores the chosen folder in
            // FileSavePath and returns true, so callers treat false as a cancel.
            FolderBrowserDialog m_Path = new FolderBrowserDialog();
            m_Path.Description = selectPathMsg;
            if (m_Path.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string szFolderPath = m_Path.SelectedPath;
                FileSavePath = szFolderPath;
                return true;
            }
            return false;
        } 
        #endregion
    }
}
