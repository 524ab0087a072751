using PRIRORA.School.Tools.BProxy.WCFProxy;
using PRIRORA.School.Tools.EntityFramework;

namespace PRIRORA.School.Tools.BLL
{
    /// <summary>
    /// 主程序静态常量集
    /// </summary>
    public class StaticsResource
    {
        /// <summary>
        /// 当前登录用户
        /// </summary>
        public static DEUserBase CurrentUser { get; set; }

        /// <summary>
        /// 当前连接地址
        /// </summary>
        public static string CurrentConStr { get; set; }
        /// <summary>
        /// 当前评分任务
        /// </summary>
        public static Task CurrentTask { get; set; }

        /// <summary>
        /// 当前主题
        /// </summary>
        public static string CurrentTheme { get; set; }

        /// <summary>
        /// Starts true, so the submit view is shown until code sets it false.
        /// </summary>
        private static bool isShowSubmitView = true;

        /// <summary>
        ///控制呈现或关闭任务提交时的视图
        /// </summary>
        public static bool IsShowSubmitView
        {
            // The backing field is static, so one value is shared by every caller in the process.
            get { return isShowSubmitView; }
            set { isShowSubmitView = value; }
        }
    }
}
