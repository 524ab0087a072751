/*
 * Shows a modal DevExpress window whose only code-behind behaviour is closing itself with a true
 * dialog result when Escape is pressed.
 */
using DevExpress.Xpf.Core;
using GalaSoft.MvvmLight.Messaging;
using PRIRORA.School.Tools.ViewModel;
using System.Windows.Input;

namespace PRIRORA.School.Tools.ReadPaper
{
    /// <summary>
    /// CollectView.xaml 的交互逻辑
    /// </summary>
    public partial class CollectView : DXWindow
    {
        public CollectView()
        {
            InitializeComponent();
        }

        private void DXWindow_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    // Setting DialogResult closes the modal window; the opener in ReadView ignores
                    // the result.
                    this.DialogResult = true;
                    break;
            }
        }
    }
}
