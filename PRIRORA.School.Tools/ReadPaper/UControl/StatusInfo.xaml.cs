using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace PRIRORA.School.Tools.ReadPaper.UControl
{
    /// <summary>
    /// StatusInfo.xaml 的交互逻辑 评阅界面用于显示评阅状态
    /// </summary>
    public partial class StatusInfo : UserControl
    {
        public StatusInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 拖拽明细
        /// </summary>
        private void Border_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Border border = sender as Border;
            border.RenderTransform.Transform(new Point(0, 100));
        }

    }
}
