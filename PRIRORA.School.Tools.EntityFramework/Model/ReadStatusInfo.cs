/*
 * Wraps a BaseInfo and derives a one-decimal Speed from its TimeUse and TotalRead. Replacing the
 * BaseInfo raises notifications for both properties.
 */
using System;
using System.Data.Objects.DataClasses;


namespace PRIRORA.School.Tools.EntityFramework.Model
{
    /// <summary>
    /// 阅卷进度，状态栏等中显示的包信息
    /// </summary>
    public class ReadStatusInfo : EntityObject
    {
        public double Speed
        {
            get
            {
                // TimeUse 100 with TotalRead 30 gives 3.3; if either is 0, TimeUse itself is used,
                // so TimeUse 50 with TotalRead 0 gives 50.
                double divisor = CurBaseInfo.TotalRead == 0 || CurBaseInfo.TimeUse == 0 ? CurBaseInfo.TimeUse : (double)CurBaseInfo.TimeUse / CurBaseInfo.TotalRead;
                return Math.Round(divisor, 1);
            }
        }

        //当前包信息
        private BaseInfo _curBaseInfo;

        public BaseInfo CurBaseInfo
        {
            get
            {
                // Lazily creates an empty BaseInfo, so Speed never reads null; a fresh BaseInfo
                // yields Speed 0.
                if (_curBaseInfo == null)
                {
                    _curBaseInfo = new BaseInfo();
                }
                return _curBaseInfo;
            }
            set
            {
                this.ReportPropertyChanging("CurBaseInfo");
                this._curBaseInfo = value;
                this.ReportPropertyChanged("CurBaseInfo");
                // Speed has no field of its own, so replacing CurBaseInfo must announce it too.
                this.ReportPropertyChanged("Speed");
            }
        }
    }
}
