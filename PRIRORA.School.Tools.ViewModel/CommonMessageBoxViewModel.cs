/*
 * Empty view model with no state or behaviour of its own.
 */
using GalaSoft.MvvmLight;

namespace PRIRORA.School.Tools.ViewModel
{
    public class CommonMessageBoxViewModel : ViewModelBase
    {
        public CommonMessageBoxViewModel()
        {
        }
    }
}
