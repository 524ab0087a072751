/*
 * Modal DevExpress window that closes itself when the problem-callback notification arrives
 * through the messenger. The notification text "True" gives a true dialog result and any other
 * text gives false. BtnClicked is set only on that path, so the opener can tell a message-driven
 * close from Escape, which closes with false and leaves BtnClicked unchanged.
 */
using DevExpress.Xpf.Core;
using GalaSoft.MvvmLight.Messaging;
using PRIRORA.School.Tools.ViewModel;
using System.Windows.Input;

namespace PRIRORA.School.Tools.ReadPaper
{
    /// <summary>
    /// ProblemPaperView.xaml 的交互逻辑
    /// </summary>
    public partial class ProblemPaperView : DXWindow
    {
        public ProblemPaperView()
        {
            InitializeComponent();

            #region MVVM light 消息

            Messenger.Default.Register<NotificationMessage>(this, EnumMessages.NM_ProblemCallback, (msg) =>
            {
                this.BtnClicked = true;
                if (msg.Notification == "True")
                {
                    this.DialogResult = true;
                }
                else
                {
                    this.DialogResult = false;
                }
            });

            // 取消窗体绑定
            this.Closing += (o, e) =>
                {
                    // Unregistering on Closing stops a closed instance from reacting to later
                    // problem-callback messages.
                    Messenger.Default.Unregister(this);
                };

            #endregion
        }

        public bool BtnClicked { get; set; }

        private void DXWindow_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    this.DialogResult = false;
                    break;
            }
        }
    }
}
