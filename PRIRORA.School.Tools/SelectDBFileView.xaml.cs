/*
 * Registers the IBaseInfo and ITask services in the default SimpleIoc container while this dialog
 * is open. It closes the dialog with a true result when an NM_CloseSelectDBFile notification
 * arrives, and on closing it drops the registrations and the message subscription.
 */
using DevExpress.Xpf.Core;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using CommonServiceLocator;
using PRIRORA.School.Tools.BLL;
using PRIRORA.School.Tools.IBLL;
using PRIRORA.School.Tools.ViewModel;

namespace PRIRORA.School.Tools
{
    /// <summary>
    /// SelectDBFileView.xaml 的交互逻辑
    /// </summary>
    public partial class SelectDBFileView : DXWindow
    {
        public SelectDBFileView()
        { 
            // Registered before InitializeComponent, so anything built from the XAML can already
            // resolve them.
            SimpleIoc.Default.Register<IBaseInfo, BLBaseInfo>();
            SimpleIoc.Default.Register<ITask, BLTask>();
            InitializeComponent();
            Messenger.Default.Register<NotificationMessage>(this, EnumMessages.NM_CloseSelectDBFile, msg => this.DialogResult = true);
            this.Closing += (o, e) =>
                {
                    Messenger.Default.Unregister(this);
                    SimpleIoc.Default.Unregister<IBaseInfo>();
                    SimpleIoc.Default.Unregister<ITask>();
                    ServiceLocator.Current.GetInstance<SelectDBFileViewModel>().Clear();
                };
        }
    }
}
