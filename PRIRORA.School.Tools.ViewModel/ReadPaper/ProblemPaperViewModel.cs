/*
 * Submits the paper being read as a problem paper. The command parameter is parsed as an
 * EnumProblemType name and mapped to a code ("1", "2" or "3") and to a display name from
 * TypeNameCH. After the user confirms with Yes, it stops ReadPaperViewModel's stopwatch. It then
 * records a Log with score 0 through BLLog.SubmitScore, passing the elapsed seconds, the rescore
 * flag and the current connection string. Finally it sends NM_ProblemCallback with "True" or
 * "False".
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using CommonServiceLocator;
using PRIRORA.School.Tools.BLL;
using PRIRORA.School.Tools.BLL.Enum;
using PRIRORA.School.Tools.EntityFramework;
using PRIRORA.School.Tools.Resources.Helpers;
using System;
using System.Windows;

namespace PRIRORA.School.Tools.ViewModel.ReadPaper
{
    public class ProblemPaperViewModel : ViewModelBase
    {
        public ProblemPaperViewModel()
        {
        }

        /// <summary>
        /// 原始分数                                                    
        /// </summary>
        private string _ScoreStr = string.Empty;
        /// <summary>
        /// The setter raises no change notification. The value is copied into Log.ScoreStr on
        /// submit.
        /// </summary>
        public string ScoreStr
        {
            get { return _ScoreStr; }
            set { _ScoreStr = value; }
        }

        /// <summary>
        /// 保存问题卷
        /// </summary>
        private RelayCommand<string> _BtnSubmitProblem;
        public RelayCommand<string> BtnSubmitProblem
        {
            get
            {
                Action<string> execute = (o) =>
                {
                    // The default "1" is the PaperError code. A value reaching the default branch
                    // keeps "1" and an empty display name.
                    string problemType = "1", problemConnent = string.Empty;
                    // Enum.Parse needs the parameter to be the name or numeric value of an
                    // EnumProblemType member, otherwise it throws ArgumentException.
                    switch ((EnumProblemType)Enum.Parse(typeof(EnumProblemType), o))
                    {
                        case EnumProblemType.PaperError: problemConnent = TypeNameCH.PaperError; break;
                        case EnumProblemType.AnwserError: problemConnent = TypeNameCH.AnwserError; problemType = "2"; break;
                        case EnumProblemType.OtherError: problemConnent = TypeNameCH.OtherError; problemType = "3"; break;
                        default: break;
                    }
                    // Any answer other than Yes (No, Cancel or closing the box) returns before the
                    // stopwatch is stopped, so timing of the current paper continues.
                    if (MessageBox.Show(string.Format("确认提交 {0} 类型问题卷？", problemConnent), "提交问题卷", MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Yes) != MessageBoxResult.Yes)
                    {
                        return;
                    }

                    bool isScoreSuccess = false;
                    try
                    {
                        ReadPaperViewModel vm = ServiceLocator.Current.GetInstance<ReadPaperViewModel>();
                        // The stopwatch is stopped before its time is read. The cast truncates, so
                        // 12.9 seconds is recorded as 12.
                        vm.SW.Stop();
                        int readTime = (int)vm.SW.Elapsed.TotalSeconds;
                        Log logEntity = new Log()
                        {
                            ProblemType = problemType,
                            Score = 0,
                            ScoreTime = DateTime.Now,
                            ScoreStr = this.ScoreStr,
                            TaskID = vm.CurReadTask.Identification,
                            TypicalType = string.Empty,
                        };

                        // Failures while locating the view model, building the Log or calling
                        // SubmitScore are caught below, which leaves the flag false.
                        isScoreSuccess = new BLLog().SubmitScore(logEntity, readTime, vm.IsRescore, StaticsResource.CurrentConStr);
                    }
                    catch (Exception ex)
                    {
                        isScoreSuccess = false;
                        MessageBox.Show(ex.Message);
                    }
                    // Sent on every path past the confirmation. bool.ToString gives "True" or
                    // "False" as the notification text.
                    Messenger.Default.Send(new NotificationMessage(isScoreSuccess.ToString()), EnumMessages.NM_ProblemCallback);
                };
                // Created once and cached for later reads.
                return _BtnSubmitProblem ?? (_BtnSubmitProblem = new RelayCommand<string>(execute));
            }
        }
    }
}
