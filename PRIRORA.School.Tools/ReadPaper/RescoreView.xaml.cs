/*
 * Code-behind for a modal dialog. It closes with a true result when the GM_CloseRescoreView
 * message arrives, and with a false result when the user presses Escape.
 */
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using PRIRORA.School.Tools.ViewModel;

namespace PRIRORA.School.Tools.ReadPaper
{
    /// <summary>
    /// RescoreView.xaml 的交互逻辑
    /// </summary>
    public partial class RescoreView 
    {
        public RescoreView()
        {
            InitializeComponent();
            // 注册重评消息，收到后关闭窗口
            Messenger.Default.Register<NotificationMessage>(this, EnumMessages.GM_CloseRescoreView, msg => DialogResult = true);
            // Unregister removes every messenger registration of this window once it starts
            // closing, so a later close message cannot reach it.
            Closing += (o, e) => Messenger.Default.Unregister(this);

        }

        private void DXWindow_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    DialogResult = false;
                    break;
                default:
                    break;
            }
        }
    }
}
