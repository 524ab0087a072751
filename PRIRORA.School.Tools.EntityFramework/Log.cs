namespace PRIRORA.School.Tools.EntityFramework
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Objects.DataClasses;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Log data provider manager.
    /// </summary>
    [CodeSmith.Data.SortableDataObject]
    [CodeSmith.Data.SearchableDataObject]
    [CodeSmith.Data.ComparableDataObject]
    [CodeSmith.Data.IdentifiableDataObject("TaskID")]
    [CodeSmith.Data.AuditableDataObject]
    [XmlType]
    public partial class Log
    {

        #region Constructors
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
