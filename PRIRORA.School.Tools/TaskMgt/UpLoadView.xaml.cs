/*
 * Upload dialog that registers its business services in the shared SimpleIoc container before
 * InitializeComponent, so a view model built while the XAML loads can resolve them. It removes
 * them again when the window unloads.
 */
using DevExpress.Xpf.Core;
using GalaSoft.MvvmLight.Ioc;
using PRIRORA.School.Tools.BLL;
using PRIRORA.School.Tools.IBLL;

namespace PRIRORA.School.Tools.TaskMgt
{
    /// <summary>
    /// UpLoadView.xaml 的交互逻辑
    /// </summary>
    public partial class UpLoadView : DXWindow
    {
        public UpLoadView()
        {
            SimpleIoc.Default.Register<IUpLoadTask, BLUpLoadTask>();
            SimpleIoc.Default.Register<IReadPapaer, BLReadPaper>();

            InitializeComponent();
            this.Unloaded += (o, e) =>
                {
                    SimpleIoc.Default.Unregister<IUpLoadTask>();
                    SimpleIoc.Default.Unregister<IReadPapaer>();
                };
        }
    }
}
