/*
 * Code-behind for a modal score confirmation dialog that displays the score passed in. It closes
 * with true or false on keyboard or click messages, or false on Escape. Its checkbox flips the
 * shared StaticsResource.IsShowSubmitView flag. All messenger registrations of the window are
 * removed once it starts closing.
 */
using System.Windows;
using System.Windows.Input;
using GalaSoft.MvvmLight.Messaging;
using PRIRORA.School.Tools.ViewModel;
using PRIRORA.School.Tools.BLL;

namespace PRIRORA.School.Tools.ReadPaper
{
    /// <summary>
    /// VerifySubmitScoreView.xaml 的交互逻辑
    /// </summary>
    public partial class VerifySubmitScoreView 
    {
        public VerifySubmitScoreView(string Score)
        {
            // The score is shown exactly as passed; no parsing or formatting is done here.
            InitializeComponent();
           
            //初始化分数
            txtScore.Text = Score;

            //标准化回车命令
            Messenger.Default.Register<GenericMessage<Key>>(this,EnumMessages.GM_SubmitScore,
                                                            msg =>
                                                                {
                                                                    // Only Return and Escape close the dialog; any other
                                                                    // key carried by the message is ignored.
                                                                    if(msg.Content==Key.Return)
                                                                        DialogResult = true;
                                                                    else if(msg.Content==Key.Escape)
                                                                        DialogResult = false;
                                                                });
            //注册分数确认框命令
            Messenger.Default.Register<NotificationMessage>(this, EnumMessages.NM_ClickSubmitScore, msg => { if (msg.Notification == "1")DialogResult = true; else DialogResult = false; });
            
            //释放资源
            Closing += (o, e) => Messenger.Default.Unregister(this);
        }


        /// <summary>
        /// 复选框事件，切换是否显示提交确认框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Click_1(object sender, RoutedEventArgs e)
        {
            // The flag is static, so toggling it affects every later read of IsShowSubmitView, not
            // just this window.
            StaticsResource.IsShowSubmitView = !StaticsResource.IsShowSubmitView;
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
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
