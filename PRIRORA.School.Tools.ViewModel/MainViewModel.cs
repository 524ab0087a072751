/*
 * Backs the main window. Its commands open nothing themselves; each sends a message through the
 * MVVM Light Messenger under an EnumMessages token, for whichever recipient registered that token.
 * The login command switches IsOnline and the button text, and it goes online only inside the
 * callback it hands to the login message. The constructor reads the client parameters to choose
 * the application theme.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using PRIRORA.School.Tools.BLL;
using PRIRORA.School.Tools.BLL.Enum;
using PRIRORA.School.Tools.BProxy.WCFProxy;
using System;
using System.Windows;
using System.Windows.Input;
using PRIRORA.School.Tools.IBLL;

namespace PRIRORA.School.Tools.ViewModel
{
    public class MainViewModel : ViewModelBase
    {
        /// <summary>
        /// Starts false, and within this class it changes only through CmdShowLogin.
        /// </summary>
        private bool _IsOnline;

        /// <summary>
        /// 登陆按钮的NotificationMessageAction命令
        /// </summary>
        private ICommand _CmdShowLogin;

        /// <summary>
        /// 评卷参数设置按钮的NotificationMessageAction命令
        /// </summary>
        private ICommand _cmdShowAppParam;

        /// <summary>
        /// 下载任务的NotificationMessageAction命令
        /// </summary>
        private ICommand _cmdDownloadTask;

        /// <summary>
        /// 上载任务的NotificationMessageAction命令
        /// </summary>
        private ICommand _cmdUploadTask;

        /// <summary>
        /// 查询数据库文件的命令
        /// </summary>
        private ICommand _CmdSelectDBFile;

        /// <summary>
        /// 客户端参数设置功能的接口
        /// </summary>
        private IAppParam iAppParam;

        /// <summary>
        /// 设置按钮的文本
        /// </summary>
        private string _BtnLoginText = "登  录";
        /// <summary>
        /// 设置按钮的文本
        /// </summary>
        public string BtnLoginText
        {
            get { return _BtnLoginText; }
            set
            {
                RaisePropertyChanging(() => this.BtnLoginText);
                _BtnLoginText = value;
                RaisePropertyChanged(() => this.BtnLoginText);
            }
        }

        /// <summary>
        /// 设置是否在线
        /// </summary>
        public bool IsOnline
        {
            get { return _IsOnline; }
            set
            {
                RaisePropertyChanging(() => this.IsOnline);
                _IsOnline = value;
                RaisePropertyChanged(() => this.IsOnline);
            }
        }

        /// <summary>
        /// 登录/退出按钮点击时相应的命令
        /// </summary>
        public ICommand CmdShowLogin
        {
            get
            {
                return _CmdShowLogin ?? (_CmdShowLogin = new RelayCommand(() =>
                {
                    Action CallBack = null;
                    // Logging out needs no dialog, so the button text and the flag are reset right
                    // here and no message is sent.
                    if (IsOnline)
                    {
                        // 设置按钮的文本为“登录”
                        BtnLoginText = "登  录";
                        //更改是否在线登录状态
                        IsOnline = !IsOnline;
                        return;
                    }

                    // This runs only when the NMA_ShowLogin recipient invokes it.
                    // StaticsResource.CurrentUser is read at that moment, so it must be set by
                    // then.
                    CallBack = () =>
                    {
                        BtnLoginText = StaticsResource.CurrentUser.UserName + " 欢迎您！  ";
                        //更改是否在线登录状态
                        IsOnline = !IsOnline;
                    };
                    // The null sender and the NMA_ShowLogin token route this message to the login
                    // view's handler, which gets CallBack to call after a successful login.
                    Messenger.Default.Send<NotificationMessageAction>(new NotificationMessageAction(null, CallBack), EnumMessages.NMA_ShowLogin);
                }));
            }
        }

        /// <summary>
        /// 评卷参数设置按钮点击时相应的命令
        /// </summary>
        public ICommand CmdShowAppParam
        {
            get
            {
                return _cmdShowAppParam ?? (_cmdShowAppParam = new RelayCommand(() =>
                {
                    // The empty action gives the recipient a callback that it can invoke to no
                    // effect.
                    Messenger.Default.Send<NotificationMessageAction>(new NotificationMessageAction(null, () => { }), EnumMessages.NMA_ShowAppParam);
                }));
            }
        }

        /// <summary>
        /// 下载任务按钮点击时相应的命令
        /// </summary>
        public ICommand CmdDownloadTask
        {
            get
            {
                return _cmdDownloadTask ?? (_cmdDownloadTask = new RelayCommand(() =>
                {
                    Messenger.Default.Send<NotificationMessageAction>(new NotificationMessageAction(null, () => { })
                        , EnumMessages.NMA_ShowDownLoad);
                }));
            }
        }

        /// <summary>
        /// 上载任务按钮点击时相应的命令
        /// </summary>
        public ICommand CmdUploadTask
        {
            get
            {
                return _cmdUploadTask ?? (_cmdUploadTask = new RelayCommand(() =>
                {
                    Messenger.Default.Send<NotificationMessageAction>(new NotificationMessageAction(null, () => { })
                        , EnumMessages.NMA_ShowUpLoad);
                }));
            }
        }

        /// <summary>
        /// 数据库文件按钮点击时相应的命令
        /// </summary>
        public ICommand CmdSelectDBFile
        {
            get
            {
                return _CmdSelectDBFile ?? (_CmdSelectDBFile = new RelayCommand(() =>
                {
                    // SelectDBFile is passed as the callback, so when the recipient invokes it
                    // after a selection, the read-paper screen is requested next.
                    Messenger.Default.Send<NotificationMessageWithCallback>(new NotificationMessageWithCallback(null, new deleSelectDBFile(this.SelectDBFile))
                        , EnumMessages.NMWC_ShowSelectDBFile);
                }));
            }
        }

        /// <summary>
        /// 选择数据库文件
        /// </summary>
        private void SelectDBFile()
        {
            // Sends a plain notification under NM_ShowReadPaper, with no callback and no payload.
            Messenger.Default.Send<NotificationMessage>(new NotificationMessage(null), EnumMessages.NM_ShowReadPaper);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public MainViewModel(IAppParam _iAppParam)
        {
            iAppParam = _iAppParam;
            //获取当期系统主题
            iAppParam.GetAppParam((model, error) =>
            {
                if (error != null)
                {
                    MessageBox.Show(error.Message);
                    return;
                }
                // A missing theme name falls back to DeepBlue. The name is stored under the
                // ThemeName application resource key, and on an error the current theme is left as
                // it was.
                Application.Current.Resources["ThemeName"] = model.ThemeName == null ? EnumThemeType.DeepBlue.ToString() : model.ThemeName;
            });
        }

        /// <summary>
        /// 评卷模块的委托
        /// </summary>
        private delegate void deleSelectDBFile();
    }
}
