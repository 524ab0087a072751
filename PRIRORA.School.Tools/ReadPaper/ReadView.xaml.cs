/*
 * Runs the paper-marking window: it registers the business services, binds the thumbnail to the
 * image scroller, and answers messenger requests from the view model. Score requests find the
 * score text boxes inside the input control, then validate and sum them, fill them, or clear them.
 * A valid set is submitted through the sender's callback. Other requests open the rescore,
 * problem-paper and collect dialogs and pass their results back. History scores and clears go into
 * the view model, keyed by each box's Tag. On unload, the service registrations and all of this
 * window's messenger subscriptions are removed.
 */
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using PRIRORA.School.Tools.BLL;
using PRIRORA.School.Tools.BLL.Enum;
using PRIRORA.School.Tools.IBLL;
using PRIRORA.School.Tools.ReadPaper.UControl;
using PRIRORA.School.Tools.Resources.Utility;
using PRIRORA.School.Tools.ViewModel;
using PRIRORA.School.Tools.ViewModel.ReadPaper;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace PRIRORA.School.Tools.ReadPaper
{
    /// <summary>
    /// ReadView.xaml 的交互逻辑
    /// </summary>
    public partial class ReadView
    {
        public ReadView()
        {
            // These registrations are undone in the Unloaded handler, so each ReadView instance
            // holds its own set while it is loaded.
            SimpleIoc.Default.Register<ISubItem, BLSubItem>();
            SimpleIoc.Default.Register<ITask, BLTask>();
            SimpleIoc.Default.Register<ILog, BLLog>();

            InitializeComponent();

            // The thumbnail viewbox's DataContext is the image scroll viewer element itself, not
            // the window's view model.
            ucStatusInfo.vbThumbnail.SetBinding(DataContextProperty, new Binding(".") { Source = ucReadImage.imgScroll });

            #region 注册MVVM light 消息

            Messenger.Default.Register<NotificationMessageWithCallback>(this, EnumMessages.NM_ShowReascore, (msg) =>
            {
                RescoreView window = new RescoreView { Owner = this };
                // The dialog's outcome is passed to the sender's callback as a bool.
                bool isOK = window.ShowDialog().Value;
                msg.Execute(isOK);
            });

            Messenger.Default.Register<NotificationMessageWithCallback>(this, EnumMessages.GM_SetHistoryScore, (msg) =>
            {
                IList<TextBox> textBoxScores = CommonHelper.GetChildObjects<TextBox>(ucInputScore.itemsControl_ScoreInput, "txtScore");
                SetHistoryScore(msg.Notification, textBoxScores);

                // The sender is called back only when it identifies itself as "rescore"; other
                // senders just get the boxes filled.
                if (msg.Sender.ToString().Equals("rescore"))
                {
                    msg.Execute();
                }
            });

            Messenger.Default.Register<NotificationMessageWithCallback>(this, EnumMessages.NMWC_ComputeInputScore, (msg) =>
            {
                IList<TextBox> textBoxScores = CommonHelper.GetChildObjects<TextBox>(ucInputScore.itemsControl_ScoreInput, "txtScore");
                decimal dScore = 0;
                decimal dResult = 0;
                StringBuilder sbScore = new StringBuilder();

                // An empty, invalid or non-numeric box stops the whole submission: that box is
                // selected and focused, and nothing is sent.
                foreach (TextBox item in textBoxScores)
                {
                    if (string.IsNullOrEmpty(item.Text))
                    {
                        item.SelectAll();
                        item.Focus();

                        return;
                    }

                    if ((bool)item.GetValue(Validation.HasErrorProperty))
                    {
                        item.SelectAll();
                        item.Focus();

                        return;
                    }

                    if (decimal.TryParse(item.Text, out dResult))
                    {
                        dScore += dResult;
                    }
                    else
                    {
                        item.SelectAll();
                        item.Focus();

                        return;
                    }

                    //拼接字符串，用于回调保存题目及分数
                    sbScore.Append(string.Format("{0}~{1}|", item.Tag, item.Text));
                }

                // With the confirmation option on, the total is shown for approval first;
                // declining returns focus to the last score box without submitting.
                if (StaticsResource.IsShowSubmitView)
                {
                    VerifySubmitScoreView verifyView = new VerifySubmitScoreView(dScore.ToString());
                    verifyView.Focus();
                    bool isOk = verifyView.ShowDialog().Value;
                    if (isOk)
                    {
                        SubmitScore(msg, dScore, sbScore, textBoxScores);
                    }
                    else
                    {
                        textBoxScores[textBoxScores.Count - 1].Focus();
                    }
                }
                else
                {
                    SubmitScore(msg, dScore, sbScore, textBoxScores);
                }
            });

            Messenger.Default.Register<GenericMessage<EnumScoreOpType>>(this, EnumMessages.GM_SetZeroOrFullScore, (msg) =>
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                IList<TextBox> textBoxScores = CommonHelper.GetChildObjects<TextBox>(ucInputScore.itemsControl_ScoreInput, "txtScore");

                switch (msg.Content)
                {
                    case EnumScoreOpType.FullScore:
                        foreach (TextBox item in textBoxScores)
                        {
                            // The full mark is the last non-empty entry of the tooltip's comma
                            // list, e.g. "0,1,2," gives "2".
                            string[] subItemScores = item.ToolTip.ToString().Split(',');
                            var score = Array.FindLast(subItemScores, str =>
                                {
                                    if (!string.IsNullOrEmpty(str))
                                    {
                                        return true;
                                    }

                                    return false;
                                });

                            item.Text = score;
                        }

                        // After filling, focus moves on from the last box, the same as tabbing out
                        // of it.
                        textBoxScores[textBoxScores.Count - 1].MoveFocus(tRequest);
                        break;
                    case EnumScoreOpType.ZeroScore:
                        foreach (TextBox item in textBoxScores)
                        {
                            item.Text = "0";
                        }

                        textBoxScores[textBoxScores.Count - 1].MoveFocus(tRequest);
                        break;
                    case EnumScoreOpType.ClearScore:
                        ClearScoreTextBox(textBoxScores);
                        break;
                    default:
                        break;
                }
            });

            Messenger.Default.Register<NotificationMessageWithCallback>(this, EnumMessages.NM_ShowProblemPaper, (msg) =>
            {
                ProblemPaperView problemPaperView = new ProblemPaperView { Owner = this };
                problemPaperView.BtnClicked = false;
                // Escape closes the dialog without setting BtnClicked, so only a close caused by
                // the dialog's callback message reaches the sender's callback.
                bool isOK = problemPaperView.ShowDialog().Value;

                if (!problemPaperView.BtnClicked)
                {
                    return;
                }

                msg.Execute(isOK);
            });

            Messenger.Default.Register<NotificationMessageWithCallback>(this, EnumMessages.NM_ShowCollect, (msg) =>
            {
                CollectView window = new CollectView { Owner = this };
                window.ShowDialog();
            });

            // Unregister(this) drops every messenger subscription of this window, under all of the
            // tokens registered above.
            this.Unloaded += (o, e) =>
                {
                    //主要用于切换时保证ucReadImage控件的完整使用
                    SimpleIoc.Default.Unregister<ITask>();
                    SimpleIoc.Default.Unregister<ISubItem>();
                    SimpleIoc.Default.Unregister<ILog>();
                    Messenger.Default.Unregister(this);
                };

            #endregion
        }

        /// <summary>
        /// Clears by setting each sub-item's score to null in the view model, keyed by the box's
        /// Tag parsed as a decimal; the text boxes themselves are not written here.
        /// </summary>
        private void ClearScoreTextBox(IList<TextBox> textboxList)
        {
            foreach (TextBox item in textboxList)
            {
                ((ReadPaperViewModel)DataContext).SetSubItemScore(decimal.Parse(item.Tag.ToString()), null);
            }
        }

        /// <summary>
        /// The callback receives the total and the joined tag~score string and returns a bool. Only
        /// on true are the scores cleared and focus sent back to the first box.
        /// </summary>
        private void SubmitScore(NotificationMessageWithCallback msg, decimal dScore, StringBuilder sbScore, IList<TextBox> textBoxScores)
        {
            //回调(用于提交分数)
            bool isSuccess = (bool)msg.Execute(dScore, sbScore.ToString().TrimEnd('|'));
            if (isSuccess)
            {
                ClearScoreTextBox(textBoxScores);
                textBoxScores[0].Focus();
            }
        }

        private void SetHistoryScore(string scoreStr, IList<TextBox> textboxList)
        {
            // "*" fills every box with 0 directly instead of going through the view model.
            if (scoreStr.Equals("*"))
            {
                foreach (TextBox item in textboxList)
                {
                    item.Text = "0";
                }

                return;
            }

            string[] arrScores = scoreStr.Split('|');

            // Scores are matched to boxes by position, not by the tag in the string. For example,
            // "1~3|2~4.5" gives box 0 the score 3 and box 1 the score 4.5, each stored under that
            // box's own Tag; extra items on either side are ignored.
            for (int i = 0; i < textboxList.Count && i < arrScores.Length; i++)
            {
                string[] arr2 = arrScores[i].Split('~');

                ((ReadPaperViewModel)DataContext).SetSubItemScore(decimal.Parse(textboxList[i].Tag.ToString()), decimal.Parse(arr2[1]));
            }
        }
    }
}
