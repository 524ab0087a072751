/*
 * Toggles the marking of the current paper as a typical excellent or fault sample. The state is
 * shared with the ReadPaperViewModel obtained from ServiceLocator: its CollectImgSource holds the
 * badge image path, and its TypicalType holds "1" for excellent, "2" for fault, or empty.
 * IsGoodPaper and IsBadPaper drive the visibility of the two badges in this view. CMDClosed hides
 * both badges without touching ReadPaperViewModel.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using CommonServiceLocator;
using PRIRORA.School.Tools.BLL.Enum;
using System;
using System.Windows;

namespace PRIRORA.School.Tools.ViewModel.ReadPaper
{
    /// <summary>
    /// 采集评卷样卷
    /// </summary>
    public class CollectViewModel : ViewModelBase
    {
        /// <summary>
        /// Command parameter values. Only "excellent" is compared, and any other parameter is
        /// handled as fault.
        /// </summary>
        private const string collectParamExcellent = "excellent";
        private const string collectParamFault = "fault";
        private const string imageExcellentPath = "/PRIRORA.School.Tools.Resources;component/Resource/excellent.png";
        private const string imageFaultPath = "/PRIRORA.School.Tools.Resources;component/Resource/fault.png";

        /// <summary>
        /// Codes written into ReadPaperViewModel.TypicalType.
        /// </summary>
        private const string typicalTypeExcellent = "1";
        private const string typicalTypeFault = "2";

        private RelayCommand<string> _CMDCollect;
        public RelayCommand<string> CMDCollect
        {
            get
            {
                Action<string> execute = (o) =>
                {
                    ReadPaperViewModel vm = ServiceLocator.Current.GetInstance<ReadPaperViewModel>();
                    // The parameter must be non-null for Equals. Example: with no image set,
                    // "excellent" sets the excellent image, type "1", shows the good badge and
                    // hides the bad one. Pressing "excellent" again clears both fields and hides
                    // the good badge. If the fault image was set, "excellent" switches it to
                    // excellent.
                    if (o.Equals(collectParamExcellent))
                    {
                        if (string.IsNullOrEmpty(vm.CollectImgSource) || vm.CollectImgSource.Equals(imageFaultPath))
                        {
                            vm.CollectImgSource = imageExcellentPath;
                            vm.TypicalType = typicalTypeExcellent;
                            IsGoodPaper = Visibility.Visible;
                            IsBadPaper = Visibility.Collapsed;
                        }
                        else
                        {
                            // This clearing branch only collapses IsGoodPaper, and IsBadPaper
                            // keeps its current value.
                            vm.CollectImgSource = string.Empty;
                            vm.TypicalType = string.Empty;
                            IsGoodPaper = Visibility.Collapsed;
                        }
                    }
                    else
                    {
                        // Mirrors the excellent branch: an empty image or the excellent image
                        // switches to fault, and a fault image clears it.
                        if (string.IsNullOrEmpty(vm.CollectImgSource) || vm.CollectImgSource.Equals(imageExcellentPath))
                        {
                            vm.CollectImgSource = imageFaultPath;
                            vm.TypicalType = typicalTypeFault;
                            IsBadPaper = Visibility.Visible;
                            IsGoodPaper = Visibility.Collapsed;
                        }
                        else
                        {
                            vm.CollectImgSource = string.Empty;
                            vm.TypicalType = string.Empty;
                            IsBadPaper = Visibility.Collapsed;
                        }
                    }
                };
                // A new command instance is built and stored on every get.
                return _CMDCollect = new RelayCommand<string>(execute);
            }
        }

        private RelayCommand<string> _CMDClosed;
        public RelayCommand<string> CMDClosed
        {
            get
            {
                Action<string> execute = (o) =>
                {
                    // The parameter is ignored. CollectImgSource and TypicalType on
                    // ReadPaperViewModel remain as they were.
                    IsBadPaper = Visibility.Collapsed;
                    IsGoodPaper = Visibility.Collapsed;
                };
                return _CMDClosed = new RelayCommand<string>(execute);
            }
        }

        /// <summary>
        /// Both badges start collapsed.
        /// </summary>
        private Visibility _IsGoodPaper = Visibility.Collapsed;
        public Visibility IsGoodPaper
        {
            get
            {
                return _IsGoodPaper;
            }
            set
            {
                _IsGoodPaper = value;
                RaisePropertyChanged("IsGoodPaper");
            }
        }

        private Visibility _IsBadPaper = Visibility.Collapsed;
        public Visibility IsBadPaper
        {
            get
            {
                return _IsBadPaper;
            }
            set
            {
                _IsBadPaper = value;
                RaisePropertyChanged("IsBadPaper");
            }
        }
    }
}
