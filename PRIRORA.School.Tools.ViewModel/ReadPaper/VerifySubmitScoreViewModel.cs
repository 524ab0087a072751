/*
 * Forwards score-entry input from the view to other parts of the program through the default
 * messenger, and supplies a background colour that follows the theme. A key event is sent as its
 * Key under the GM_SubmitScore token. A clicked string is sent as a notification under
 * NM_ClickSubmitScore. Whatever registers for those tokens handles the score.
 */
namespace PRIRORA.School.Tools.ViewModel.ReadPaper
{
    using GalaSoft.MvvmLight;
    using GalaSoft.MvvmLight.Command;
    using System.Windows.Input;

    /// <summary>
    /// 输入分数
    /// </summary>
    public class VerifySubmitScoreViewModel : ViewModelBase 
    {
        private RelayCommand<KeyEventArgs> _CmdSubmitScore;
        public RelayCommand<KeyEventArgs> CmdSubmitScore
        {
            get
            {
                if (this._CmdSubmitScore == null)
                {
                    // The command is created on first read and then reused, so every binding
                    // shares one instance. The lambda reads o.Key, so the command expects a
                    // non-null KeyEventArgs.
                    this._CmdSubmitScore = new RelayCommand<KeyEventArgs>((o) =>
                    {
                        GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(new GalaSoft.MvvmLight.Messaging.GenericMessage<Key>(o.Key), EnumMessages.GM_SubmitScore);
                    });
                }
                return this._CmdSubmitScore;
            }
        }

        private RelayCommand<string> _CmdClickSubmitScore;
        public RelayCommand<string> CmdClickSubmitScore
        {
            get
            {
                if (this._CmdClickSubmitScore == null)
                {
                    // This command is cached in the same way, and the string parameter becomes the
                    // notification text unchanged.
                    this._CmdClickSubmitScore = new RelayCommand<string>((o) =>
                    {
                        GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(new GalaSoft.MvvmLight.Messaging.NotificationMessage(o), EnumMessages.NM_ClickSubmitScore);
                    });
                }
                return this._CmdClickSubmitScore;
            }
        }

        private string _BackgroudColor = "#333333";
        public string BackgroudColor
        {
            get 
            { 
                 // The colour is worked out again on every read from the ThemeName application
                 // resource, which must exist; for example, "DeepBlue" gives "#A3C3EC". A theme
                 // outside the four cases keeps the stored value, so a value assigned through the
                 // setter is returned only under such a theme.
                 switch (System.Windows.Application.Current.Resources["ThemeName"].ToString())
                 {
                     case "DeepBlue":
                         _BackgroudColor = "#A3C3EC";
                         break;
                     case "Office2010Black":
                         _BackgroudColor = "#838383";
                         break;
                     case "MetropolisDark":
                         _BackgroudColor = "#333333";
                         break;
                     case "MetropolisLight":
                         _BackgroudColor = "#FFFFFF";
                         break;
                 }
                 return _BackgroudColor; 
            }

            set 
            {
                this._BackgroudColor = value;
                this.RaisePropertyChanged("BackgroudColor");
            }
        }

        public VerifySubmitScoreViewModel()
        {

        }
    }
}
