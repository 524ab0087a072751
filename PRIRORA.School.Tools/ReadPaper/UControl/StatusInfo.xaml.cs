/*
 * Lets the user drag a detail panel around the review status display with the mouse, by changing
 * detailTranslate. Pressing the left button on a border records the grab offset in dragStart and
 * captures the mouse. Moving while captured shifts the panel, and releasing the button ends
 * capture. The three handlers share dragStart and only work in that order.
 */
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
        /// 拖拽起点 (相对明细当前的位移)
        /// </summary>
        private Point dragStart;

        /// <summary>
        /// 拖拽明细
        /// </summary>
        private void Border_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Border border = sender as Border;
            Point point = e.GetPosition(this);
            // Subtracting the current offset stops the panel from jumping when the drag starts.
            // For example, an offset of (30,10) and a press at (100,50) give a dragStart of
            // (70,40).
            dragStart = new Point(point.X - detailTranslate.X, point.Y - detailTranslate.Y);
            // Capture keeps move and button-up events coming to this border even if the cursor
            // leaves it during a fast drag.
            border.CaptureMouse();
        }

        /// <summary>
        /// 拖拽中移动明细
        /// </summary>
        private void Border_MouseMove(object sender, MouseEventArgs e)
        {
            Border border = sender as Border;
            // Without capture this is just hovering, so the panel must not move.
            if (border.IsMouseCaptured)
            {
                Point point = e.GetPosition(this);
                // Continuing the example, moving to (120,60) gives an offset of (50,20), which is
                // the old (30,10) plus the pointer's move of (20,10).
                detailTranslate.X = point.X - dragStart.X;
                detailTranslate.Y = point.Y - dragStart.Y;
            }
        }

        /// <summary>
        /// 结束拖拽
        /// </summary>
        private void Border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Border border = sender as Border;
            border.ReleaseMouseCapture();
        }

    }
}
