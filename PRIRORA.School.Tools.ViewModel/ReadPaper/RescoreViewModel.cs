/*
 * Lists papers that were already scored, ten per page, so one can be opened again for review or
 * rescoring. The ScoreRecordList getter re-queries on every read using CurrentPageNo.
 * GetScoreRecordList also updates PageCnt and replaces problem codes with display text. The paging
 * commands change CurrentPageNo and then re-query. A left or right click loads the chosen record's
 * task into the ReadPaperViewModel from the service locator, sends its ScoreStr to the scoring
 * view, and receives RescoreClick, which asks the rescore view to close.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using PRIRORA.School.Tools.IBLL;
using PRIRORA.School.Tools.BLL;

using PRIRORA.School.Tools.EntityFramework;
using CommonServiceLocator;

namespace PRIRORA.School.Tools.ViewModel.ReadPaper
{
    public class RescoreViewModel : ViewModelBase
    {
        #region 构造函数

        public RescoreViewModel(ITask _ITask)
        {
            _BLTask = _ITask;
        }
        #endregion

        #region 错误类型

        /// <summary>
        /// Codes that arrive in ScoreRecord.ProblemType and are replaced with text in
        /// GetScoreRecordList.
        /// </summary>
        private const string paperError = "1";
        private const string anwserError = "2";
        private const string otherError = "3";

        #endregion

        #region Private

        private ITask _BLTask;

        /// <summary>
        /// Pages are numbered from 1.
        /// </summary>
        private int _CurrentPageNo = 1;
        /// <summary>
        /// Not read anywhere in this class.
        /// </summary>
        private bool _IsRescoreClose;

        /// <summary>
        /// 最大页码数
        /// </summary>
        private int _PageCnt;

        private List<ScoreRecord> _ScoreRecordList;

        #endregion

        #region Property

        public bool IsRescoreClose
        {
            get
            {
                return _IsRescoreClose;
            }
            set
            {
                _IsRescoreClose = value;
            }
        }

        /// <summary>
        /// 当前页码
        /// </summary>
        public int CurrentPageNo
        {
            get
            {
                return _CurrentPageNo;
            }
            set
            {
                _CurrentPageNo = value;
                RaisePropertyChanged("CurrentPageNo");
            }
        }

        public int PageCnt
        {
            get
            {
                return _PageCnt;
            }
            set
            {
                _PageCnt = value;
                RaisePropertyChanged("PageCnt");
            }
        }

        public List<ScoreRecord> ScoreRecordList
        {
            get
            {
                // Every read runs a fresh query, so any binding refresh of this property goes to
                // the business layer and also resets PageCnt.
                _ScoreRecordList = GetScoreRecordList();
                return _ScoreRecordList;
            }
            set
            {
                RaisePropertyChanging("ScoreRecordList");
                _ScoreRecordList = value;
                RaisePropertyChanged("ScoreRecordList");
            }
        }


        /// <summary>
        /// 获取阅卷界面实例
        /// </summary>
        public ReadPaperViewModel CurrentReadPaperVMInstance
        {
            get
            {
                // Resolved from the service locator on every access rather than stored.
                return ServiceLocator.Current.GetInstance<ReadPaperViewModel>();
            }
        }

        #endregion

        #region Method

        public List<ScoreRecord> GetScoreRecordList()
        {
            int totalPageCount;
            // The page size is fixed at 10, and the total page count comes back through the out
            // parameter.
            List<ScoreRecord> lstItemScores = _BLTask.GetSpotTask(StaticsResource.CurrentConStr, null, out totalPageCount, CurrentPageNo, 10);

            this.PageCnt = totalPageCount;

            // The service must return a list, because a null result would make this foreach throw.
            foreach (var item in lstItemScores)
            {
                // Records are changed in place, and codes outside "1" to "3" are left as they are.
                switch (item.ProblemType)
                {
                    case paperError: { item.ProblemType = "图像问题"; break; }
                    case anwserError: { item.ProblemType = "作答问题"; break; }
                    case otherError: { item.ProblemType = "其他问题"; break; }
                }
            }
            return lstItemScores;
        }
        #endregion

        private RelayCommand<int> _FirstPageCommand;
        public RelayCommand<int> FirstPageCommand
        {
            get
            {
                // The int parameter is unused. CanExecute disables the command on page 1.
                return _FirstPageCommand ?? (_FirstPageCommand = new RelayCommand<int>(
                    o =>
                    {
                        CurrentPageNo = 1;
                        ScoreRecordList = GetScoreRecordList();
                    },
                    i => CurrentPageNo != 1));
            }
        }

        private RelayCommand<int> _LastPageCommand;
        public RelayCommand<int> LastPageCommand
        {
            get
            {

                return _LastPageCommand ?? (_LastPageCommand = new RelayCommand<int>(
                    o =>
                    {
                        // Jumps straight to the last page reported by the most recent query.
                        CurrentPageNo = PageCnt;
                        ScoreRecordList = GetScoreRecordList();

                    },
                    i => CurrentPageNo != PageCnt));
            }
        }

        private RelayCommand<int> _PrePageCommand;

        public RelayCommand<int> PrePageCommand
        {
            get
            {
                return _PrePageCommand ?? (_PrePageCommand = new RelayCommand<int>(
                    o =>
                    {
                        // Repeats the CanExecute condition in case the command runs anyway.
                        if (CurrentPageNo.Equals(1))
                        {
                            MessageBox.Show("已到首页!");
                            return;
                        }

                        CurrentPageNo -= 1;
                        ScoreRecordList = GetScoreRecordList();
                    },
                    i => CurrentPageNo != 1));
            }
        }

        private RelayCommand<int> _NextPageCommand;

        /// <summary>
        /// 下一页命令
        /// </summary>
        public RelayCommand<int> NextPageCommand
        {
            get
            {
                return _NextPageCommand ?? (_NextPageCommand = new RelayCommand<int>(
                   o =>
                   {
                       // With PageCnt 3 and CurrentPageNo 3 the message is shown and nothing is
                       // fetched.
                       if (CurrentPageNo.Equals(PageCnt))
                       {
                           MessageBox.Show("已到最后一页!");
                           return;
                       }

                       CurrentPageNo += 1;
                       ScoreRecordList = GetScoreRecordList();
                   },
                    i => CurrentPageNo != PageCnt));
            }

        }

        private RelayCommand<ScoreRecord> _RescoreLeftClickCommand;
        private RelayCommand<ScoreRecord> _RescoreRightClickCommand;

        public RelayCommand<ScoreRecord> RescoreLeftClickCommand
        {
            get
            {

                return _RescoreLeftClickCommand ?? (_RescoreLeftClickCommand = new RelayCommand<ScoreRecord>((o) =>
                                {
                                    // Review mode: loads the task without setting IsRescore, and
                                    // the problem text is prefixed by the target's setter.
                                    CurrentReadPaperVMInstance.CurReadTask = GetRescoreTask(o);
                                    CurrentReadPaperVMInstance.ProblemPaperContent = o.ProblemType;
                                    Messenger.Default.Send(new NotificationMessageWithCallback("review", o.ScoreStr, new DeleRescoreClick(RescoreClick)), EnumMessages.GM_SetHistoryScore);

                                }));
            }
        }


        public RelayCommand<ScoreRecord> RescoreRightClickCommand
        {
            get
            {

                return _RescoreRightClickCommand ?? (_RescoreRightClickCommand = new RelayCommand<ScoreRecord>((o) =>
                {
                    CurrentReadPaperVMInstance.CurReadTask = GetRescoreTask(o);
                    // Rescore mode: flags the next submit as a rescore, shows the cancel button
                    // and hides the rescore button.
                    CurrentReadPaperVMInstance.IsRescore = true;
                    CurrentReadPaperVMInstance.IsShowCancelRescoreBtn = Visibility.Visible;
                    CurrentReadPaperVMInstance.IsResVisibility = Visibility.Collapsed;
                    CurrentReadPaperVMInstance.ProblemPaperContent = o.ProblemType;
                    Messenger.Default.Send(new NotificationMessageWithCallback("rescore", o.ScoreStr, new DeleRescoreClick(RescoreClick)), EnumMessages.GM_SetHistoryScore);

                }));
            }
        }

        private PRIRORA.School.Tools.EntityFramework.Task GetRescoreTask(ScoreRecord scoreRecord)
        {
            // The "密:" prefix is stripped from EncodeID before the task is looked up.
            return _BLTask.GetTask(scoreRecord.EncodeID.Replace("密:", ""), StaticsResource.CurrentConStr);
        }

        private delegate void DeleRescoreClick();
        private void RescoreClick()
        {
            // Run as the callback from the scoring view, asking the rescore view to close.
            Messenger.Default.Send(new NotificationMessage(""), EnumMessages.GM_CloseRescoreView);
        }

    }
}
