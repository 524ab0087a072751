/*
 * Picks an offline scoring package (.sch SQLite file) and shows its summary before scoring starts.
 * The file comes either from the newest package in the task folder when the view loads (CMDLoaded
 * → Init) or from a file dialog (CMDSelectDBFile). Both paths go through LoadFileInfo.
 * LoadFileInfo points the shared StaticsResource.CurrentConStr at the file, reads its base info
 * and unscored-task count, and fills the bound properties. CMDRead then either broadcasts a close
 * message or refuses a package marked as uploaded. Clear resets the bound state.
 */
namespace PRIRORA.School.Tools.ViewModel
{
    using GalaSoft.MvvmLight;
    using GalaSoft.MvvmLight.Command;
    using GalaSoft.MvvmLight.Messaging;
    using Microsoft.Win32;
    using PRIRORA.School.Tools.BLL;
    using PRIRORA.School.Tools.IBLL;
    using PRIRORA.School.Tools.Resources.Utility;
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows;
    using System.IO;
    using PRIRORA.School.Tools.EntityFramework;
    using System.Data.Common;
    using PRIRORA.School.Tools.EntityFramework.Model;

    /// <summary>
    /// 选择离线数据库界面，数据绑定ViewModel层
    /// </summary>
    public class SelectDBFileViewModel : ViewModelBase
    {
        /// <summary>
        /// The three services are injected once and used by Init and LoadFileInfo; none of them is
        /// checked for null.
        /// </summary>
        private IBaseInfo iBaseInfo;
        private ITask iTask;
        private IAppParam iAppParam;

        public SelectDBFileViewModel(IBaseInfo _iBaseInfo, ITask _iTask, IAppParam _iAppParam)
        {
            this.iAppParam = _iAppParam;
            this.iBaseInfo = _iBaseInfo;
            this.iTask = _iTask;
        }

        private string _DbFilePath;
        /// <summary>
        /// 离线评卷数据库路径
        /// </summary>
        public string DBFilePath
        {
            get { return _DbFilePath; }
            set
            {
                RaisePropertyChanging("DBFilePath");
                this._DbFilePath = value;
                RaisePropertyChanged("DBFilePath");
            }
        }

        private DBFileInfoModel _DBFileInfo;
        public DBFileInfoModel DBFileInfo
        {
            get { return _DBFileInfo; }
            set
            {
                RaisePropertyChanging("DBFileInfo");
                this._DBFileInfo = value;
                RaisePropertyChanged("DBFileInfo");
            }
        }

        /// <summary>
        /// Collapsed means the loaded package may be scored. LoadFileInfo sets it to Visible when
        /// the package's base info has status 0, and CMDRead treats that as already uploaded.
        /// </summary>
        private Visibility _PackageStatus = Visibility.Collapsed;
        /// <summary>
        /// 显示任务包状态
        /// </summary>
        public Visibility PackageStatus
        {
            get { return _PackageStatus; }
            set
            {
                RaisePropertyChanging("PackageStatus");
                this._PackageStatus = value;
                RaisePropertyChanged("PackageStatus");
            }
        }



        private RelayCommand _CMDSelectDBFile;
        public RelayCommand CMDSelectDBFile
        {
            get
            {
                return _CMDSelectDBFile ?? (_CMDSelectDBFile = new RelayCommand
                   (() =>
                   {
                       //打开文件选择框
                       OpenFileDialog openFileDialog = new OpenFileDialog();
                       //设定默认类型（不加"."）
                       openFileDialog.DefaultExt = "sch";
                       openFileDialog.Filter = "离线评卷数据包 (*.sch)|*.sch";
                       openFileDialog.Multiselect = false;
                       // Cancelling the dialog leaves the current file and its state untouched.
                       if (openFileDialog.ShowDialog() == true)
                       {
                           try
                           {
                               string fileName = openFileDialog.FileName;
                               LoadFileInfo(fileName);
                           }
                           catch (Exception ex)
                           {
                               // The inner exception's message is appended when there is one. By
                               // this point DBFilePath and the shared connection string may
                               // already point at the new file.
                               MessageBox.Show(ex.Message + (ex.InnerException != null ? ex.InnerException.Message : string.Empty));
                           }
                       }
                   }));
            }
        }

