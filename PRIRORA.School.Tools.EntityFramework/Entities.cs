/*
 * Defines seven Entity Framework entity classes deriving from EntityObject: BaseInfo, Log,
 * Problem, SubItem, SubLog, Task and Typical. Attributes map each class to the model entity type
 * of the same name. Every scalar setter compares the new value with its backing field and acts
 * only when they differ. It then calls a partial Changing hook, reports the coming change, stores
 * the value through StructuralObject.SetValidValue, reports the change, and calls a partial
 * Changed hook. Each static Create method assigns exactly the non-nullable properties, in
 * declaration order, and leaves nullable ones null. SubItem and SubLog have two-part keys; the
 * others have one key property.
 */
using System.Data.Objects.DataClasses;

namespace PRIRORA.School.Tools.EntityFramework {
    #region Entities
    #region BaseInfo
    /// <summary>
    /// There are no comments for BaseInfo in the schema.
    /// </summary>
    /// <KeyProperties>
    /// PackageID
    /// </KeyProperties>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="PRIRORA.School.Tools.EntityFramework", Name="BaseInfo")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.ComponentModel.DataAnnotations.ScaffoldTable(true)]
    public partial class BaseInfo : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
    
        /// <summary>
        /// Create a new BaseInfo object.
        /// </summary>
        /// <param name="packageID">Initial value of PackageID.</param>
        /// <param name="epid">Initial value of Epid.</param>
        /// <param name="ePName">Initial value of EPName.</param>
        /// <param name="examID">Initial value of ExamID.</param>
        /// <param name="sid">Initial value of Sid.</param>
        /// <param name="subjectName">Initial value of SubjectName.</param>
        /// <param name="itemID">Initial value of ItemID.</param>
        /// <param name="fullScore">Initial value of FullScore.</param>
        /// <param name="userName">Initial value of UserName.</param>
        /// <param name="userPWD">Initial value of UserPWD.</param>
        /// <param name="timeUse">Initial value of TimeUse.</param>
        /// <param name="totalRead">Initial value of TotalRead.</param>
        /// <param name="packageSN">Initial value of PackageSN.</param>
        /// <param name="status">Initial value of Status.</param>
        public static BaseInfo CreateBaseInfo(global::System.Int32 packageID, global::System.Int32 epid, global::System.String ePName, global::System.Int32 examID, global::System.Int32 sid, global::System.String subjectName, global::System.Decimal itemID, global::System.Decimal fullScore, global::System.String userName, global::System.String userPWD, global::System.Int32 timeUse, global::System.Int32 totalRead, global::System.String packageSN, global::System.Int32 status) {
            // The new instance starts with default fields (0 for numbers, null for strings), so
            // each assignment below raises notifications only when its argument differs from that
            // default. For example, packageID 0 leaves PackageID untouched with no events.
            // ItemCaption is not a parameter and stays null.
            BaseInfo baseInfo = new BaseInfo();
            baseInfo.PackageID = packageID;
            baseInfo.Epid = epid;
            // A null ePName equals the null starting field, so the setter skips its body and
            // SetValidValue never sees the value; the non-null flag applies only once a differing
            // value is assigned.
            baseInfo.EPName = ePName;
            baseInfo.ExamID = examID;
            baseInfo.Sid = sid;
            baseInfo.SubjectName = subjectName;
            baseInfo.ItemID = itemID;
            baseInfo.FullScore = fullScore;
            baseInfo.UserName = userName;
            baseInfo.UserPWD = userPWD;
            baseInfo.TimeUse = timeUse;
            baseInfo.TotalRead = totalRead;
            baseInfo.PackageSN = packageSN;
            baseInfo.Status = status;
            // The object comes back detached from any context; nothing here attaches or adds it.
            return baseInfo;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for PackageID in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 PackageID {
            // Key property of BaseInfo (EntityKeyProperty=true), so its value is what identifies
            // the entity; reading it involves no tracking, only the setter does.
            get {
                return _packageID;
            }
            set {
                // Equality guard. Assigning the value already held, such as 7 over 7, skips both
                // hooks and both reports, so the entity is not reported as modified.
                if (_packageID != value) {
                    // Runs before anything changes, so an implementation in another part of this
                    // partial class still sees the old _packageID and could throw to stop the
                    // assignment.
                    OnPackageIDChanging(value);
                    // Must come before the write so the change tracker can note the original
                    // value; the literal has to match the property name, and it must be updated if
                    // the property is renamed.
                    ReportPropertyChanging("PackageID");
                    // For an Int32 the helper hands the value back for storage; the write sits
                    // between the two reports so listeners see old and new states in the right
                    // order.
                    _packageID = StructuralObject.SetValidValue(value);
                    // Raised after the field holds the new value, so PropertyChanged listeners and
                    // the tracker read the updated PackageID.
                    ReportPropertyChanged("PackageID");
                    // Reached only when the guard let a different value through, never on a
                    // same-value assignment.
                    OnPackageIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for the key; 0 on a new BaseInfo until a different value is assigned.
        /// </summary>
        private global::System.Int32 _packageID;
        /// <summary>
        /// Bodiless partial declaration; another part of this partial class may implement it,
        /// otherwise the call in the setter has no effect.
        /// </summary>
        partial void OnPackageIDChanging(global::System.Int32 value);
        partial void OnPackageIDChanged();
    
        /// <summary>
        /// There are no comments for Epid in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 Epid {
            // Non-key Int32 column with the same guarded set sequence as PackageID.
            get {
                return _epid;
            }
            set {
                // Plain integer comparison: 12 over 11 gets through, 11 over 11 does not.
                if (_epid != value) {
                    OnEpidChanging(value);
                    // Announces the change under the name Epid; this literal, too, must stay in
                    // step with the property name.
                    ReportPropertyChanging("Epid");
                    _epid = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Epid");
                    OnEpidChanged();
                }
            }
        }
        /// <summary>
        /// Holds the last value accepted by the setter; 0 until set.
        /// </summary>
        private global::System.Int32 _epid;
        partial void OnEpidChanging(global::System.Int32 value);
        partial void OnEpidChanged();
    
        /// <summary>
        /// There are no comments for EPName in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String EPName {
            // Required string (IsNullable=false); the getter returns the field directly, which is
            // null on a new object until a non-null value is assigned.
            get {
                return _ePName;
            }
            set {
                // String inequality compares contents ordinally and case-sensitively, so "abc" to
                // "ABC" counts as a change and is reported.
                if (_ePName != value) {
                    OnEPNameChanging(value);
                    ReportPropertyChanging("EPName");
                    // The false argument tells the helper that null is not allowed here, matching
                    // IsNullable=false; nullable strings such as ItemCaption pass true instead.
                    _ePName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("EPName");
                    OnEPNameChanged();
                }
            }
        }
        private global::System.String _ePName;
        partial void OnEPNameChanging(global::System.String value);
        partial void OnEPNameChanged();
    
        /// <summary>
        /// There are no comments for ExamID in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 ExamID {
            // Required Int32, not part of the key, set through the same guarded sequence.
            get {
                return _examID;
            }
            set {
                // Assigning the same ExamID twice in a row reports the first change only; the
                // second assignment is a no-op.
                if (_examID != value) {
                    OnExamIDChanging(value);
                    ReportPropertyChanging("ExamID");
                    _examID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ExamID");
                    OnExamIDChanged();
                }
            }
        }
        /// <summary>
        /// 0 until the factory or a caller assigns a different value.
        /// </summary>
        private global::System.Int32 _examID;
        partial void OnExamIDChanging(global::System.Int32 value);
        partial void OnExamIDChanged();
    
        /// <summary>
        /// There are no comments for Sid in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 Sid {
            // Required Int32 column with no range rule in this class.
            get {
                return _sid;
            }
            set {
                // Worked case: with _sid at 0, setting 5 runs the Changing hook, both reports and
                // the Changed hook once; setting 5 again runs none of them.
                if (_sid != value) {
                    OnSidChanging(value);
                    ReportPropertyChanging("Sid");
                    _sid = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Sid");
                    OnSidChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for Sid; default 0.
        /// </summary>
        private global::System.Int32 _sid;
        partial void OnSidChanging(global::System.Int32 value);
        partial void OnSidChanged();
    
        /// <summary>
        /// There are no comments for SubjectName in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String SubjectName {
            // Required string returned straight from its field.
            get {
                return _subjectName;
            }
            set {
                // Null to "x" and "x" to null both differ under !=, so both are processed; null to
                // null is skipped.
                if (_subjectName != value) {
                    OnSubjectNameChanging(value);
                    ReportPropertyChanging("SubjectName");
                    // Stored with nullability off, the same flag EPName uses.
                    _subjectName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("SubjectName");
                    OnSubjectNameChanged();
                }
            }
        }
        private global::System.String _subjectName;
        partial void OnSubjectNameChanging(global::System.String value);
        partial void OnSubjectNameChanged();
    
        /// <summary>
        /// There are no comments for ItemID in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal ItemID {
            // Decimal rather than integer despite the name; SubItem.ItemID has the same type.
            get {
                return _itemID;
            }
            set {
                // Decimal equality ignores trailing zeros: with 2.0 stored, assigning 2.00
                // compares equal, so nothing is reported and the field keeps 2.0.
                if (_itemID != value) {
                    OnItemIDChanging(value);
                    ReportPropertyChanging("ItemID");
                    // The helper returns the decimal for storage; any precision limit of the
                    // mapped column is not checked in this class.
                    _itemID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ItemID");
                    OnItemIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field; 0 on a new BaseInfo.
        /// </summary>
        private global::System.Decimal _itemID;
        partial void OnItemIDChanging(global::System.Decimal value);
        partial void OnItemIDChanged();
    
        /// <summary>
        /// There are no comments for ItemCaption in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ItemCaption {
            // The only nullable property of BaseInfo and the only one CreateBaseInfo does not set,
            // so it is null unless assigned later.
            get {
                return _itemCaption;
            }
            set {
                // Clearing a caption (text to null) differs under != and is reported like any
                // other change.
                if (_itemCaption != value) {
                    OnItemCaptionChanging(value);
                    ReportPropertyChanging("ItemCaption");
                    // The true argument permits null, matching IsNullable=true on the attribute.
                    _itemCaption = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ItemCaption");
                    OnItemCaptionChanged();
                }
            }
        }
        private global::System.String _itemCaption;
        partial void OnItemCaptionChanging(global::System.String value);
        partial void OnItemCaptionChanged();
    
        /// <summary>
        /// There are no comments for FullScore in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal FullScore {
            // Decimal score column; no range rule here, so negative values pass unless an
            // OnFullScoreChanging implementation throws.
            get {
                return _fullScore;
            }
            set {
                // 5 over 5.0 is equal under decimal comparison and skipped.
                if (_fullScore != value) {
                    OnFullScoreChanging(value);
                    ReportPropertyChanging("FullScore");
                    _fullScore = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FullScore");
                    OnFullScoreChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for FullScore; 0 by default.
        /// </summary>
        private global::System.Decimal _fullScore;
        partial void OnFullScoreChanging(global::System.Decimal value);
        partial void OnFullScoreChanged();
    
        /// <summary>
        /// There are no comments for UserName in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String UserName {
            // Required string with the same guarded set sequence as the other strings of BaseInfo.
            get {
                return _userName;
            }
            set {
                // Comparison is case-sensitive, so a user name differing only in letter case is
                // stored as a change.
                if (_userName != value) {
                    OnUserNameChanging(value);
                    ReportPropertyChanging("UserName");
                    // Nullability off, matching IsNullable=false.
                    _userName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("UserName");
                    OnUserNameChanged();
                }
            }
        }
        private global::System.String _userName;
        partial void OnUserNameChanging(global::System.String value);
        partial void OnUserNameChanged();
    
        /// <summary>
        /// There are no comments for UserPWD in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String UserPWD {
            // Required string, stored and returned exactly as given; this class applies no
            // transformation to it.
            get {
                return _userPWD;
            }
            set {
                // Same-value assignments are skipped like every other property here.
                if (_userPWD != value) {
                    OnUserPWDChanging(value);
                    ReportPropertyChanging("UserPWD");
                    // Nullability off, as for UserName.
                    _userPWD = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("UserPWD");
                    OnUserPWDChanged();
                }
            }
        }
        private global::System.String _userPWD;
        partial void OnUserPWDChanging(global::System.String value);
        partial void OnUserPWDChanged();
    
        /// <summary>
        /// There are no comments for TimeUse in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 TimeUse {
            // Read by ReadStatusInfo.Speed together with TotalRead; for example TimeUse 100 and
            // TotalRead 30 give a Speed of 3.3 there.
            get {
                return _timeUse;
            }
            set {
                // An unchanged TimeUse raises no PropertyChanged, so anything bound to it is not
                // refreshed by a same-value set.
                if (_timeUse != value) {
                    OnTimeUseChanging(value);
                    ReportPropertyChanging("TimeUse");
                    _timeUse = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TimeUse");
                    OnTimeUseChanged();
                }
            }
        }
        /// <summary>
        /// Backing field; a fresh BaseInfo has 0, which ReadStatusInfo.Speed turns into a Speed of
        /// 0.
        /// </summary>
        private global::System.Int32 _timeUse;
        partial void OnTimeUseChanging(global::System.Int32 value);
        partial void OnTimeUseChanged();
    
        /// <summary>
        /// There are no comments for TotalRead in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 TotalRead {
            // Divisor for ReadStatusInfo.Speed; when it is 0 there, Speed falls back to TimeUse
            // itself instead of dividing.
            get {
                return _totalRead;
            }
            set {
                // Integer comparison, so only a different count is processed.
                if (_totalRead != value) {
                    OnTotalReadChanging(value);
                    ReportPropertyChanging("TotalRead");
                    _totalRead = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TotalRead");
                    OnTotalReadChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for TotalRead; default 0.
        /// </summary>
        private global::System.Int32 _totalRead;
        partial void OnTotalReadChanging(global::System.Int32 value);
        partial void OnTotalReadChanged();
    
        /// <summary>
        /// There are no comments for PackageSN in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String PackageSN {
            // Required string column with the standard guarded setter.
            get {
                return _packageSN;
            }
            set {
                // Case-sensitive comparison, like the other string setters.
                if (_packageSN != value) {
                    OnPackageSNChanging(value);
                    ReportPropertyChanging("PackageSN");
                    // Nullability off, matching the attribute.
                    _packageSN = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("PackageSN");
                    OnPackageSNChanged();
                }
            }
        }
        private global::System.String _packageSN;
        partial void OnPackageSNChanging(global::System.String value);
        partial void OnPackageSNChanged();
    
        /// <summary>
        /// There are no comments for Status in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 Status {
            // Int32 with no range check in this class; any value, including negatives, passes
            // through the setter.
            get {
                return _status;
            }
            set {
                // Only a differing status reaches the hooks and reports.
                if (_status != value) {
                    OnStatusChanging(value);
                    ReportPropertyChanging("Status");
                    _status = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Status");
                    OnStatusChanged();
                }
            }
        }
        /// <summary>
        /// Backing field; 0 on a new BaseInfo.
        /// </summary>
        private global::System.Int32 _status;
        partial void OnStatusChanging(global::System.Int32 value);
        partial void OnStatusChanged();
        #endregion
    }
    #endregion
    
    #region Log
    /// <summary>
    /// There are no comments for Log in the schema.
    /// </summary>
    /// <KeyProperties>
    /// TaskID
    /// </KeyProperties>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="PRIRORA.School.Tools.EntityFramework", Name="Log")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.ComponentModel.DataAnnotations.ScaffoldTable(true)]
    public partial class Log : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
    
        /// <summary>
        /// Create a new Log object.
        /// </summary>
        /// <param name="taskID">Initial value of TaskID.</param>
        /// <param name="score">Initial value of Score.</param>
        /// <param name="scoreTime">Initial value of ScoreTime.</param>
        /// <param name="scoreStr">Initial value of ScoreStr.</param>
        public static Log CreateLog(global::System.Int32 taskID, global::System.Decimal score, global::System.DateTime scoreTime, global::System.String scoreStr) {
            // Sets the four required values; ProblemType and TypicalType stay null. A scoreTime
            // equal to default(DateTime) matches the initial field, so ScoreTime gets no change
            // report.
            Log log = new Log();
            log.TaskID = taskID;
            log.Score = score;
            log.ScoreTime = scoreTime;
            log.ScoreStr = scoreStr;
            // Returned detached, as with the other factories.
            return log;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for TaskID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 TaskID {
            // Single-column key of Log; SubLog also has a TaskID, but there it is half of a
            // two-part key.
            get {
                return _taskID;
            }
            set {
                // Same-value guard, as in the other key setters.
                if (_taskID != value) {
                    OnTaskIDChanging(value);
                    ReportPropertyChanging("TaskID");
                    _taskID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TaskID");
                    OnTaskIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the key; 0 until set.
        /// </summary>
        private global::System.Int32 _taskID;
        partial void OnTaskIDChanging(global::System.Int32 value);
        partial void OnTaskIDChanged();
    
        /// <summary>
        /// There are no comments for Score in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal Score {
            // Required decimal; no range rule in this class.
            get {
                return _score;
            }
            set {
                // Decimal comparison ignores scale, so 3 over 3.00 is skipped.
                if (_score != value) {
                    OnScoreChanging(value);
                    ReportPropertyChanging("Score");
                    _score = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Score");
                    OnScoreChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for Score; 0 by default.
        /// </summary>
        private global::System.Decimal _score;
        partial void OnScoreChanging(global::System.Decimal value);
        partial void OnScoreChanged();
    
        /// <summary>
        /// There are no comments for ScoreTime in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime ScoreTime {
            // Required DateTime column; a new Log holds default(DateTime) until one is assigned.
            get {
                return _scoreTime;
            }
            set {
                // DateTime inequality compares ticks only, so a value that differs just in Kind
                // (Local versus Utc with the same ticks) counts as equal and is not stored.
                if (_scoreTime != value) {
                    OnScoreTimeChanging(value);
                    ReportPropertyChanging("ScoreTime");
                    // The helper returns the DateTime for storage between the two reports.
                    _scoreTime = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ScoreTime");
                    OnScoreTimeChanged();
                }
            }
        }
        /// <summary>
        /// Backing field; default(DateTime) on a new instance.
        /// </summary>
        private global::System.DateTime _scoreTime;
        partial void OnScoreTimeChanging(global::System.DateTime value);
        partial void OnScoreTimeChanged();
    
        /// <summary>
        /// There are no comments for ScoreStr in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ScoreStr {
            // Required string, unlike the neighbouring ProblemType and TypicalType, which accept
            // null.
            get {
                return _scoreStr;
            }
            set {
                // Case-sensitive ordinal comparison decides whether the text changed.
                if (_scoreStr != value) {
                    OnScoreStrChanging(value);
                    ReportPropertyChanging("ScoreStr");
                    // Nullability off, matching IsNullable=false.
                    _scoreStr = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("ScoreStr");
                    OnScoreStrChanged();
                }
            }
        }
        private global::System.String _scoreStr;
        partial void OnScoreStrChanging(global::System.String value);
        partial void OnScoreStrChanged();
    
        /// <summary>
        /// There are no comments for ProblemType in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ProblemType {
            // Optional string; CreateLog does not set it.
            get {
                return _problemType;
            }
            set {
                // Setting null over text, or text over null, is a change and is reported.
                if (_problemType != value) {
                    OnProblemTypeChanging(value);
                    ReportPropertyChanging("ProblemType");
                    // The true argument permits null here.
                    _problemType = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ProblemType");
                    OnProblemTypeChanged();
                }
            }
        }
        private global::System.String _problemType;
        partial void OnProblemTypeChanging(global::System.String value);
        partial void OnProblemTypeChanged();
    
        /// <summary>
        /// There are no comments for TypicalType in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TypicalType {
            // Optional string like ProblemType and also absent from CreateLog.
            get {
                return _typicalType;
            }
            set {
                // Same null-aware guard as ProblemType.
                if (_typicalType != value) {
                    OnTypicalTypeChanging(value);
                    ReportPropertyChanging("TypicalType");
                    // Nullability on, matching IsNullable=true.
                    _typicalType = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("TypicalType");
                    OnTypicalTypeChanged();
                }
            }
        }
        private global::System.String _typicalType;
        partial void OnTypicalTypeChanging(global::System.String value);
        partial void OnTypicalTypeChanged();
        #endregion
    }
    #endregion
    
    #region Problem
    /// <summary>
    /// There are no comments for Problem in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Type
    /// </KeyProperties>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="PRIRORA.School.Tools.EntityFramework", Name="Problem")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.ComponentModel.DataAnnotations.ScaffoldTable(true)]
    public partial class Problem : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
    
        /// <summary>
        /// Create a new Problem object.
        /// </summary>
        /// <param name="type">Initial value of Type.</param>
        /// <param name="desc">Initial value of Desc.</param>
        public static Problem CreateProblem(global::System.String type, global::System.String desc) {
            // Creates a Problem with its required key string and description; both parameters map
            // to non-nullable columns.
            Problem problem = new Problem();
            problem.Type = type;
            problem.Desc = desc;
            return problem;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Type in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Type {
            // String key; the setter treats "A" and "a" as different values because the comparison
            // is case-sensitive.
            get {
                return _type;
            }
            set {
                // A key assigned twice with the same text is processed only the first time.
                if (_type != value) {
                    OnTypeChanging(value);
                    ReportPropertyChanging("Type");
                    // Nullability off, matching the key's IsNullable=false.
                    _type = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Type");
                    OnTypeChanged();
                }
            }
        }
        private global::System.String _type;
        partial void OnTypeChanging(global::System.String value);
        partial void OnTypeChanged();
    
        /// <summary>
        /// There are no comments for Desc in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Desc {
            // Required description returned straight from its field.
            get {
                return _desc;
            }
            set {
                // Case-sensitive text comparison.
                if (_desc != value) {
                    OnDescChanging(value);
                    ReportPropertyChanging("Desc");
                    // Nullability off for Desc as well.
                    _desc = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Desc");
                    OnDescChanged();
                }
            }
        }
        private global::System.String _desc;
        partial void OnDescChanging(global::System.String value);
        partial void OnDescChanged();
        #endregion
    }
    #endregion
    
    #region SubItem
    /// <summary>
    /// There are no comments for SubItem in the schema.
    /// </summary>
    /// <KeyProperties>
    /// ItemID, Identification
    /// </KeyProperties>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="PRIRORA.School.Tools.EntityFramework", Name="SubItem")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.ComponentModel.DataAnnotations.ScaffoldTable(true)]
    public partial class SubItem : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
    
        /// <summary>
        /// Create a new SubItem object.
        /// </summary>
        /// <param name="itemID">Initial value of ItemID.</param>
        /// <param name="identification">Initial value of Identification.</param>
        /// <param name="minScore">Initial value of MinScore.</param>
        /// <param name="maxScore">Initial value of MaxScore.</param>
        /// <param name="scoreType">Initial value of ScoreType.</param>
        /// <param name="scoreInterval">Initial value of ScoreInterval.</param>
        /// <param name="fixScoreStr">Initial value of FixScoreStr.</param>
        public static SubItem CreateSubItem(global::System.Decimal itemID, global::System.Decimal identification, global::System.Decimal minScore, global::System.Decimal maxScore, global::System.String scoreType, global::System.Decimal scoreInterval, global::System.String fixScoreStr) {
            // Sets both key parts first, then the score settings; Caption is the one property left
            // null.
            SubItem subItem = new SubItem();
            subItem.ItemID = itemID;
            subItem.Identification = identification;
            subItem.MinScore = minScore;
            subItem.MaxScore = maxScore;
            subItem.ScoreType = scoreType;
            subItem.ScoreInterval = scoreInterval;
            subItem.FixScoreStr = fixScoreStr;
            // Returned detached, as with the other factories.
            return subItem;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for ItemID in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Decimal ItemID {
            // First half of the composite key (ItemID, Identification); neither part alone
            // identifies a SubItem, so two SubItems may share an ItemID when their Identification
            // differs.
            get {
                return _itemID;
            }
            set {
                // Decimal comparison, so 4 over 4.0 is skipped.
                if (_itemID != value) {
                    OnItemIDChanging(value);
                    ReportPropertyChanging("ItemID");
                    _itemID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ItemID");
                    OnItemIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the first key part; 0 by default.
        /// </summary>
        private global::System.Decimal _itemID;
        partial void OnItemIDChanging(global::System.Decimal value);
        partial void OnItemIDChanged();
    
        /// <summary>
        /// There are no comments for Identification in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal Identification {
            // Second key part, also decimal; the pair (3, 1) and the pair (3.0, 1.00) compare
            // equal in these setters.
            get {
                return _identification;
            }
            set {
                // Same-value guard, as for ItemID.
                if (_identification != value) {
                    OnIdentificationChanging(value);
                    ReportPropertyChanging("Identification");
                    _identification = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Identification");
                    OnIdentificationChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the second key part.
        /// </summary>
        private global::System.Decimal _identification;
        partial void OnIdentificationChanging(global::System.Decimal value);
        partial void OnIdentificationChanged();
    
        /// <summary>
        /// There are no comments for Caption in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Caption {
            // Optional text and the only nullable property of SubItem.
            get {
                return _caption;
            }
            set {
                if (_caption != value) {
                    OnCaptionChanging(value);
                    ReportPropertyChanging("Caption");
                    // The true argument permits null, matching IsNullable=true.
                    _caption = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Caption");
                    OnCaptionChanged();
                }
            }
        }
        private global::System.String _caption;
        partial void OnCaptionChanging(global::System.String value);
        partial void OnCaptionChanged();
    
        /// <summary>
        /// There are no comments for MinScore in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal MinScore {
            // No check here ties MinScore to MaxScore; either can be set to any decimal, including
            // a value above the other.
            get {
                return _minScore;
            }
            set {
                // Only a differing decimal reaches the hooks and reports.
                if (_minScore != value) {
                    OnMinScoreChanging(value);
                    ReportPropertyChanging("MinScore");
                    _minScore = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MinScore");
                    OnMinScoreChanged();
                }
            }
        }
        /// <summary>
        /// Backing field; 0 by default.
        /// </summary>
        private global::System.Decimal _minScore;
        partial void OnMinScoreChanging(global::System.Decimal value);
        partial void OnMinScoreChanged();
    
        /// <summary>
        /// There are no comments for MaxScore in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal MaxScore {
            // Required decimal, set independently of MinScore.
            get {
                return _maxScore;
            }
            set {
                // Equal decimals of different scale, such as 10 and 10.0, are skipped.
                if (_maxScore != value) {
                    OnMaxScoreChanging(value);
                    ReportPropertyChanging("MaxScore");
                    _maxScore = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MaxScore");
                    OnMaxScoreChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for MaxScore.
        /// </summary>
        private global::System.Decimal _maxScore;
        partial void OnMaxScoreChanging(global::System.Decimal value);
        partial void OnMaxScoreChanged();
    
        /// <summary>
        /// There are no comments for ScoreType in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ScoreType {
            // Required string; its allowed values are not checked in this class.
            get {
                return _scoreType;
            }
            set {
                // Case-sensitive comparison decides whether ScoreType changed.
                if (_scoreType != value) {
                    OnScoreTypeChanging(value);
                    ReportPropertyChanging("ScoreType");
                    // Nullability off, matching the attribute.
                    _scoreType = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("ScoreType");
                    OnScoreTypeChanged();
                }
            }
        }
        private global::System.String _scoreType;
        partial void OnScoreTypeChanging(global::System.String value);
        partial void OnScoreTypeChanged();
    
        /// <summary>
        /// There are no comments for ScoreInterval in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal ScoreInterval {
            // Required decimal with no lower bound here, so 0 or a negative interval is accepted
            // by the setter.
            get {
                return _scoreInterval;
            }
            set {
                // Decimal comparison ignores scale, so 0.5 over 0.50 is skipped.
                if (_scoreInterval != value) {
                    OnScoreIntervalChanging(value);
                    ReportPropertyChanging("ScoreInterval");
                    _scoreInterval = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ScoreInterval");
                    OnScoreIntervalChanged();
                }
            }
        }
        /// <summary>
        /// Backing field; 0 on a new SubItem.
        /// </summary>
        private global::System.Decimal _scoreInterval;
        partial void OnScoreIntervalChanging(global::System.Decimal value);
        partial void OnScoreIntervalChanged();
    
        /// <summary>
        /// There are no comments for FixScoreStr in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FixScoreStr {
            // Required string set through the standard guarded sequence.
            get {
                return _fixScoreStr;
            }
            set {
                // Ordinal text comparison, as in the other string setters.
                if (_fixScoreStr != value) {
                    OnFixScoreStrChanging(value);
                    ReportPropertyChanging("FixScoreStr");
                    // Nullability off, matching IsNullable=false.
                    _fixScoreStr = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("FixScoreStr");
                    OnFixScoreStrChanged();
                }
            }
        }
        private global::System.String _fixScoreStr;
        partial void OnFixScoreStrChanging(global::System.String value);
        partial void OnFixScoreStrChanged();
        #endregion
    }
    #endregion
    
    #region SubLog
    /// <summary>
    /// There are no comments for SubLog in the schema.
    /// </summary>
    /// <KeyProperties>
    /// TaskID, SubItemID
    /// </KeyProperties>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="PRIRORA.School.Tools.EntityFramework", Name="SubLog")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.ComponentModel.DataAnnotations.ScaffoldTable(true)]
    public partial class SubLog : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
    
        /// <summary>
        /// Create a new SubLog object.
        /// </summary>
        /// <param name="taskID">Initial value of TaskID.</param>
        /// <param name="subItemID">Initial value of SubItemID.</param>
        /// <param name="subScore">Initial value of SubScore.</param>
        public static SubLog CreateSubLog(global::System.Int32 taskID, global::System.Decimal subItemID, global::System.Decimal subScore) {
            // Sets both key parts and the score; every SubLog property is required, so nothing is
            // left null.
            SubLog subLog = new SubLog();
            subLog.TaskID = taskID;
            subLog.SubItemID = subItemID;
            subLog.SubScore = subScore;
            // Returned detached.
            return subLog;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for TaskID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 TaskID {
            // Int32 first key part, paired with the decimal SubItemID; only the combination
            // identifies a SubLog.
            get {
                return _taskID;
            }
            set {
                // Integer comparison guard.
                if (_taskID != value) {
                    OnTaskIDChanging(value);
                    ReportPropertyChanging("TaskID");
                    _taskID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TaskID");
                    OnTaskIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field; 0 by default.
        /// </summary>
        private global::System.Int32 _taskID;
        partial void OnTaskIDChanging(global::System.Int32 value);
        partial void OnTaskIDChanged();
    
        /// <summary>
        /// There are no comments for SubItemID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal SubItemID {
            // Decimal second key part; 2 and 2.0 compare equal in the guard below.
            get {
                return _subItemID;
            }
            set {
                // Only a numerically different value is processed.
                if (_subItemID != value) {
                    OnSubItemIDChanging(value);
                    ReportPropertyChanging("SubItemID");
                    _subItemID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SubItemID");
                    OnSubItemIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the second key part.
        /// </summary>
        private global::System.Decimal _subItemID;
        partial void OnSubItemIDChanging(global::System.Decimal value);
        partial void OnSubItemIDChanged();
    
        /// <summary>
        /// There are no comments for SubScore in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal SubScore {
            // Required decimal with no range rule in this class.
            get {
                return _subScore;
            }
            set {
                // Same-value assignments are skipped.
                if (_subScore != value) {
                    OnSubScoreChanging(value);
                    ReportPropertyChanging("SubScore");
                    _subScore = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SubScore");
                    OnSubScoreChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for SubScore; 0 by default.
        /// </summary>
        private global::System.Decimal _subScore;
        partial void OnSubScoreChanging(global::System.Decimal value);
        partial void OnSubScoreChanged();
        #endregion
    }
    #endregion
    
    #region Task
    /// <summary>
    /// There are no comments for Task in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Identification
    /// </KeyProperties>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="PRIRORA.School.Tools.EntityFramework", Name="Task")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.ComponentModel.DataAnnotations.ScaffoldTable(true)]
    public partial class Task : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
    
        /// <summary>
        /// Create a new Task object.
        /// </summary>
        /// <param name="identification">Initial value of Identification.</param>
        /// <param name="encodeID">Initial value of EncodeID.</param>
        /// <param name="sn">Initial value of Sn.</param>
        /// <param name="isScored">Initial value of IsScored.</param>
        public static Task CreateTask(global::System.Int32 identification, global::System.String encodeID, global::System.Int16 sn, global::System.Boolean isScored) {
            // sn is Int16, so a caller holding an int must cast; ImgPath is not a parameter and
            // stays null.
            Task task = new Task();
            task.Identification = identification;
            task.EncodeID = encodeID;
            task.Sn = sn;
            task.IsScored = isScored;
            // Returned detached, like the other factories.
            return task;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Identification in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 Identification {
            // Int32 key here, unlike SubItem.Identification, which is decimal.
            get {
                return _identification;
            }
            set {
                // Integer comparison guard on the key.
                if (_identification != value) {
                    OnIdentificationChanging(value);
                    ReportPropertyChanging("Identification");
                    _identification = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Identification");
                    OnIdentificationChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the key; 0 until set.
        /// </summary>
        private global::System.Int32 _identification;
        partial void OnIdentificationChanging(global::System.Int32 value);
        partial void OnIdentificationChanged();
    
        /// <summary>
        /// There are no comments for EncodeID in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String EncodeID {
            // Required string set through the standard guarded sequence.
            get {
                return _encodeID;
            }
            set {
                // Case-sensitive comparison.
                if (_encodeID != value) {
                    OnEncodeIDChanging(value);
                    ReportPropertyChanging("EncodeID");
                    // Nullability off, matching IsNullable=false.
                    _encodeID = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("EncodeID");
                    OnEncodeIDChanged();
                }
            }
        }
        private global::System.String _encodeID;
        partial void OnEncodeIDChanging(global::System.String value);
        partial void OnEncodeIDChanged();
    
        /// <summary>
        /// There are no comments for Sn in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int16 Sn {
            // Int16, so the type itself limits the value to -32768 through 32767.
            get {
                return _sn;
            }
            set {
                // Compares as short integers; the same number again is skipped.
                if (_sn != value) {
                    OnSnChanging(value);
                    ReportPropertyChanging("Sn");
                    _sn = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Sn");
                    OnSnChanged();
                }
            }
        }
        /// <summary>
        /// Backing field; 0 by default.
        /// </summary>
        private global::System.Int16 _sn;
        partial void OnSnChanging(global::System.Int16 value);
        partial void OnSnChanged();
    
        /// <summary>
        /// There are no comments for ImgPath in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Byte[] ImgPath {
            // Nullable byte-array column; unlike every other getter, this one returns through
            // StructuralObject.GetValidValue instead of the raw field.
            get {
                return StructuralObject.GetValidValue(_imgPath);
            }
            set {
                // Arrays are compared by content through BinaryEquals, not by reference: a new
                // array {1,2} over a stored {1,2} is no change, while {1,2} over {1,3}, or null
                // over {1,2}, is.
                if (!StructuralObject.BinaryEquals(_imgPath, value)) {
                    OnImgPathChanging(value);
                    ReportPropertyChanging("ImgPath");
                    // The true argument permits null, so clearing the value with null is accepted
                    // and reported.
                    _imgPath = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ImgPath");
                    OnImgPathChanged();
                }
            }
        }
        /// <summary>
        /// Backing array; null on a new Task.
        /// </summary>
        private global::System.Byte[] _imgPath;
        partial void OnImgPathChanging(global::System.Byte[] value);
        partial void OnImgPathChanged();
    
        /// <summary>
        /// There are no comments for IsScored in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean IsScored {
            // Boolean flag with two states; because of the guard, each real flip (false to true or
            // back) raises exactly one pair of reports.
            get {
                return _isScored;
            }
            set {
                // Setting the value already held is skipped.
                if (_isScored != value) {
                    OnIsScoredChanging(value);
                    ReportPropertyChanging("IsScored");
                    _isScored = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsScored");
                    OnIsScoredChanged();
                }
            }
        }
        /// <summary>
        /// false on a new Task until set.
        /// </summary>
        private global::System.Boolean _isScored;
        partial void OnIsScoredChanging(global::System.Boolean value);
        partial void OnIsScoredChanged();
        #endregion
    }
    #endregion
    
    #region Typical
    /// <summary>
    /// There are no comments for Typical in the schema.
    /// </summary>
    /// <KeyProperties>
    /// Type
    /// </KeyProperties>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="PRIRORA.School.Tools.EntityFramework", Name="Typical")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.ComponentModel.DataAnnotations.ScaffoldTable(true)]
    public partial class Typical : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
    
        /// <summary>
        /// Create a new Typical object.
        /// </summary>
        /// <param name="type">Initial value of Type.</param>
        /// <param name="desc">Initial value of Desc.</param>
        public static Typical CreateTypical(global::System.String type, global::System.String desc) {
            // Same shape as CreateProblem: a required key string and a required description.
            Typical typical = new Typical();
            typical.Type = type;
            typical.Desc = desc;
            // Returned detached.
            return typical;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Type in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.String Type {
            // String key compared case-sensitively by the setter, as in Problem.
            get {
                return _type;
            }
            set {
                // Same-value guard on the key.
                if (_type != value) {
                    OnTypeChanging(value);
                    ReportPropertyChanging("Type");
                    // Nullability off for the key.
                    _type = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Type");
                    OnTypeChanged();
                }
            }
        }
        private global::System.String _type;
        partial void OnTypeChanging(global::System.String value);
        partial void OnTypeChanged();
    
        /// <summary>
        /// There are no comments for Desc in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Desc {
            // Required description string.
            get {
                return _desc;
            }
            set {
                // Ordinal text comparison decides whether Desc changed.
                if (_desc != value) {
                    OnDescChanging(value);
                    ReportPropertyChanging("Desc");
                    // Nullability off, matching IsNullable=false.
                    _desc = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Desc");
                    OnDescChanged();
                }
            }
        }
        private global::System.String _desc;
        partial void OnDescChanging(global::System.String value);
        partial void OnDescChanged();
        #endregion
    }
    #endregion
    
    #endregion
}
