/*
 * Gathers offline scoring packages (.sch SQLite files) into a list, shows the upload state of each
 * one, and sends pending packages to the server through IReadPapaer. Init runs from the loaded
 * command: it reads the app parameters and passes the ten most recently written .sch files in the
 * task folder to LoadFileInfoToList. The select-file command passes the files the user picks to
 * the same method. The upload command walks FileList on a thread-pool thread, sending base info,
 * item logs and sub-item logs, then asks the server to combine results and updates the local
 * package status. Removing an entry goes through the messenger to the handler registered in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using PRIRORA.School.Tools.IBLL;
using PRIRORA.School.Tools.EntityFramework;
using PRIRORA.School.Tools.EntityFramework.Model;
using Microsoft.Win32;
using PRIRORA.School.Tools.BLL;
using System.Data;
using System.Threading;
using System.IO;
using PRIRORA.School.Tools.BLL.Enum;
using GalaSoft.MvvmLight.Messaging;
using PRIRORA.School.Tools.Resources.Utility;

namespace PRIRORA.School.Tools.ViewModel
{
    
    public class UpLoadViewModel : ViewModelBase
    {
        /// <summary>
        /// These are the status texts. The upload loop checks item.Status against them by string
        /// equality, so LoadFileInfoToList and CMDUpLoad must use these same constants.
        /// </summary>
        const string uploaded = "已上传";
        const string unUpload = "未上传";
        const string takebacked="已回收";
        const string exceptionTask = "上传出错";
        IUpLoadTask iUpLoadTask;
        IReadPapaer iReadPaper;
        IAppParam iAppParam;
        List<UpLoadDBFileInfoModel> _fileList = new List<UpLoadDBFileInfoModel>();
        //文件列表数据
        public List<UpLoadDBFileInfoModel> FileList
        {
            get { return _fileList; }
            // Callers build a new list and assign it here rather than changing the current list in
            // place, so that the change notification fires and the bound view refreshes.
            set
            {
                RaisePropertyChanging("FileList");
                _fileList = value;
                RaisePropertyChanged("FileList");
            }
        }

        /// <summary>
        /// This field also works as a busy flag. It is Visible while an upload runs, and every
        /// CanExecute predicate below returns false in that state.
        /// </summary>
        Visibility _LoadingVisiable = Visibility.Collapsed;
        public Visibility LoadingVisiable
        {
            get { return _LoadingVisiable; }
            set
            {
                _LoadingVisiable = value;
                RaisePropertyChanged("LoadingVisiable");
            }

        }

        /// <summary>
        /// 选择文件命令
        /// </summary>
        private RelayCommand _cmdSelectUpLoadFile;
        public RelayCommand CMDSelectUpLoadFile
        {
            get
            {
                return _cmdSelectUpLoadFile
                    ?? (_cmdSelectUpLoadFile = new RelayCommand(() =>
                    {
                        OpenFileDialog openFileDialog = new OpenFileDialog();
                        openFileDialog.DefaultExt = "sch";
                        openFileDialog.Filter = "离线评卷数据包 (*.sch)|*.sch";
                        openFileDialog.Multiselect = true;
                        // ShowDialog returns false when the user cancels, so nothing is loaded.
                        if (openFileDialog.ShowDialog().Value)
                        {
                            string[] fileNames = openFileDialog.FileNames;
                            // The chosen files are added after the current entries. A file that is
                            // already listed gets a second entry.
                            LoadFileInfoToList(fileNames);
                        }
                    },
                    () => LoadingVisiable != Visibility.Visible));
            }
        }

        /// <summary>
        /// 上传命令
        /// </summary>
        private RelayCommand _cmdUpLoad;
        public RelayCommand CMDUpLoad
        {
            get
            {
                return _cmdUpLoad
                    ?? (_cmdUpLoad = new RelayCommand(() =>
                    {
                        // The upload loop runs on a pool thread, and each package waits one second
                        // before its work starts.
                        ThreadPool.QueueUserWorkItem(o =>
                        {
                            // Making the flag Visible disables the commands until it is set back
                            // to Collapsed at the end of this work item.
                            LoadingVisiable = Visibility.Visible;
                            foreach (var item in FileList)
                            {
                                string conStr = ConnectionStrHelper.CreateSqliteConStrByFullPath(item.FilePath);
                                // Only entries marked unUpload are sent. Entries already uploaded,
                                // taken back or failed are skipped, so a failed entry is not
                                // retried here.
                                if (item.Status.Equals(unUpload))
                                {
                                    try
                                    {
                                        // This intermediate text matches none of the constants.
                                        // Any exception raised from here on replaces it with
                                        // exceptionTask.
                                        item.Status = "上传中";
                                        Thread.Sleep(1000);
                                        BaseInfo baseInfo = new BLBaseInfo().GetBaseInfo(conStr);
                                        DataTable dtBaseInfo = ConvertModel<BaseInfo>.ConvertToDataTable(baseInfo);
                                        // Base info goes first and the logs follow. Each false
                                        // result throws, which skips every later step and marks
                                        // the entry as failed.
                                        if (iReadPaper.UpLoadBaseInfo(baseInfo.Epid, baseInfo.PackageID, dtBaseInfo) == false)
                                            throw new Exception("上传基础信息（BaseInfo） 失败！");
                                        DataTable dtlog = new BLLog().GetAllLog(conStr);
                                        // A null log table means the package was never scored. It
                                        // is reported as an error, and the message says an exam
                                        // administrator can take the offline task back on the
                                        // management side.
                                        if (dtlog != null)
                                        {
                                            if (iReadPaper.UpLoadItemLog(baseInfo.Epid, baseInfo.PackageID, dtlog) == false)
                                                throw new Exception("上传题目日志（Log） 失败！");
                                        }
                                        else
                                        {
                                            throw new Exception(string.Format("{0}{1}{2}", "题目:", baseInfo.ItemID.ToString(), "\r\n没有评卷，无法上传！\r\n \r\n 可由考试管理员，在管理端进行离线任务回收。"));
                                        }
                                        DataTable dtSublog = new BLSubLog().GetAllSubLog(conStr);
                                        // Sub-item logs are optional. A null table skips this
                                        // upload without failing the package.
                                        if (dtSublog != null && iReadPaper.UpLoadSubItemLog(baseInfo.Epid, baseInfo.PackageID, dtSublog) == false)
                                            throw new Exception("上传小题日志（SubLog） 失败！");
                                        // The server combines the offline results only after every
                                        // upload above has succeeded.
                                        if (iReadPaper.ComineOffLineResult(baseInfo.Epid, baseInfo.PackageID) == false)
                                            throw new Exception("离线评卷数据写入 失败！");
                                        // The local package status is updated last, so a package
                                        // changes status locally only after the server has
                                        // combined its data.
                                        if (new BLBaseInfo().UpDataBaseInfoStatus(0, conStr) == false)
                                            throw new Exception("本地数据包状态修改 失败！");
                                        item.Status = uploaded;
                                    }
                                    catch (Exception error)
                                    {
                                        item.Status = exceptionTask;
                                        MessageBox.Show(error.Message);
                                    }
                                }
                                // This runs for both new uploads and entries that were already
                                // loaded as uploaded. In each case ClearData is called on the
                                // package file.
                                if (item.Status.Equals(uploaded))
                                {
                                    new BLBaseInfo().ClearData(item.FilePath);
                                }
                            }
                            // Only entries that are not uploaded are kept. For example, three
                            // files where two succeed leave one entry, which is either failed or
                            // taken back.
                            FileList = (from a in FileList where a.Status != uploaded select a).ToList();

                            LoadingVisiable = Visibility.Collapsed;
                        });
                    },
                    () => LoadingVisiable != Visibility.Visible && FileList.Count > 0));
            }
        }
        /// <summary>
        /// 清空命令
        /// </summary>
        private RelayCommand _cmdDelFull;
        public RelayCommand CMDDelFull
        {
            get
            {
                return _cmdDelFull
                    ?? (_cmdDelFull = new RelayCommand(() =>
                    {
                        // The list is emptied without touching any file on disk.
                        FileList = new List<UpLoadDBFileInfoModel>();
                    },
                    () => LoadingVisiable != Visibility.Visible && FileList.Count > 0));
            }
        }

        /// <summary>
        /// 删除命令
        /// </summary>
        private RelayCommand<UpLoadDBFileInfoModel> _cmdDel;
        public RelayCommand<UpLoadDBFileInfoModel> CMDDel
        {
            get
            {
                return _cmdDel
                    ?? (_cmdDel = new RelayCommand<UpLoadDBFileInfoModel>(o =>
                    {

                        // The entry is not removed here. The message goes to the handler
                        // registered in the constructor, which rebuilds FileList without it.
                        MessengerInstance.Send<GenericMessage<UpLoadDBFileInfoModel>>(new GenericMessage<UpLoadDBFileInfoModel>(o), EnumMessages.GM_DelUpLoadFilePath);
                    },
                    o => LoadingVisiable != Visibility.Visible));
            }
        }

        private RelayCommand _CMDLoaded;
        /// <summary>
        /// 载入时加载数据
        /// </summary>
        public RelayCommand CMDLoaded
        {
            get
            {
                return _CMDLoaded
                    ?? (_CMDLoaded = new RelayCommand(() =>
                    {
                        Init();
                    }));
            }
        }
        private RelayCommand _CMDClosed;
        /// <summary>
        /// 窗体关闭时命令
        /// </summary>
        public RelayCommand CMDClosed
        {
            get
            {
                return _CMDClosed
                    ?? (_CMDClosed = new RelayCommand(() =>
                    {
                        // The list is emptied on close, so the next load, which calls Init, starts
                        // from only the folder scan.
                        FileList = new List<UpLoadDBFileInfoModel>();
                    }));
            }
        }
        /// <summary>
        /// 载入文件数据
        /// </summary>
        /// <param name="fileNameList"></param>
        private void LoadFileInfoToList(string[] fileNameList)
        {
            try
            {
                // The current entries are copied so that new models are added to a separate list
                // and assigning it raises the change notification.
                List<UpLoadDBFileInfoModel> list = (from a in FileList select a).ToList();

                foreach (var f in fileNameList)
                {
                    // The static connection string is set to each file in turn, so after the loop
                    // it points at the last file in the array.
                    StaticsResource.CurrentConStr = ConnectionStrHelper.CreateSqliteConStrByFullPath(f);
                    BaseInfo baseInfo = new BLBaseInfo().GetBaseInfo(StaticsResource.CurrentConStr);
                    EnumUploadStatus status = new BLReadPaper().GetUploadStatus(baseInfo);
                    // This counts tasks whose scored flag is false, and the count is shown as
                    // NoReadTaskNum.
                    int noReadNum = new BLTask().GetTaskIsScoredCount(false, StaticsResource.CurrentConStr);
                    UpLoadDBFileInfoModel model = new UpLoadDBFileInfoModel()
                    {
                        FileName = Path.GetFileName(f),
                        FilePath = f,
                        PackageSN = baseInfo.PackageSN,
                        EPName = baseInfo.EPName,
                        SubjectName = baseInfo.SubjectName,
                        ItemID = baseInfo.ItemID,
                        ItemCaption = baseInfo.ItemCaption,
                        TotalRead = baseInfo.TotalRead,
                        NoReadTaskNum = noReadNum.ToString()
                    };
                    // A status other than these four leaves Status at the model's default value.
                    if (status.Equals(EnumUploadStatus.TakeBacked))
                    {
                        model.Status = takebacked;
                    }
                    else if (status.Equals(EnumUploadStatus.UnUpload))
                    {
                        model.Status = unUpload;
                    }
                    else if (status.Equals(EnumUploadStatus.Uploaded))
                    {
                        model.Status = uploaded;
                    }
                    else if (status.Equals(EnumUploadStatus.ExceptionTask))
                    {
                        model.Status = exceptionTask;
                    }
                    // FileList is assigned only after the loop ends. If any file throws, the whole
                    // batch is discarded and the exception is passed to the caller.
                    list.Add(model);
                }
                FileList = list;
            }
            catch (Exception error)
            {
                throw error;
            }
        }



        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            try
            {
                // The result arrives through a callback. On error a message is shown and no files
                // are loaded.
                iAppParam.GetAppParam((model, error) =>
                   {
                       if (error != null)
                       {
                           MessageBox.Show(error.Message);
                           return;
                       }
                       // If TaskPath is null, the DownloadTask folder under the application base
                       // directory is used instead.
                       string path = model.TaskPath == null ? System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DownloadTask") : model.TaskPath;
                       if (Directory.Exists(path))
                       {
                           var fileList = Directory.GetFiles(path, "*.sch").AsEnumerable();
                           // Files are sorted newest first by last write time and limited to ten.
                           // For example, fifteen .sch files yield the ten most recent.
                           fileList = (from f in fileList
                                       orderby new FileInfo(f).LastWriteTime descending
                                       select f).Take(10);
                           LoadFileInfoToList(fileList.ToArray());
                       }
                   });
            }
            catch (Exception error)
            {
                // Any exception raised by the GetAppParam call itself is shown in a message box
                // instead of being thrown.
                MessageBox.Show(error.Message);
            }
        }


        public UpLoadViewModel(IUpLoadTask _iUpLoadTask, IReadPapaer _iReadPaper,IAppParam _iAppParam)
        {
            iAppParam = _iAppParam;
            iUpLoadTask = _iUpLoadTask;
            iReadPaper = _iReadPaper;
            // This handles the delete message sent by CMDDel. Remove drops the first entry equal
            // to the content. If nothing matches, an unchanged copy is still assigned and a change
            // is raised.
            MessengerInstance.Register<GenericMessage<UpLoadDBFileInfoModel>>(this, EnumMessages.GM_DelUpLoadFilePath, o =>
            {
                List<UpLoadDBFileInfoModel> tmp = (from a in FileList select a).ToList();
                tmp.Remove(o.Content);
                FileList = tmp;
            });
        }
    }
}
