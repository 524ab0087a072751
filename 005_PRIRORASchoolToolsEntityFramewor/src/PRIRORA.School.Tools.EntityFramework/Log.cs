namespace PRIRORA.School.Tools.EntityFramework
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Objects.DataClasses;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    using CodeSmith.Data.Rules;

    /// <summary>
    /// Log data provider manager.
    /// </summary>
    [CodeSmith.Data.SortableDataObject]
    [CodeSmith.Data.SearchableDataObject]
    [CodeSmith.Data.ComparableDataObject]
    [CodeSmith.Data.IdentifiableDataObject("TaskID")]
    [CodeSmith.Data.AuditableDataObject]
    [DataContract]
    [XmlType]
    public partial class Log
    {
        /// <summary>
        /// TaskID stored in TaskID property.
        /// </summary>
        private int _taskid;
    
        /// <summary>
        /// Score stored in Score property.
        /// </summary>
        private decimal _score;
    
        /// <summary>
        /// ScoreTime stored in ScoreTime property.
        /// </summary>
        private System.DateTime _scoreTime;
    
        /// <summary>
        /// ScoreStr stored in ScoreStr property.
        /// </summary>
        private string _scorestr;
    
        /// <summary>
        /// ProblemType stored in ProblemType property.
        /// </summary>
        private string _problemtype;
    
        /// <summary>
        /// TypicalType stored in TypicalType property.
        /// </summary>
        private string _typicaltype;
    

        #region Constructors
        #endregion

        #region Mappings

        public static readonly CodeSmith.Data.Mapping<Log, int> TaskIDMapping = DataMap.AddMap<Log, int>(l => l.TaskID, m => m.TaskID = -2147483648, false);

        public static readonly CodeSmith.Data.Mapping<Log, decimal> ScoreMapping = DataMap.AddMap<Log, decimal>(l => l.Score, m => m.Score = 0, false);

        public static readonly CodeSmith.Data.Mapping<Log, System.DateTime> ScoreTimeMapping = DataMap.AddMap<Log, System.DateTime>(l => l.ScoreTime, m => m.ScoreTime = new DateTime(1753, 1, 1), false);

        public static readonly CodeSmith.Data.Mapping<Log, string> ScoreStrMapping = DataMap.AddMap<Log, string>(l => l.ScoreStr, m => m.ScoreStr = null, false);

        public static readonly CodeSmith.Data.Mapping<Log, string> ProblemTypeMapping = DataMap.AddMap<Log, string>(l => l.ProblemType, m => m.ProblemType = null, true);

        public static readonly CodeSmith.Data.Mapping<Log, string> TypicalTypeMapping = DataMap.AddMap<Log, string>(l => l.TypicalType, m => m.TypicalType = null, true);

        #endregion

        #region Properties

        [DataMember]
        public int TaskID
        {
            get { return _taskid; }
            set
            {
                if(value == _taskid)
                    return;
                _taskid = value;
                OnPropertyChanged("TaskID");
            }
        }

        [DataMember]
        public decimal Score
        {
            get { return _score; }
            set
            {
                if(value == _score)
                    return;
                _score = value;
                OnPropertyChanged("Score");
            }
        }

        [DataMember]
        public System.DateTime ScoreTime
        {
            get { return _scoreTime; }
            set
            {
                if(value == _scoreTime)
                    return;
                _scoreTime = value;
                OnPropertyChanged("ScoreTime");
            }
        }

        [DataMember]
        public string ScoreStr
        {
            get { return _scorestr; }
            set
            {
                if(value == _scorestr)
                    return;
                _scorestr = value;
                OnPropertyChanged("ScoreStr");
            }
        }

        [DataMember]
        public string ProblemType
        {
            get { return _problemtype; }
            set
            {
                if(value == _problemtype)
                    return;
                _problemtype = value;
                OnPropertyChanged("ProblemType");
            }
        }

        [DataMember]
        public string TypicalType
        {
            get { return _typicaltype; }
            set
            {
                if(value == _typicaltype)
                    return;
                _typicaltype = value;
                OnPropertyChanged("TypicalType");
            }
        }

        #endregion

        #region Validation

        /// <summary>
        /// Static method used by validation architecture to validate type <see cref="Log"/>.
        /// </summary>
        /// <param name="instance">Instance of <see cref="Log"/> to validate.</param>
        public static void AddValidationRules(Log instance) { }

        #endregion Validation

        #region Transactional Helpers
        #endregion Transactional Helpers
    }
}
