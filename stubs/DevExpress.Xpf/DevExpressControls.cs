// 替身 (stand-in): DevExpress WPF 控件中本项目用到的三个, 由标准 WPF 控件承担。
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/core", "DevExpress.Xpf.Core")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/layoutcontrol", "DevExpress.Xpf.LayoutControl")]

namespace DevExpress.Xpf.Core
{
    /// <summary>
    /// 窗口
    /// </summary>
    public class DXWindow : Window
    {
    }
}

namespace DevExpress.Xpf.LayoutControl
{
    /// <summary>
    /// 磁贴面板: 依次排列磁贴
    /// </summary>
    public class TileLayoutControl : WrapPanel
    {
    }

    /// <summary>
    /// 磁贴: 可点击的内容, 带 Command 和 CommandParameter
    /// </summary>
    public class Tile : Button
    {
    }
}
