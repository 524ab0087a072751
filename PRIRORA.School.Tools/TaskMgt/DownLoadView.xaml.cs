/*
 * Download window that registers the task, download and paper-reading services in the default
 * SimpleIoc container while it is loaded. It limits its download-count text box to digit input and
 * turns an empty box into 0 when the box loses focus.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using GalaSoft.MvvmLight.Ioc;
using PRIRORA.School.Tools.BLL;
using PRIRORA.School.Tools.IBLL;
using System.Windows.Input;

namespace PRIRORA.School.Tools.TaskMgt
{
    /// <summary>
    /// DownLoadView.xaml 的交互逻辑
    /// </summary>
    public partial class DownLoadView : DXWindow
    {
        public DownLoadView()
        {
            SimpleIoc.Default.Register<ITask, BLTask>();
            SimpleIoc.Default.Register<IDownLoadTask, BLLDownLoadTask>();
            SimpleIoc.Default.Register<IReadPapaer, BLReadPaper>();

            InitializeComponent();
            this.Unloaded += (o, e) =>
                {
                    SimpleIoc.Default.Unregister<ITask>();
                    SimpleIoc.Default.Unregister<IDownLoadTask>();
                    SimpleIoc.Default.Unregister<IReadPapaer>();
                };
        }

        private void txtDownLoadcnt_PreviewKeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.ImeProcessed) {
                MessageBox.Show("请切换到英文输入法，在输入。");
            }
            // Any key other than top-row or keypad digits, Backspace, Delete and the left and
            // right arrows is swallowed, so typing "a" or a space leaves the text unchanged. An
            // IME key shows the warning above and is swallowed too.
            if ((e.Key < Key.D0 || e.Key > Key.D9)
            && (e.Key < Key.NumPad0 || e.Key > Key.NumPad9)
            && (e.Key != Key.Back && e.Key != Key.Left && e.Key != Key.Right && e.Key != Key.Delete)
            )
                e.Handled = true;
        }
        private void txtDownLoadcnt_LostFocus(object sender, RoutedEventArgs e) {
            if (((TextBox)sender).Text == "" || ((TextBox)sender).Text == string.Empty) {
                ((TextBox)sender).Text = "0";
            }
        }
    }
}