        private RelayCommand _CMDRead;
        public RelayCommand CMDRead
        {
            get
            {
                return _CMDRead ?? (_CMDRead = new RelayCommand(() =>
                       {
                           //做加载数据功能    PackageStatus如果是已上传的不能评卷
                           if (!PackageStatus.Equals(Visibility.Visible))
                           {
                               // Broadcasts a null notification on the NM_CloseSelectDBFile token;
                               // the token alone tells listeners to close the selection view.
                               Messenger.Default.Send((NotificationMessage)null, EnumMessages.NM_CloseSelectDBFile);
                           }
                           else
                           {
                               MessageBox.Show("该任务包已上传，无法继续评卷!");
                           }
                       }, () =>
                       {
                           // CanExecute enables reading only when a path is set, such as after
                           // LoadFileInfo, and disables it again once Clear empties the path.
                           if (string.IsNullOrEmpty(DBFilePath)) return false;

                           return true;
                       }));
            }
        }

        private RelayCommand _CMDLoaded;
        /// <summary>
        /// 属性写法的命令
        /// </summary>
        public RelayCommand CMDLoaded
        {
            get
            {
                return _CMDLoaded ?? (_CMDLoaded = new RelayCommand
                    (() =>
                    {
                        Init();
                    }));
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            try
            {
                this.iAppParam.GetAppParam((model, error) =>
                    {
                        if (error != null)
                        {
                            MessageBox.Show(error.Message);
                            return;
                        }
                        // With no configured TaskPath, the code falls back to a DownloadTask
                        // folder under the application base directory. If the folder is missing,
                        // nothing is loaded.
                        string taskPath = model.TaskPath == null ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DownloadTask") : model.TaskPath;
                        if (Directory.Exists(taskPath))
                        {
                            // Picks the single most recently written .sch file; if a.sch was
                            // written before b.sch, b.sch is loaded.
                            string[] takPths = Directory.GetFiles(taskPath, "*.sch").OrderByDescending(ss => new FileInfo(ss).LastWriteTime).Take(1).ToArray();
                            if (takPths.Length > 0)
                            {
                                LoadFileInfo(takPths[0]);
                            }
                        }
                    });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 加载试卷信息
        /// </summary>
        /// <param name="fileName"></param>
        private void LoadFileInfo(string fileName)
        {
            try
            {
                DBFilePath = fileName;
                // The connection string lives in shared static state, so later data access
                // elsewhere follows the file chosen here. It is set before the file is read, so it
                // stays changed even if reading fails.
                StaticsResource.CurrentConStr = ConnectionStrHelper.CreateSqliteConStrByFullPath(DBFilePath);
                BaseInfo info = iBaseInfo.GetBaseInfo(StaticsResource.CurrentConStr);
                // Status 0 marks the package as uploaded, which makes CMDRead refuse to continue.
                if (info.Status.Equals(0))
                {
                    PackageStatus = Visibility.Visible;
                }
                else
                {
                    PackageStatus = Visibility.Collapsed;
                }

                //未评卷数量 false
                int num = iTask.GetTaskIsScoredCount(false, StaticsResource.CurrentConStr);

                DBFileInfo = new DBFileInfoModel()
                    {
                        EPName = info.EPName,
                        SubjectName = info.SubjectName,
                        ItemCaption = info.ItemCaption,
                        NoReadTaskNum = num.ToString()
                    };
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 释放文件信息占用
        /// </summary>
        public void Clear()
        {
            // Emptying DBFilePath disables CMDRead. StaticsResource.CurrentConStr is left as it
            // was.
            this.DBFilePath = string.Empty;
            this.PackageStatus = System.Windows.Visibility.Collapsed;
            this.DBFileInfo = null;
        }
    }
}
