using System.Windows;

namespace PRIRORA.School.Tools
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        static App()
        {
            // Captures the UI thread's dispatcher before any view model marshals work back to it.
            GalaSoft.MvvmLight.Threading.DispatcherHelper.Initialize();
        }
    }
}
