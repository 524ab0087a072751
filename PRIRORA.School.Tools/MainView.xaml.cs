/*
 * Main window code-behind that turns messenger notifications into dialogs. Each token opens a
 * specific window owned by this one, and the login and database-file dialogs run the sender's
 * callback only when they end with a true result. A theme message swaps the ThemeName application
 * resource. All registrations are tied to this window and removed when it closes.
 */
using System.Windows;
using GalaSoft.MvvmLight.Messaging;
using PRIRORA.School.Tools.ReadPaper;
using PRIRORA.School.Tools.TaskMgt;
using PRIRORA.School.Tools.ViewModel;

namespace PRIRORA.School.Tools
{
    /// <summary>
    /// MainView.xaml 的交互逻辑: 按 MainViewModel 的消息打开各界面
    /// </summary>
    public partial class MainView : Window
    {
        public MainView()
        {
            InitializeComponent();

            #region MVVM light 消息

            Messenger.Default.Register<NotificationMessageAction>(this, EnumMessages.NMA_ShowLogin, msg =>
            {
                // ShowDialog returns bool?, so comparing with true skips the callback on both
                // false and null.
                if (new LoginView { Owner = this }.ShowDialog() == true)
                {
                    msg.Execute();
                }
            });
            Messenger.Default.Register<NotificationMessageAction>(this, EnumMessages.NMA_ShowAppParam, msg => new AppParamView { Owner = this }.ShowDialog());
            Messenger.Default.Register<NotificationMessageAction>(this, EnumMessages.NMA_ShowDownLoad, msg => new DownLoadView { Owner = this }.ShowDialog());
            Messenger.Default.Register<NotificationMessageAction>(this, EnumMessages.NMA_ShowUpLoad, msg => new UpLoadView { Owner = this }.ShowDialog());
            Messenger.Default.Register<NotificationMessageWithCallback>(this, EnumMessages.NMWC_ShowSelectDBFile, msg =>
            {
                if (new SelectDBFileView { Owner = this }.ShowDialog() == true)
                {
                    msg.Execute();
                }
            });
            Messenger.Default.Register<NotificationMessage>(this, EnumMessages.NM_ShowReadPaper, msg => new ReadView { Owner = this }.ShowDialog());
            // Replaces ThemeName in the application resources; anything bound to it with
            // DynamicResource picks up the new value.
            Messenger.Default.Register<GenericMessage<string>>(this, EnumMessages.GM_ChangeTheme, msg => Application.Current.Resources["ThemeName"] = msg.Content);

            Closed += (o, e) => Messenger.Default.Unregister(this);

            #endregion
        }
    }
}
