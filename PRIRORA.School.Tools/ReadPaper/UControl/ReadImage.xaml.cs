/*
 * Code-behind for a paper-image viewer with a slide-in toolbar for rotating, fitting to height or
 * width, aligning and resetting the image. Zoom runs through slider_ReadImg: its ValueChanged
 * handler calls ChangeImageSize, which sets the scale and records which canvas point sits at the
 * viewport centre. When the ScrollViewer then reports an extent change,
 * OnScrollViewerScrollChanged scrolls so that point returns to the centre. The toolbar's shown or
 * hidden state is kept only in the toggle button's tooltip text. A GM_ChangedReadImage message
 * scrolls the view back to the top-left.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using GalaSoft.MvvmLight.Messaging;
using PRIRORA.School.Tools.ViewModel;

namespace PRIRORA.School.Tools.ReadPaper.UControl
{
    /// <summary>
    /// ReadImage.xaml 的交互逻辑
    /// </summary>
    public partial class ReadImage
    {
        public ReadImage()
        {
            InitializeComponent();

            imgScroll.ScrollChanged += OnScrollViewerScrollChanged;
            // Every write to slider_ReadImg.Value reaches ChangeImageSize through this handler,
            // including writes from the fit and restore buttons.
            slider_ReadImg.ValueChanged += OnSliderValueChanged;
            //注册试卷切换通知
            Messenger.Default.Register<GenericMessage<string>>(this, EnumMessages.GM_ChangedReadImage, o=>imgScroll.ScrollToHome());
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
           
            //执行隐藏工具栏动画
            var sb = Resources["HideTools"] as Storyboard;
            sb.Begin();

            // The icon and tooltip are set to match the hidden toolbar; the tooltip text "显" is
            // the state that btnShowTools_MouseDown compares against.
            var bi = new BitmapImage(new System.Uri("pack://application:,,,/PRIRORA.School.Tools.Resources;component/Resource/Right.png", System.UriKind.RelativeOrAbsolute));
            btnShowTools.Source = bi;
            btnShowTools.ToolTip = "显";
        }

       
        #region 工具栏

        /// <summary>
        /// 隐藏显示工具栏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShowTools_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The tooltip text is the only record of the toolbar state, so each branch swaps
            // animation, icon and tooltip together to keep them in step.
            if (btnShowTools.ToolTip.ToString()=="显")
            {
                var sb= Resources["ShowTools"] as Storyboard;
                sb.Begin();

                var bi = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("pack://application:,,,/PRIRORA.School.Tools.Resources;component/Resource/Left.png", System.UriKind.RelativeOrAbsolute));
                btnShowTools.Source = bi;
                btnShowTools.ToolTip = "藏";
            }
            else
            {
                //执行隐藏工具栏动画
                var sb = Resources["HideTools"] as Storyboard;
                sb.Begin();

                var bi = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("pack://application:,,,/PRIRORA.School.Tools.Resources;component/Resource/Right.png", System.UriKind.RelativeOrAbsolute));
                btnShowTools.Source = bi;
                btnShowTools.ToolTip = "显";
            }
           

        }

        /// <summary>
        /// 向左旋转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTools_Left_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // C# % keeps the sign of the dividend, so repeated left turns give -90, -180, -270,
            // then 0, and the angle stays between -270 and 270.
            this.rotateTransform.Angle = (this.rotateTransform.Angle - 90) % 360;
        }

        /// <summary>
        /// 向右旋转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTools_Right_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Right turns run 90, 180, 270, 0; turning right from -90 gives 0.
            this.rotateTransform.Angle = (this.rotateTransform.Angle + 90) % 360;
        }

        /// <summary>
        /// 高度适应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTools_Height_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // This is the scale at which the image height fills the viewport: a 600-pixel viewport
            // and a 1200-pixel image give 0.5. A NaN result, such as 0/0, falls back to 1.
            double tempV = imgScroll.ViewportHeight/imgRead.Source.Height;
            slider_ReadImg.Value = (double.IsNaN(tempV) ? 1 : tempV);
        }

        /// <summary>
        /// 宽度适应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTools_With_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Same as the height fit but by width; the factor is applied to both axes, so the
            // height may exceed the viewport and scroll.
            double tempV = imgScroll.ViewportWidth/imgRead.Source.Width;
            slider_ReadImg.Value = (double.IsNaN(tempV) ? 1 : tempV);
        }

        /// <summary>
        /// 还原
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTools_Restore_MouseDown(object sender, MouseButtonEventArgs e)
        {
            imgCanvas.HorizontalAlignment=HorizontalAlignment.Center;
            selfBeforeColor.Color = new Color();
            // Setting the slider to 1 resets the zoom through OnSliderValueChanged; opacity goes
            // back to 0.2 and rotation to 0.
            slider_ReadImg.Value = 1;
            slider_Opacity.Value = 0.2;
            rotateTransform.Angle = 0;

        }

        /// <summary>
        /// 向左对齐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTools_AlignLeft_MouseDown(object sender, MouseButtonEventArgs e)
        {
            imgCanvas.HorizontalAlignment = HorizontalAlignment.Left;
        }

        /// <summary>
        /// 向右对齐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTools_AlignRight_MouseDown(object sender, MouseButtonEventArgs e)
        {
            imgCanvas.HorizontalAlignment = HorizontalAlignment.Right;
        }

        /// <summary>
        /// 居中对齐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTools_AlignCenter_MouseDown(object sender, MouseButtonEventArgs e)
        {
            imgCanvas.HorizontalAlignment = HorizontalAlignment.Center;
        }


        #endregion

        #region 放大缩小函数
        /// <summary>
        /// 试卷图片大小
        /// </summary>
        /// <param name="dscale">试卷缩放比例</param>         
        ///
        private void ChangeImageSize(double dscale)
        {
            // Both axes get the same factor, so the image keeps its aspect ratio.
            scaleTransform.ScaleX = dscale;
            scaleTransform.ScaleY = dscale;

            // The viewport centre, mapped into canvas coordinates, is saved for
            // OnScrollViewerScrollChanged. That handler compares it with the same point measured
            // after the extent has changed.
            Point centerOfViewport = new Point(imgScroll.ViewportWidth / 2, imgScroll.ViewportHeight / 2);
            lastCenterPositionOnTarget = imgScroll.TranslatePoint(centerOfViewport, imgCanvas);
        }

        /// <summary>
        /// 用*.ScaleX=* ，*.ScaleY=* 改变图片大小的时候会导致ScrollViewer的位置移动，需要重置位置
        /// </summary>
        private Point? lastCenterPositionOnTarget;

        /// <summary>
        /// 取正在操作的鼠标坐标
        /// </summary>
        private Point? lastMousePositionOnTarget;


        /// <summary>
        /// 图片大小变化后重置滚动位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnScrollViewerScrollChanged(object sender, ScrollChangedEventArgs e)
        {

            // Only extent changes from zooming are handled; ordinary scrolling changes just the
            // offsets and skips this block.
            if (e.ExtentHeightChange != 0 || e.ExtentWidthChange != 0)
            {
                Point? targetBefore = null;
                Point? targetNow = null;

                // A recorded mouse position takes precedence and is used once, then cleared;
                // otherwise the saved centre is used. Without either, nothing is scrolled.
                if (!lastMousePositionOnTarget.HasValue)
                {
                    if (lastCenterPositionOnTarget.HasValue)
                    {
                        var centerOfViewport = new Point(imgScroll.ViewportWidth / 2,
                                                         imgScroll.ViewportHeight / 2);
                        Point centerOfTargetNow =
                              imgScroll.TranslatePoint(centerOfViewport, imgCanvas);

                        targetBefore = lastCenterPositionOnTarget;
                        targetNow = centerOfTargetNow;
                    }
                }
                else
                {
                    targetBefore = lastMousePositionOnTarget;
                    targetNow = Mouse.GetPosition(imgCanvas);

                    lastMousePositionOnTarget = null;
                }

                if (targetBefore.HasValue)
                {
                    #region 计算应该移动到的点坐标

                    // This is how far the anchor point moved, in canvas units. Example: before
                    // 500, now 400, so dX is -100.
                    double dXInTargetPixels = targetNow.Value.X - targetBefore.Value.X;
                 
                    double dYInTargetPixels = targetNow.Value.Y - targetBefore.Value.Y;
                    

                    // Extent divided by canvas size converts canvas units to scroll pixels.
                    // Example: extent 2000 over width 1000 gives 2, so with offset 0 and dX -100
                    // the new offset is 200.
                    double multiplicatorX = e.ExtentWidth / imgCanvas.Width;
                    double multiplicatorY = e.ExtentHeight / imgCanvas.Height;

                    double newOffsetX = imgScroll.HorizontalOffset -
                                        dXInTargetPixels * multiplicatorX;
                    double newOffsetY = imgScroll.VerticalOffset -
                                        dYInTargetPixels * multiplicatorY;

                    // If imgCanvas has no explicit Width or Height, those are NaN, the offsets
                    // become NaN and no scrolling happens.
                    if (double.IsNaN(newOffsetX) || double.IsNaN(newOffsetY))
                    {
                        return;
                    }

                    imgScroll.ScrollToHorizontalOffset(newOffsetX);
                    imgScroll.ScrollToVerticalOffset(newOffsetY);
                    #endregion
                }
            }
        }
        #endregion

        #region 滑动条取值改变
        private void OnSliderValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            ChangeImageSize(e.NewValue);
        }
        #endregion


    }
}
