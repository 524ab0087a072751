/*
 * Code-behind for the login dialog. A GM_CloseLogin message sets DialogResult from its bool, which
 * closes the window and returns that value to the caller of ShowDialog, such as MainView. The
 * password is pushed to the view model on each change.
 */
using System.Windows;
using GalaSoft.MvvmLight.Messaging;
using PRIRORA.School.Tools.ViewModel;

namespace PRIRORA.School.Tools
{
    /// <summary>
    /// LoginView.xaml 的交互逻辑
    /// </summary>
    public partial class LoginView : Window
    {
        public LoginView()
        {
            InitializeComponent();
            // 登录结束后带结果关闭
            Messenger.Default.Register<GenericMessage<bool>>(this, EnumMessages.GM_CloseLogin, msg => DialogResult = msg.Content);
            // Unregistering on close leaves a later login window as the only receiver of
            // GM_CloseLogin.
            Closing += (o, e) => Messenger.Default.Unregister(this);
        }

        /// <summary>
        /// 密码框不能绑定, 输入时交给视图模型
        /// </summary>
        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((LoginViewModel)DataContext).PassWord = pwdBox.Password;
        }
    }
}
