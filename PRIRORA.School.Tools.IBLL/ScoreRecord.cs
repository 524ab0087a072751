using System;

namespace PRIRORA.School.Tools.IBLL
{
    /// <summary>
    /// 抽查试卷的实体
    /// </summary>
    [Serializable]
    public class ScoreRecord
    {
        /// <summary>
        /// 任务ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int TaskID { get; set; }

        /// <summary>
        /// 密号
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string EncodeID { get; set; }

        /// <summary>
        /// 分数
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal Score { get; set; }
        /// <summary>
        /// Carried alongside Score as text. Nothing in this class keeps the two in step, so a
        /// caller that sets one must set the other.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ScoreStr { get; set; }

        /// <summary>
        /// 评分类型 Problem TypicalBad
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ProblemType { get; set; }
        /// <summary>
        /// 评分时间
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public DateTime ScoreTime { get; set; }
    }
}
