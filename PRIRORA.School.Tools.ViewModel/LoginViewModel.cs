/*
 * Holds the user name and password typed into the login window. CmdUserLogin is enabled only when
 * both are non-empty. It passes them, together with the first local IP address, to
 * IUserLogin.DoUserLogin. In the callback any error is shown in a message box, and GM_CloseLogin
 * is always sent with a flag telling whether the login succeeded.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using PRIRORA.School.Tools.BProxy.WCFProxy;
using PRIRORA.School.Tools.IBLL;
using PRIRORA.School.Tools.Resources.Utility;
using System;
using System.Windows;

namespace PRIRORA.School.Tools.ViewModel
{
    /// <summary>
    /// Login界面的ViewModel
    /// </summary>
    public class LoginViewModel : ViewModelBase
    {
        private IUserLogin iUserLogin;

        #region 私有属性
        /// <summary>
        /// 用户名  
        /// </summary>
        private string _UserName = null;

        /// <summary>
        /// 登录密码
        /// </summary>
        private string _PassWord = null;
        #endregion

        #region 公共属性
        public string UserName
        {
            get { return _UserName; }
            set
            {
                _UserName = value;
                RaisePropertyChanged("UserName");
            }
        }

        public string PassWord
        {
            get { return _PassWord; }
            set
            {
                _PassWord = value;
                RaisePropertyChanged("PassWord");
            }
        }
        #endregion

        #region 逻辑区

        public LoginViewModel(IUserLogin _iUserLogin)
        {
            iUserLogin = _iUserLogin;
        }

        /// <summary>
        /// 用户登录
        /// </summary>
        private RelayCommand _CmdUserLogin = null;
        public RelayCommand CmdUserLogin
        {
            get
            {
                Action execute = () =>
                {
                    DEETSUsers etsUser;
                    // Only the first entry returned by CommonHelper.GetIPAddress is sent as the
                    // client address.
                    string userIP = CommonHelper.GetIPAddress()[0];
                    // The flag starts false and becomes true only when the callback reports no
                    // error, so a failed login still sends GM_CloseLogin, carrying false.
                    bool loginRes = false;

                    iUserLogin.DoUserLogin(UserName, PassWord, userIP, (user, error) =>
                    {
                        if (error != null)
                        {
                            MessageBox.Show(error.Message);
                        }
                        else
                        {
                            loginRes = true;
                            etsUser = user;
                        }

                        Messenger.Default.Send<GenericMessage<bool>>(new GenericMessage<bool>(loginRes), EnumMessages.GM_CloseLogin);
                    });
                };

                // Both fields must be non-empty. For example, UserName "a" with PassWord "" yields
                // false, and the command cannot run.
                Func<bool> canExecute = () =>
                {
                    if (string.IsNullOrEmpty(UserName) || string.IsNullOrEmpty(PassWord))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                };

                // The command is created once and cached, so the same execute and canExecute pair
                // is reused on later reads.
                return _CmdUserLogin ?? (_CmdUserLogin = new RelayCommand(execute, canExecute));
            }
        }
        #endregion
    }
}
