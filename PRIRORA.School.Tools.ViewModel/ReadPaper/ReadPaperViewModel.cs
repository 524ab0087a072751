/*
 * Runs the paper-marking screen. It loads the sub-items and a task through the business services,
 * shows the task's image bytes as a bitmap, and passes scoring, problem-paper, collect and rescore
 * work to other views through Messenger. Those views answer through delegate callbacks such as
 * SubmitScore, CloseRescore and ProblemCallBack. CmdLoadedView has to run first, because it fills
 * SubItems and fetches the first task. GetTask is the common step that clears the per-paper state
 * and fetches the next task, and the CurReadTask setter then rebuilds the image and restarts the
 * stopwatch. IsRescore is set by the rescore flows, passed along on the next submit, and cleared
 * again by GetTask.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using CommonServiceLocator;
using PRIRORA.School.Tools.BLL;
using PRIRORA.School.Tools.BLL.Enum;
using PRIRORA.School.Tools.EntityFramework;
using PRIRORA.School.Tools.EntityFramework.Model;
using PRIRORA.School.Tools.IBLL;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace PRIRORA.School.Tools.ViewModel.ReadPaper
{
    public class ReadPaperViewModel : ViewModelBase
    {
        #region 构造函数
        /// <summary>
        /// Only stores the three services. No data is loaded until CmdLoadedView runs.
        /// </summary>
        public ReadPaperViewModel(
                        ISubItem _ISubItem, ITask _ITask, ILog _ILog

            )
        {
            _BLSubItem = _ISubItem;
            _BLTask = _ITask;
            _BLLog = _ILog;
        }
        #endregion

        #region private
        private ISubItem _BLSubItem;
        private ITask _BLTask;
        private ILog _BLLog;

        /// <summary>
        /// Null means no task is available. The setter then shows the end image instead of a paper.
        /// </summary>
        private Task _CurReadTask;
        private BitmapImage imgSource;
        private IList<SubItemScore> _SubItems;
        /// <summary>
        /// Times how long the current paper has been shown. A non-null task assignment restarts it,
        /// and SubmitScore stops it before reporting the elapsed seconds.
        /// </summary>
        private Stopwatch sw = new Stopwatch();

        /// <summary>
        /// Set by the rescore flows and passed to the log service on submit. GetTask turns it off.
        /// </summary>
        private bool _isRescore; // 是否重阅

        private Visibility _isResVisibility; // 重阅

        private string _submitTotalScore;

        /// <summary>
        /// Cleared by GetTask, so a value never carries over to the next paper.
        /// </summary>
        private string collectImgSource = string.Empty;

        private ICommand _CmdSubmitScore;
        private ICommand _CmdLoadedView;
        private ICommand _CmdZeroScore;
        private ICommand _CmdFullScore;
        private ICommand _CmdRescore;
        private ICommand _CmdRescoreLast;
        private ICommand _CmdCancelRescore;
        private ICommand _CmdProblemSubmit;
        private ICommand _CmdCollectSubmit;

        #endregion

        #region Property

        public Stopwatch SW
        {
            get { return sw; }
        }

        /// <summary>
        /// 获得试卷任务
        /// </summary>
        public Task CurReadTask
        {
            get { return _CurReadTask; }
            set
            {
                _CurReadTask = value;
                RaisePropertyChanged("CurReadTask");
                // Base info is reloaded on every assignment, including null.
                CurrReadStatusInfo.CurBaseInfo = new BLL.BLBaseInfo().GetBaseInfo(StaticsResource.CurrentConStr);

                if (_CurReadTask != null)
                {
                    BitmapImage _BimageImg = new BitmapImage();
                    _BimageImg.BeginInit();
                    // ImgPath holds the image bytes themselves, which are wrapped in a stream for
                    // the bitmap.
                    _BimageImg.StreamSource = new MemoryStream(CurReadTask.ImgPath);
                    _BimageImg.EndInit();

                    // 设置图像
                    ImgSource = _BimageImg;
                    // Restarting here makes the timing count from the moment this paper is
                    // displayed.
                    sw.Restart();
                }
                else
                {
                    // 设置绑定
                    string imgResoucePath = "pack://application:,,,/PRIRORA.School.Tools.Resources;component/Resource/ReadEnd.png";
                    // No task, so the bundled end image is shown. The stopwatch is not restarted.
                    BitmapImage viewImg = new BitmapImage(new Uri(imgResoucePath, UriKind.RelativeOrAbsolute));
                   
                    ImgSource = viewImg;
                }
            }
        }

        public BitmapImage ImgSource
        {
            get { return imgSource; }
            private set
            {
                RaisePropertyChanging("ImgSource");
                imgSource = value;
                RaisePropertyChanged("ImgSource");

                // Every image change is broadcast with an empty payload, so listeners can react to
                // the new paper.
                Messenger.Default.Send(new GalaSoft.MvvmLight.Messaging.GenericMessage<string>(""), EnumMessages.GM_ChangedReadImage);
            }
        }

        public string CollectImgSource
        {
            get { return collectImgSource; }
            set
            {
                RaisePropertyChanging("CollectImgSource");
                collectImgSource = value;
                RaisePropertyChanged("CollectImgSource");
            }
        }

        /// <summary>
        /// 作答阅卷分项
        /// </summary>
        public IList<SubItemScore> SubItems
        {
            get
            {
                return _SubItems;
            }
            set
            {
                _SubItems = value;
                RaisePropertyChanged("SubItems");
            }
        }

        public void SetSubItemScore(decimal subItemID, decimal? score)
        {
            // SubItems must already be loaded by CmdLoadedView, otherwise the query has no source.
            var q = from s in SubItems where s.SubItemID.Equals(subItemID) select s;

            SubItemScore subscore = q.FirstOrDefault<SubItemScore>();

            // An unknown ID or an ID of zero is silently ignored.
            if (subscore != null && !subscore.SubItemID.Equals(new decimal(0)))
            {
                // A null score becomes an empty string, because nullable ToString returns "" when
                // there is no value.
                subscore.Score = score.ToString();
            }
        }

        public ReadStatusInfo CurrReadStatusInfo
        {
            get
            {
                // The field is also initialised at its declaration, so this fallback only matters
                // after the private setter has stored null.
                if (_currReadStatusInfo == null)
                {
                    _currReadStatusInfo = new ReadStatusInfo();
                }
                return _currReadStatusInfo;
            }
            private set
            {
                RaisePropertyChanging("CurrReadStatusInfo");
                _currReadStatusInfo = value;
                RaisePropertyChanged("CurrReadStatusInfo");
            }
        }

        /// <summary>
        /// 获取是否重阅
        /// </summary>
        public bool IsRescore
        {
            get
            {
                return _isRescore;
            }
            set
            {
                // No change notification is raised, so bindings on IsRescore are not refreshed.
                _isRescore = value;
            }
        }


        private Visibility _isShowCancelRescoreBtn = Visibility.Collapsed;

        /// <summary>
        /// 是否显示取消重阅按钮
        /// </summary>
        public Visibility IsShowCancelRescoreBtn
        {
            get
            {
                return _isShowCancelRescoreBtn;
            }
            set
            {
                _isShowCancelRescoreBtn = value;
                RaisePropertyChanged("IsShowCancelRescoreBtn");
            }
        }

        private string _problemPaperContent = string.Empty;

        public string ProblemPaperContent
        {
            get
            {
                return _problemPaperContent;

            }
            set
            {
                // Null or empty is stored as given, which is how GetTask clears the text. Anything
                // else gets the "问题卷:" prefix, so "图像问题" is stored as "问题卷:图像问题".
                if (string.IsNullOrEmpty(value))
                    _problemPaperContent = value;
                else
                    _problemPaperContent = string.Format("问题卷:{0}", value);

                RaisePropertyChanged("ProblemPaperContent");
            }

        }


        /// <summary>
        /// 重阅Button的可见性
        /// </summary>
        public Visibility IsResVisibility
        {
            get
            {
                return _isResVisibility;
            }
            set
            {
                RaisePropertyChanging("IsResVisibility");
                _isResVisibility = value;
                RaisePropertyChanged("IsResVisibility");
            }
        }



        /// <summary>
        /// 上次评分
        /// </summary>
        public string SubmitTotalScore
        {
            get
            {
                // With nothing cached, the first page of ten scored records is fetched and the
                // first record's score is cached as the last score.
                if (string.IsNullOrEmpty(_submitTotalScore))
                {
                    int totalPageCount;
                    List<ScoreRecord> lstItemScores = _BLTask.GetSpotTask(StaticsResource.CurrentConStr, null, out totalPageCount, 1, 10);

                    if (lstItemScores != null && lstItemScores.Count > 0)
                    {
                        _submitTotalScore = lstItemScores[0].Score.ToString();

                    }
                }

                // The display form adds an arrow and a unit: a cached "8" is returned as "↑  8分".
                // With no score the result is "".
                if (!string.IsNullOrEmpty(_submitTotalScore))
                    return string.Format("↑  {0}分", _submitTotalScore);
                else
                    return "";
            }
            set
            {
                RaisePropertyChanging("SubmitTotalScore");
                // Stores the raw score. The getter adds the display formatting.
                _submitTotalScore = value;
                RaisePropertyChanged("SubmitTotalScore");
            }
        }


        private string _typicalType = string.Empty;
        /// <summary>
        /// 典型类型
        /// </summary>
        public string TypicalType
        {
            get
            {
                return _typicalType;

            }
            set
            {
                // No change notification is raised. The value is read when the log is built in
                // SubmitScore.
                _typicalType = value;
            }
        }

        #endregion


        #region Messager-Function

        /// <summary>
        /// 提交评分，并返回成功与否
        /// </summary>
        /// <returns></returns>
        private bool SubmitScore(decimal dItemScore, string strScoreStr)
        {
            bool isSubmitSuccess = true;
            // Stopping first makes the reported time span from display to submit.
            sw.Stop();
            // CurReadTask must be non-null. The submit command is only enabled while a task is
            // present.
            Log log = new Log
            {
                TaskID = CurReadTask.Identification,
                Score = dItemScore,
                ScoreStr = strScoreStr,
                ScoreTime = System.DateTime.Now,
                TypicalType = TypicalType
            };

            try
            {

                // The int cast truncates the elapsed time, so 12.9 seconds is reported as 12.
                isSubmitSuccess = _BLLog.SubmitScore(log,
                                                     (int)sw.Elapsed.TotalSeconds,
                                                     this.IsRescore,
                                                     StaticsResource.CurrentConStr);
                if (isSubmitSuccess)
                {
                    // A successful submit becomes the "last score" shown to the user and reveals
                    // the rescore button.
                    SubmitTotalScore = dItemScore.ToString();
                    this.IsResVisibility = Visibility.Visible;
                }

            }
            catch
            {
                // Any exception counts as a failure. The current paper stays on screen and the
                // stopwatch remains stopped.
                isSubmitSuccess = false;
            }

            if (isSubmitSuccess)
            {
                // The next task is fetched only on success, so a failed submit keeps the same
                // paper.
                GetTask();
            }

            return isSubmitSuccess;
        }

        /// <summary>
        /// 请求任务
        /// </summary>
        private void GetTask()
        {
            // Per-paper state is reset before fetching, so the next paper does not inherit rescore
            // mode, typical type, collect image or problem text.
            if (IsRescore)
            {
                IsRescore = false;
                IsShowCancelRescoreBtn = Visibility.Collapsed;
            }
            if (!string.IsNullOrEmpty(TypicalType))
            {
                TypicalType = string.Empty;
            }
            if (!string.IsNullOrEmpty(CollectImgSource))
            {
                CollectImgSource = string.Empty;
            }

            if (!string.IsNullOrEmpty(ProblemPaperContent))
            {
                ProblemPaperContent = string.Empty;
            }

            // Assigning through the property rebuilds the image and restarts timing.
            CurReadTask = _BLTask.GetTask(StaticsResource.CurrentConStr);
        }

        private void InitProblemScoreStr(IList<SubItemScore> subItems)
        {
            // Builds one "ID~0" pair per sub-item, joined by '|'. Sub-items 11 and 12 give
            // "11~0|12~0", and an empty list gives "".
            StringBuilder strBu = new StringBuilder();

            foreach (SubItemScore item in subItems)
            {
                strBu.Append(string.Format("{0}~{1}|", item.SubItemID, 0));
            }

            ProblemPaperViewModel problemViewModel = ServiceLocator.Current.GetInstance<ProblemPaperViewModel>();
            // The TrimEnd removes only the trailing separator left by the loop.
            problemViewModel.ScoreStr = strBu.ToString().TrimEnd(new char[] { '|' });
        }
        #endregion


        #region
        private ReadStatusInfo _currReadStatusInfo = new ReadStatusInfo();
        #endregion

        #region -Command
        /// <summary>
        /// Lets SubmitScore travel as the callback inside the compute-score message.
        /// </summary>
        private delegate bool SubmitScoreDelegate(decimal dItemScore, string strScoreStr);
        public ICommand CmdSubmitScore
        {
            get
            {
                // Enabled only while a task is loaded.
                Func<bool> canClick = () =>

                {
                    if (CurReadTask == null)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                };

                return _CmdSubmitScore ?? (_CmdSubmitScore = new RelayCommand(() =>
                {
                    // Nothing is submitted here. The message carries SubmitScore as a callback for
                    // whichever recipient handles NMWC_ComputeInputScore.
                    Messenger.Default.Send(new NotificationMessageWithCallback(null, new SubmitScoreDelegate(SubmitScore)),
                        EnumMessages.NMWC_ComputeInputScore);


                }, canClick));
            }
        }


        public ICommand CmdLoadedView
        {
            get
            {
                return _CmdLoadedView ?? (_CmdLoadedView = new RelayCommand(() =>
                {
                    // The sub-item's Identification becomes SubItemScore.SubItemID, the key that
                    // SetSubItemScore matches on.
                    SubItems = _BLSubItem.GetSubItems(StaticsResource.CurrentConStr).
                        Select(q => new SubItemScore
                        {
                            ItemID = q.ItemID,
                            SubItemID = q.Identification,
                            Caption = q.Caption,
                            MaxScore = q.MaxScore,
                            MinScore = q.MinScore,
                            FixScoreStr = q.FixScoreStr
                        }).ToList();

                    // 初始化问题卷
                    this.InitProblemScoreStr(SubItems);

                    // The problem-paper score string is prepared before the first task is fetched.
                    GetTask();

                }));
            }
        }


        /// <summary>
        /// 声明：设置图片为白卷
        /// </summary>
        public ICommand CmdZeroScore
        {
            get
            {
                Func<bool> canClick = () =>
                {
                    if (CurReadTask == null)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                };
                return _CmdZeroScore ?? (_CmdZeroScore = new RelayCommand(() =>
                {
                    // Asks listeners to set every score to zero. The full-score command sends
                    // FullScore the same way.
                    Messenger.Default.Send(new GenericMessage<EnumScoreOpType>(EnumScoreOpType.ZeroScore), EnumMessages.GM_SetZeroOrFullScore);
                }, canClick));
            }
        }

        public ICommand CmdFullScore
        {
            get
            {
                Func<bool> canClick = () =>
                {
                    if (CurReadTask == null)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                };
                return _CmdFullScore ?? (_CmdFullScore = new RelayCommand(() =>
                {
                    Messenger.Default.Send(new GenericMessage<EnumScoreOpType>(EnumScoreOpType.FullScore), EnumMessages.GM_SetZeroOrFullScore);
                }, canClick));
            }
        }

        public ICommand CmdRescore
        {
            get
            {
                return _CmdRescore ?? (_CmdRescore = new RelayCommand(() =>
                {

                    // Opens the rescore view with CloseRescore as the callback.
                    Messenger.Default.Send(new NotificationMessageWithCallback(null, new deleCloseRescore(CloseRescore)), EnumMessages.NM_ShowReascore);
                }));
            }
        }

        public ICommand CmdRescoreLast
        {
            get
            {
                return _CmdRescoreLast ?? (_CmdRescoreLast = new RelayCommand(() =>
                {
                    int totalPageCount;
                    // This is the same first-page query as SubmitTotalScore, and its first record
                    // is treated as the most recently scored paper.
                    List<ScoreRecord> lstItemScores = _BLTask.GetSpotTask(StaticsResource.CurrentConStr, null, out totalPageCount, 1, 10);

                    if (lstItemScores != null && lstItemScores.Count > 0)
                    {
                        // The "密:" prefix is stripped from EncodeID before the task is looked up.
                        CurReadTask = _BLTask.GetTask(lstItemScores[0].EncodeID.Replace("密:", ""), StaticsResource.CurrentConStr);
                        // Marks the next submit as a rescore. GetTask clears this flag again.
                        IsRescore = true;

                        // Sends the earlier ScoreStr in "review" mode so it can be shown again,
                        // with a no-op callback.
                        Messenger.Default.Send(new NotificationMessageWithCallback("review", lstItemScores[0].ScoreStr, new deleBlank(MyDeleBlank)), EnumMessages.GM_SetHistoryScore);
                        // Hidden rather than Collapsed, so the button keeps its layout space while
                        // the cancel button is shown.
                        IsResVisibility = Visibility.Hidden;
                        IsShowCancelRescoreBtn = Visibility.Visible;
                    }
                }));
            }
        }

        public ICommand CmdCancelRescore
        {
            get
            {
                return _CmdCancelRescore ?? (_CmdCancelRescore = new RelayCommand(() =>
                {
                    if (IsRescore)
                        this.CloseRescore(!IsRescore);
                }));
            }
        }
        private delegate void deleBlank();
        /// <summary>
        /// A no-op callback for messages that require a delegate.
        /// </summary>
        public void MyDeleBlank()
        {

        }

        private delegate void deleCloseRescore(bool isRescore);
        public void CloseRescore(bool isRescore)
        {
            // Only false does anything: it fetches the next task, clears entered scores and shows
            // the rescore button again. True leaves the screen unchanged.
            if (!isRescore)
            {
                GetTask();
                Messenger.Default.Send(new GenericMessage<EnumScoreOpType>(EnumScoreOpType.ClearScore), EnumMessages.GM_SetZeroOrFullScore);
                IsResVisibility = Visibility.Visible;
            }

        }

        /// <summary>
        /// 提交问题卷
        /// </summary>
        public ICommand CmdProblemSubmit
        {
            get
            {
                Func<bool> canClick = () =>
                {
                    if (CurReadTask == null)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                };

                return _CmdProblemSubmit ?? (_CmdProblemSubmit = new RelayCommand(() =>
                {
                    // The problem-paper view reports the outcome through ProblemCallBack.
                    Messenger.Default.Send(new NotificationMessageWithCallback(null, new deleProblemCallBack(ProblemCallBack)),
                                            EnumMessages.NM_ShowProblemPaper);
                }, canClick));
            }
        }


        private delegate void deleProblemCallBack(bool isSuccess);
        public void ProblemCallBack(bool isSuccess)
        {
            if (isSuccess)
            {
                // A problem paper is recorded as a last score of "0".
                SubmitTotalScore = "0";

                GetTask();
                Messenger.Default.Send(new GenericMessage<EnumScoreOpType>(EnumScoreOpType.ClearScore), EnumMessages.GM_SetZeroOrFullScore);

            }
            else
            {
                // On failure the current paper stays loaded.
                MessageBox.Show("提交问题卷失败");
            }

        }

        /// <summary>
        /// 收藏提交
        /// </summary>
        public ICommand CmdCollectSubmit
        {
            get
            {
                Func<bool> canClick = () =>
                {
                    if (CurReadTask == null)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                };
                return _CmdCollectSubmit ?? (_CmdCollectSubmit = new RelayCommand(() =>
                {
                    // Opens the collect view with a no-op callback.
                    Messenger.Default.Send(new NotificationMessageWithCallback(null,
                        new deleBlank(MyDeleBlank)), EnumMessages.NM_ShowCollect);


                }, canClick));
            }
        }

        #endregion
    }
}
