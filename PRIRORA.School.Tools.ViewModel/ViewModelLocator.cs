/*
 * Sets up the MVVM Light SimpleIoc container once, in the static constructor, and exposes one
 * property per view model for views to bind to. The static constructor runs before the first
 * property read, so registration always precedes lookup. Each getter asks ServiceLocator.Current,
 * which is wired to SimpleIoc.Default; GetInstance with no key returns the container's cached
 * instance, so every read gives the same view model object. SimpleIoc.Default is shared with other
 * code that registers services there, such as UpLoadView.
 */
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;
using PRIRORA.School.Tools.BLL;
using PRIRORA.School.Tools.IBLL;
using PRIRORA.School.Tools.ViewModel.ReadPaper;

namespace PRIRORA.School.Tools.ViewModel
{
    /// <summary>
    /// 视图模型定位器 (App 资源 Locator): 登记视图模型和没有视图登记的服务, 视图由此取得 DataContext
    /// </summary>
    public class ViewModelLocator
    {
        static ViewModelLocator()
        {
            // This must run before any ServiceLocator.Current call; it points the common service
            // locator at the same SimpleIoc.Default container that the registrations below fill.
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);

            #region 服务
            // Only these two services are registered here. View models that need other interfaces
            // depend on those being registered before they are built, as UpLoadView does for
            // IUpLoadTask and IReadPapaer.
            SimpleIoc.Default.Register<IAppParam, BLAppParam>();
            SimpleIoc.Default.Register<IUserLogin, BLUserLogin>();
            #endregion

            #region 视图模型
            // Each view model is registered by concrete type and built lazily on first request,
            // with its constructor parameters resolved from the container.
            SimpleIoc.Default.Register<MainViewModel>();
            SimpleIoc.Default.Register<LoginViewModel>();
            SimpleIoc.Default.Register<AppParamViewModel>();
            SimpleIoc.Default.Register<DownLoadViewModel>();
            SimpleIoc.Default.Register<UpLoadViewModel>();
            SimpleIoc.Default.Register<SelectDBFileViewModel>();
            SimpleIoc.Default.Register<ReadPaperViewModel>();
            SimpleIoc.Default.Register<RescoreViewModel>();
            SimpleIoc.Default.Register<ProblemPaperViewModel>();
            SimpleIoc.Default.Register<CollectViewModel>();
            SimpleIoc.Default.Register<VerifySubmitScoreViewModel>();
            #endregion
        }

        public MainViewModel Main
        {
            get { return ServiceLocator.Current.GetInstance<MainViewModel>(); }
        }

        public LoginViewModel Login
        {
            get { return ServiceLocator.Current.GetInstance<LoginViewModel>(); }
        }

        public AppParamViewModel AppParam
        {
            get { return ServiceLocator.Current.GetInstance<AppParamViewModel>(); }
        }

        public DownLoadViewModel DownLoad
        {
            get { return ServiceLocator.Current.GetInstance<DownLoadViewModel>(); }
        }

        public UpLoadViewModel UpLoad
        {
            get { return ServiceLocator.Current.GetInstance<UpLoadViewModel>(); }
        }

        public SelectDBFileViewModel SelectDBFile
        {
            get { return ServiceLocator.Current.GetInstance<SelectDBFileViewModel>(); }
        }

        public ReadPaperViewModel ReadPaper
        {
            get { return ServiceLocator.Current.GetInstance<ReadPaperViewModel>(); }
        }

        public RescoreViewModel Rescore
        {
            get { return ServiceLocator.Current.GetInstance<RescoreViewModel>(); }
        }

        public ProblemPaperViewModel ProblemPaper
        {
            get { return ServiceLocator.Current.GetInstance<ProblemPaperViewModel>(); }
        }

        public CollectViewModel Collect
        {
            get { return ServiceLocator.Current.GetInstance<CollectViewModel>(); }
        }

        public VerifySubmitScoreViewModel VerifySubmitScore
        {
            get { return ServiceLocator.Current.GetInstance<VerifySubmitScoreViewModel>(); }
        }
    }
}
