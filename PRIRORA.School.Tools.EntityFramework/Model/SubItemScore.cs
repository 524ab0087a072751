/*
 * Holds one sub-item's scoring limits and the score entered for it. Only Score raises
 * PropertyChanged, so a bound score box updates when code sets it, while changes to the other
 * properties are not announced.
 */
using System.ComponentModel;

namespace PRIRORA.School.Tools.EntityFramework.Model
{
    /// <summary>
    /// 评卷界面的小题给分
    /// </summary>
    public class SubItemScore : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public decimal ItemID { get; set; }

        public decimal SubItemID { get; set; }

        public string Caption { get; set; }

        public decimal MaxScore { get; set; }

        public decimal MinScore { get; set; }

        /// <summary>
        /// 固定分值, 如 0,1,2,3
        /// </summary>
        public string FixScoreStr { get; set; }

        private string _score;

        /// <summary>
        /// 给分 (回评、零分、满分时由程序改变, 通知给分框)
        /// </summary>
        public string Score
        {
            get { return _score; }
            set
            {
                // The field is assigned before the event is raised, so handlers that read Score
                // see the new value. The event fires on every set, even when the value is
                // unchanged.
                _score = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Score"));
                }
            }
        }
    }
}
