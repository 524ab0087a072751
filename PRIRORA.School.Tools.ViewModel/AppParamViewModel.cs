/*
 * Holds the system parameter settings (server address, theme name and marking package storage
 * path) behind a settings window. The constructor loads stored values through
 * IAppParam.GetAppParam and copies them into three bound properties. The browse and theme commands
 * edit those properties, and the theme command also broadcasts GM_ChangeTheme. The save command
 * builds a new AppParamModel from the three properties and hands it to SaveAppParam. Its callback
 * then reports the outcome and sends GM_CloseAppParam carrying the result.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using PRIRORA.School.Tools.BLL;
using PRIRORA.School.Tools.BLL.Enum;
using PRIRORA.School.Tools.EntityFramework.Model;
using PRIRORA.School.Tools.IBLL;
using System;
using System.IO;
using System.Windows.Forms;

namespace PRIRORA.School.Tools.ViewModel
{
    /// <summary>
    /// 系统参数设置ViewModel类
    /// </summary>
    public class AppParamViewModel : ViewModelBase
    {
        public const string ModelAppParamPropertyName = "ModelAppParam";
        private IAppParam iAppParam;
        /// <summary>
        /// 系统参数设置实体类
        /// </summary>
        private AppParamModel _modelAppParam = null;
        /// <summary>
        /// The getter lazily creates an empty AppParamModel, so a binding never reads null. The
        /// setter does nothing when handed the same reference.
        /// </summary>
        public AppParamModel ModelAppParam
        {
            get
            {
                return _modelAppParam ?? (_modelAppParam = new AppParamModel());
            }
            set
            {
                if (_modelAppParam == value)
                {
                    return;
                }

                // Changing is raised before the field is replaced and Changed after it, so
                // listeners see both the old and the new value.
                RaisePropertyChanging(ModelAppParamPropertyName);
                _modelAppParam = value;
                RaisePropertyChanged(ModelAppParamPropertyName);
            }
        }

        #region 私有属性区
        /// <summary>
        /// 服务器地址
        /// </summary>
        private string _ServerAddress = null;

        /// <summary>
        /// 主题名称
        /// </summary>
        private string _ThemeName = "MetropolisDark";

        /// <summary>
        /// 评卷包存储路径
        /// </summary>
        private string _TaskPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DownloadTask");

        #endregion

        #region 公共属性
        /// <summary>
        /// 服务器地址
        /// </summary>
        public string ServerAddress
        {
            get { return _ServerAddress; }
            set
            {
                // No equality check here: assigning the same address still raises both
                // notifications.
                RaisePropertyChanging("ServerAddress");
                _ServerAddress = value;
                RaisePropertyChanged("ServerAddress");
            }
        }

        public string ThemeName
        {
            get { return _ThemeName; }
            set
            {
                _ThemeName = value;
                RaisePropertyChanged("ThemeName");
            }
        }

        public string TaskPath
        {
            get
            {
                // Every read of TaskPath creates the folder if it does not exist, so merely
                // binding to it makes the directory. By default this is DownloadTask under the
                // application base directory.
                if (_TaskPath != null)
                {
                    if (!Directory.Exists(_TaskPath))
                    {
                        Directory.CreateDirectory(_TaskPath);
                    }
                }
                return _TaskPath;
            }
            set
            {
                _TaskPath = value;
                RaisePropertyChanged("TaskPath");
            }
        }
        #endregion


        #region 逻辑区
        public AppParamViewModel(IAppParam _iAppParam)
        {
            iAppParam = _iAppParam;
            // If an error is reported, a message box is shown and the field defaults stay in place
            // (theme MetropolisDark and the DownloadTask path). If the callback delivers a null
            // model, the ModelAppParam getter replaces it with a fresh AppParamModel before the
            // three properties are read from it.
            iAppParam.GetAppParam((model, error) =>
            {
                if (error != null)
                {
                    MessageBox.Show(error.Message);
                    return;
                }

                ModelAppParam = model;
                ServerAddress = ModelAppParam.ServerAddress;
                ThemeName = ModelAppParam.ThemeName;
                TaskPath = ModelAppParam.TaskPath;
            });
        }

        /// <summary>
        /// 浏览评卷包存储位置
        /// </summary>
        private RelayCommand _CMDBrowse = null;
        public RelayCommand CMDBrowse
        {
            get
            {
                Action execute = () =>
                {
                    FolderBrowserDialog fbd = new FolderBrowserDialog();
                    fbd.Description = "请选择评卷包存放路径";
                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        TaskPath = fbd.SelectedPath;
                    }
                };
                // A new RelayCommand is built and stored on every get. A chosen folder goes
                // through the TaskPath setter, and the getter creates it on the next read.
                return _CMDBrowse = new RelayCommand(execute);
            }
        }

        /// <summary>
        /// 切换皮肤
        /// </summary>
        private RelayCommand<string> _CmdChangeTheme = null;
        public RelayCommand<string> CmdChangeTheme
        {
            get
            {
                Action<string> execute = (string themeName) =>
                {
                    // The global current theme is set first, then this view model's ThemeName, and
                    // the message carries that ThemeName value.
                    StaticsResource.CurrentTheme = themeName;
                    ThemeName = themeName;
                    Messenger.Default.Send<GenericMessage<string>>(new GenericMessage<string>(ThemeName), EnumMessages.GM_ChangeTheme);
                };
                return _CmdChangeTheme ?? (_CmdChangeTheme = new RelayCommand<string>(execute));
            }
        }

        /// <summary>
        /// 保存系统参数
        /// </summary>
        private RelayCommand _CmdBtnSaveAppParam = null;
        public RelayCommand CmdBtnSaveAppParam
        {
            get
            {
                Action execute = () =>
                {
                    // A null or empty server address stops the save with a prompt, and nothing is
                    // sent to IAppParam.
                    if (string.IsNullOrEmpty(ServerAddress))
                    {
                        MessageBox.Show("请输入服务器地址!");
                        return;
                    }

                    // The saved model is built from the bound properties. ModelAppParam itself is
                    // left unchanged.
                    iAppParam.SaveAppParam(new AppParamModel()
                    {
                        ServerAddress = string.IsNullOrEmpty(ServerAddress) ? EnumThemeType.MetropolisDark.ToString() : ServerAddress,
                        ThemeName = ThemeName,
                        TaskPath = TaskPath
                    }, (res, ex) =>
                    {
                        // On failure the callback's exception message is shown. In both branches
                        // GM_CloseAppParam is sent with res afterwards.
                        if (!res)
                        {
                            // 更新系统参数失败
                            MessageBox.Show(ex.Message);
                        }
                        else
                        {
                            // 更新系统参数成功
                            MessageBox.Show("保存成功!");
                        }
                        // 关闭系统参数设置窗体
                        Messenger.Default.Send<GenericMessage<bool>>(new GenericMessage<bool>(res), EnumMessages.GM_CloseAppParam);
                    });

                };
                return _CmdBtnSaveAppParam ?? (_CmdBtnSaveAppParam = new RelayCommand(execute));
            }
        }
        #endregion
    }
}
