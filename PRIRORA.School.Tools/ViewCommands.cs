/*
 * Attached properties that let XAML route three events to view-model commands: Loaded on any
 * FrameworkElement, Closed on a Window, and PreviewKeyDown on any UIElement, with the key event
 * args passed as the parameter. Setting a property hooks the event through its change callback.
 * The handler reads the current command from the element each time the event fires, so replacing
 * the command takes effect without rewiring. Execute runs a command only if it is non-null and
 * CanExecute agrees.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace PRIRORA.School.Tools
{
    /// <summary>
    /// 把视图的事件交给视图模型的命令: 载入、关闭、按键 (按键事件作为命令参数)
    /// </summary>
    public static class ViewCommands
    {
        #region 载入
        public static readonly DependencyProperty LoadedCommandProperty = DependencyProperty.RegisterAttached(
            "LoadedCommand", typeof(ICommand), typeof(ViewCommands), new PropertyMetadata(null, OnLoadedCommandChanged));

        public static ICommand GetLoadedCommand(DependencyObject obj)
        {
            return (ICommand)obj.GetValue(LoadedCommandProperty);
        }

        public static void SetLoadedCommand(DependencyObject obj, ICommand value)
        {
            obj.SetValue(LoadedCommandProperty, value);
        }

        private static void OnLoadedCommandChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = (FrameworkElement)obj;
            // Removing before adding keeps exactly one handler when the property is set again.
            // Clearing the command leaves the handler attached, but it then does nothing because
            // Execute skips null.
            element.Loaded -= OnLoaded;
            element.Loaded += OnLoaded;
        }

        private static void OnLoaded(object sender, RoutedEventArgs e)
        {
            Execute(GetLoadedCommand((DependencyObject)sender), null);
        }
        #endregion

        #region 关闭
        public static readonly DependencyProperty ClosedCommandProperty = DependencyProperty.RegisterAttached(
            "ClosedCommand", typeof(ICommand), typeof(ViewCommands), new PropertyMetadata(null, OnClosedCommandChanged));

        public static ICommand GetClosedCommand(DependencyObject obj)
        {
            return (ICommand)obj.GetValue(ClosedCommandProperty);
        }

        public static void SetClosedCommand(DependencyObject obj, ICommand value)
        {
            obj.SetValue(ClosedCommandProperty, value);
        }

        private static void OnClosedCommandChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // ClosedCommand is only valid on a Window; set on any other element, this cast throws
            // InvalidCastException.
            Window window = (Window)obj;
            window.Closed -= OnClosed;
            window.Closed += OnClosed;
        }

        private static void OnClosed(object sender, EventArgs e)
        {
            Execute(GetClosedCommand((DependencyObject)sender), null);
        }
        #endregion

        #region 按键
        public static readonly DependencyProperty KeyCommandProperty = DependencyProperty.RegisterAttached(
            "KeyCommand", typeof(ICommand), typeof(ViewCommands), new PropertyMetadata(null, OnKeyCommandChanged));

        public static ICommand GetKeyCommand(DependencyObject obj)
        {
            return (ICommand)obj.GetValue(KeyCommandProperty);
        }

        public static void SetKeyCommand(DependencyObject obj, ICommand value)
        {
            obj.SetValue(KeyCommandProperty, value);
        }

        private static void OnKeyCommandChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // PreviewKeyDown tunnels, so it fires before child controls handle the key. The
            // command receives the KeyEventArgs and can set Handled to stop the key from reaching
            // the focused control.
            UIElement element = (UIElement)obj;
            element.PreviewKeyDown -= OnPreviewKeyDown;
            element.PreviewKeyDown += OnPreviewKeyDown;
        }

        private static void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            Execute(GetKeyCommand((DependencyObject)sender), e);
        }
        #endregion

        /// <summary>
        /// CanExecute is asked with the same parameter that Execute receives: null for Loaded and
        /// Closed, and the KeyEventArgs for keys.
        /// </summary>
        private static void Execute(ICommand command, object parameter)
        {
            if (command != null && command.CanExecute(parameter))
            {
                command.Execute(parameter);
            }
        }
    }
}
