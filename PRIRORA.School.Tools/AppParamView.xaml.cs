/*
 * Code-behind for the parameter dialog: a GM_CloseAppParam message sets DialogResult from the
 * message's bool, which closes the dialog with that result.
 */
using System.Windows;
using GalaSoft.MvvmLight.Messaging;
using PRIRORA.School.Tools.ViewModel;

namespace PRIRORA.School.Tools
{
    /// <summary>
    /// AppParamView.xaml 的交互逻辑
    /// </summary>
    public partial class AppParamView : Window
    {
        public AppParamView()
        {
            InitializeComponent();
            // 保存后关闭
            Messenger.Default.Register<GenericMessage<bool>>(this, EnumMessages.GM_CloseAppParam, msg => DialogResult = msg.Content);
            // Unregisters on Closing so the messenger stops targeting this window.
            Closing += (o, e) => Messenger.Default.Unregister(this);
        }
    }
}
