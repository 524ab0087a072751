namespace PRIRORA.School.Tools.EntityFramework.Model
{
    /// <summary>
    /// 数据库间点基本信息的实体
    /// </summary>
    public class DBFileInfoModel 
    {
        /// <summary>
        /// Plain holder with no change notification. Every value, including the count, is held as
        /// text.
        /// </summary>
        public string EPName { get; set; }

        /// <summary>
        /// 未阅题目数量(或者已阅题目数量)
        /// </summary>
        public string NoReadTaskNum { get; set; }

        public string SubjectName { get; set; }

        /// <summary>
        /// 题目标题
        /// </summary>
        public string ItemCaption { get; set; }
    }
}
