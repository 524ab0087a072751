/*
 * Turns Down, Return and Up in the score-entry text boxes into focus moves. Down and Return move
 * focus to the next element in tab order, Up moves it to the previous one, and other keys are left
 * alone.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;

namespace PRIRORA.School.Tools.ReadPaper.UControl
{
    /// <summary>
    /// InputScore.xaml 的交互逻辑 视图模式下录入分数界面
    /// </summary>
    public partial class InputScore : UserControl
    {
        public InputScore()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 子项的按键事件
        /// </summary>
        private void SubItems_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // The preview event also arrives for keys aimed at non-text elements inside the
            // handled area, and this check keeps those keys from moving focus.
            if (e.OriginalSource is TextBox == false)
            {
                return;
            }

            switch (e.Key)
            {
                case Key.Down:
                case Key.Return:
                    TraversalRequest next = new TraversalRequest(FocusNavigationDirection.Next);
                    // The move starts from whichever element holds keyboard focus, which is
                    // usually the text box that raised the key.
                    UIElement c = Keyboard.FocusedElement as UIElement;
                    c.MoveFocus(next);
                    break;
                case Key.Up:
                    TraversalRequest previous = new TraversalRequest(FocusNavigationDirection.Previous);
                    UIElement c2 = Keyboard.FocusedElement as UIElement;
                    c2.MoveFocus(previous);
                    break;
                default:
                    break;
            }
        }

    }
}
