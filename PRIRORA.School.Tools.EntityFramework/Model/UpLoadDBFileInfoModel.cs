/*
 * Describes one task package in the upload list, adding file, package and progress fields to
 * DBFileInfoModel. Only Status notifies listeners, so the list can show upload progress while the
 * other fields are shown as first set.
 */
using System.ComponentModel;

namespace PRIRORA.School.Tools.EntityFramework.Model
{
    /// <summary>
    /// 上传列表中的任务包
    /// </summary>
    public class UpLoadDBFileInfoModel : DBFileInfoModel, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string FileName { get; set; }

        public string FilePath { get; set; }

        public string PackageSN { get; set; }

        public decimal ItemID { get; set; }

        public int TotalRead { get; set; }

        private string _status;

        /// <summary>
        /// 上传状态 (上传过程中改变)
        /// </summary>
        public string Status
        {
            get { return _status; }
            set
            {
                // Raised on every assignment, including a repeat of the same text.
                _status = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Status"));
                }
            }
        }
    }
}
