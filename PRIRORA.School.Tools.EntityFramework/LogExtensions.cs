namespace PRIRORA.School.Tools.EntityFramework
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data;
    using System.Data.Objects;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Collections;
    using System.Collections.Generic;
    
    using CodeSmith.Data.Linq;
    using CodeSmith.Data.Linq.Dynamic;
    using DynamicExpression = CodeSmith.Data.Linq.Dynamic.DynamicExpression;
    
    /// <summary>
    /// Log query extension methods.
    /// </summary>
    public static class LogExtensions
    {
        private static class Query
        {
            [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
            internal static readonly Func<ToolsDataContext, int, Log> GetByKey = CompiledQuery.Compile((ToolsDataContext db, int taskID) => db.Log.FirstOrDefault(l => (l.TaskID == taskID)));
    
            [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
            internal static readonly Func<ToolsDataContext, int, Log> GetByTaskID = CompiledQuery.Compile((ToolsDataContext db, int taskID) => db.Log.FirstOrDefault(l => (l.TaskID == taskID)));
        }
        
        #region GetByKey
        
        /// <summary>
        /// Get a Log entity by its key.
        /// </summary>
        /// <param name="queryable">The query to execute.</param>
        /// <returns>A <see cref="Log"/> instance.</returns>
        [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
        public static Log GetByKey(this IQueryable<Log> queryable, int taskID)
        {
            return queryable.FirstOrDefault(l => (l.TaskID == taskID));
        }
        
        #endregion GetByKey
        
        #region GetByTaskID
        
        /// <summary>
        /// Get a Log entity by its key.
        /// </summary>
        /// <param name="queryable">The query to execute.</param>
        /// <returns>A <see cref="Log"/> instance.</returns>
        [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
        public static Log GetByTaskID(this IQueryable<Log> queryable, int taskID)
        {
            var objectSet = queryable as ObjectSet<Log>;
            if (objectSet != null && !objectSet.Context.ContextOptions.LazyLoadingEnabled)
                return Query.GetByTaskID(objectSet.Context as ToolsDataContext, taskID);
        
            return queryable.FirstOrDefault(l => (l.TaskID == taskID));
        }
        
        #endregion GetByTaskID
        
        #region ByTaskID
        
        /// <summary>
        /// TaskID queryable extension.
        /// </summary>
        /// <param name="queryable">The query to execute.</param>
        /// <param name="taskID">The value to query for.</param>
        /// <returns>An <see cref="IQueryable"/> of type <see cref="Log"/>.</returns>
        [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
        public static IQueryable<Log> ByTaskID(this IQueryable<Log> queryable, int taskID)
        {
            return queryable.Where(l => (l.TaskID == taskID));
        }
        
        /// <summary>
        /// TaskID queryable extension.
        /// </summary>
        /// <param name="queryable">The query to execute.</param>
        /// <param name="comparisonOperator">A constant that indicates the comparison to be made with this parameter and the specified parameter/table column (==, != <>, &gt;, &gt;=, &lt;, or  &lt;=).  Defaults to Equals</param>
        /// <param name="taskID">The value to query for.</param>
        /// <returns>An <see cref="IQueryable"/> of type <see cref="Log"/>.</returns>
        [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
        public static IQueryable<Log> ByTaskID(this IQueryable<Log> queryable, ComparisonOperator comparisonOperator, int taskID)
        {
            switch (comparisonOperator)
            {
                case ComparisonOperator.NotEquals:
                    return queryable.Where(l => (l.TaskID != taskID));
        
                case ComparisonOperator.GreaterThan:
                    return queryable.Where(l => (l.TaskID > taskID));
        
                case ComparisonOperator.GreaterThanEquals:
                    return queryable.Where(l => (l.TaskID >= taskID));
        
                case ComparisonOperator.LessThan:
                    return queryable.Where(l => (l.TaskID < taskID));
        
                case ComparisonOperator.LessThanEquals:
                    return queryable.Where(l => (l.TaskID <= taskID));
        
                default:
                    return queryable.Where(l => (l.TaskID == taskID));
            }
        }
        
        /// <summary>
        /// TaskID queryable extension.
        /// </summary>
        /// <param name="queryable">The query to execute.</param>
        /// <param name="taskID">The value to query for.</param>
        /// <param name="additionalValues">Additional TaskID values to query for.</param>
        /// <returns>An <see cref="IQueryable"/> of type <see cref="Log"/>.</returns>
        [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
        public static IQueryable<Log> ByTaskID(this IQueryable<Log> queryable, int taskID, params int[] additionalValues)
        {
            var values = new List<int> {taskID};
            if (additionalValues != null)
                values.AddRange(additionalValues);
        
            if (values.Count == 1)
                return queryable.ByTaskID(values[0]);
        
            return queryable.ByTaskID(values);
        }
        
        /// <summary>
        /// TaskID queryable extension.
        /// </summary>
        /// <param name="queryable">The query to execute.</param>
        /// <param name="values">The values to query for.</param>
        /// <returns>An <see cref="IQueryable"/> of type <see cref="Log"/>.</returns>
        [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
        public static IQueryable<Log> ByTaskID(this IQueryable<Log> queryable, IEnumerable<int> values)
        {
            return queryable.Where(l => values.Contains(l.TaskID));
        }
        
        #endregion ByTaskID
        
        #region ByScore
        
        /// <summary>
        /// Score queryable extension.
        /// </summary>
        /// <param name="queryable">The query to execute.</param>
        /// <param name="score">The value to query for.</param>
        /// <returns>An <see cref="IQueryable"/> of type <see cref="Log"/>.</returns>
        [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
        public static IQueryable<Log> ByScore(this IQueryable<Log> queryable, decimal score)
        {
            return queryable.Where(l => (l.Score == score));
        }
        
        /// <summary>
        /// Score queryable extension.
        /// </summary>
        /// <param name="queryable">The query to execute.</param>
        /// <param name="comparisonOperator">A constant that indicates the comparison to be made with this parameter and the specified parameter/table column (==, != <>, &gt;, &gt;=, &lt;, or  &lt;=).  Defaults to Equals</param>
        /// <param name="score">The value to query for.</param>
        /// <returns>An <see cref="IQueryable"/> of type <see cref="Log"/>.</returns>
        [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
        public static IQueryable<Log> ByScore(this IQueryable<Log> queryable, ComparisonOperator comparisonOperator, decimal score)
        {
            switch (comparisonOperator)
            {
                case ComparisonOperator.NotEquals:
                    return queryable.Where(l => (l.Score != score));
        
                case ComparisonOperator.GreaterThan:
                    return queryable.Where(l => (l.Score > score));
        
                case ComparisonOperator.GreaterThanEquals:
                    return queryable.Where(l => (l.Score >= score));
        
                case ComparisonOperator.LessThan:
                    return queryable.Where(l => (l.Score < score));
        
                case ComparisonOperator.LessThanEquals:
                    return queryable.Where(l => (l.Score <= score));
        
                default:
                    return queryable.Where(l => (l.Score == score));
            }
        }
        
        /// <summary>
        /// Score queryable extension.
        /// </summary>
        /// <param name="queryable">The query to execute.</param>
        /// <param name="score">The value to query for.</param>
        /// <param name="additionalValues">Additional Score values to query for.</param>
        /// <returns>An <see cref="IQueryable"/> of type <see cref="Log"/>.</returns>
        [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
        public static IQueryable<Log> ByScore(this IQueryable<Log> queryable, decimal score, params decimal[] additionalValues)
        {
            var values = new List<decimal> {score};
            if (additionalValues != null)
                values.AddRange(additionalValues);
        
            if (values.Count == 1)
                return queryable.ByScore(values[0]);
        
            return queryable.ByScore(values);
        }
        
        /// <summary>
        /// Score queryable extension.
        /// </summary>
        /// <param name="queryable">The query to execute.</param>
        /// <param name="values">The values to query for.</param>
        /// <returns>An <see cref="IQueryable"/> of type <see cref="Log"/>.</returns>
        [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
        public static IQueryable<Log> ByScore(this IQueryable<Log> queryable, IEnumerable<decimal> values)
        {
            return queryable.Where(l => values.Contains(l.Score));
        }
        
        #endregion ByScore
        
        #region ByScoreTime
        
        /// <summary>
        /// ScoreTime queryable extension.
        /// </summary>
        /// <param name="queryable">The query to execute.</param>
        /// <param name="scoreTime">The value to query for.</param>
        /// <returns>An <see cref="IQueryable"/> of type <see cref="Log"/>.</returns>
        [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
        public static IQueryable<Log> ByScoreTime(this IQueryable<Log> queryable, DateTime scoreTime)
        {
            return queryable.Where(l => (l.ScoreTime == scoreTime));
        }
        
        /// <summary>
        /// ScoreTime queryable extension.
        /// </summary>
        /// <param name="queryable">The query to execute.</param>
        /// <param name="comparisonOperator">A constant that indicates the comparison to be made with this parameter and the specified parameter/table column (==, != <>, &gt;, &gt;=, &lt;, or  &lt;=).  Defaults to Equals</param>
        /// <param name="scoreTime">The value to query for.</param>
        /// <returns>An <see cref="IQueryable"/> of type <see cref="Log"/>.</returns>
        [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
        public static IQueryable<Log> ByScoreTime(this IQueryable<Log> queryable, ComparisonOperator comparisonOperator, DateTime scoreTime)
        {
            switch (comparisonOperator)
            {
                case ComparisonOperator.NotEquals:
                    return queryable.Where(l => (l.ScoreTime != scoreTime));
        
                case ComparisonOperator.GreaterThan:
                    return queryable.Where(l => (l.ScoreTime > scoreTime));
        
                case ComparisonOperator.GreaterThanEquals:
                    return queryable.Where(l => (l.ScoreTime >= scoreTime));
        
                case ComparisonOperator.LessThan:
                    return queryable.Where(l => (l.ScoreTime < scoreTime));
        
                case ComparisonOperator.LessThanEquals:
                    return queryable.Where(l => (l.ScoreTime <= scoreTime));
        
                default:
                    return queryable.Where(l => (l.ScoreTime == scoreTime));
            }
        }
        
        /// <summary>
        /// ScoreTime queryable extension.
        /// </summary>
        /// <param name="queryable">The query to execute.</param>
        /// <param name="scoreTime">The value to query for.</param>
        /// <param name="additionalValues">Additional ScoreTime values to query for.</param>
        /// <returns>An <see cref="IQueryable"/> of type <see cref="Log"/>.</returns>
        [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
        public static IQueryable<Log> ByScoreTime(this IQueryable<Log> queryable, DateTime scoreTime, params DateTime[] additionalValues)
        {
            var values = new List<DateTime> {scoreTime};
            if (additionalValues != null)
                values.AddRange(additionalValues);
        
            if (values.Count == 1)
                return queryable.ByScoreTime(values[0]);
        
            return queryable.ByScoreTime(values);
        }
        
        /// <summary>
        /// ScoreTime queryable extension.
        /// </summary>
        /// <param name="queryable">The query to execute.</param>
        /// <param name="values">The values to query for.</param>
        /// <returns>An <see cref="IQueryable"/> of type <see cref="Log"/>.</returns>
        [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
        public static IQueryable<Log> ByScoreTime(this IQueryable<Log> queryable, IEnumerable<DateTime> values)
        {
            return queryable.Where(l => values.Contains(l.ScoreTime));
        }
        
        #endregion ByScoreTime
        
        #region ByScoreStr
        
        /// <summary>
        /// ScoreStr queryable extension.
        /// </summary>
        /// <param name="queryable">The query to execute.</param>
        /// <param name="scoreStr">The value to query for.</param>
        /// <returns>An <see cref="IQueryable"/> of type <see cref="Log"/>.</returns>
        [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
        public static IQueryable<Log> ByScoreStr(this IQueryable<Log> queryable, string scoreStr)
        {
            return queryable.Where(l => (l.ScoreStr == scoreStr));
        }
        
        /// <summary>
        /// ScoreStr queryable extension.
        /// </summary>
        /// <param name="queryable">The query to execute.</param>
        /// <param name="containmentOperator">A constant that indicates the containment operator be made with this parameter and the specified parameter/table column (Equals, NotEquals, StartsWith, EndsWith, Contains, and NotContains).  Defaults to Equals</param>
        /// <param name="scoreStr">The value to query for.</param>
        /// <returns>An <see cref="IQueryable"/> of type <see cref="Log"/>.</returns>
        [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
        public static IQueryable<Log> ByScoreStr(this IQueryable<Log> queryable, ContainmentOperator containmentOperator, string scoreStr)
        {
            if (scoreStr == null)
            {
                if (containmentOperator != ContainmentOperator.Equals 
                    && containmentOperator != ContainmentOperator.NotEquals)
                    throw new ArgumentNullException("scoreStr", "Parameter 'scoreStr' cannot be null with the specified ContainmentOperator.  Parameter 'containmentOperator' must be ContainmentOperator.Equals or ContainmentOperator.NotEquals to support null.");
            }
        
            switch (containmentOperator)
            {
                case ContainmentOperator.NotEquals:
                    return queryable.Where(l => (l.ScoreStr != scoreStr));
        
                case ContainmentOperator.Contains:
                    return queryable.Where(l => (l.ScoreStr.Contains(scoreStr)));
        
                case ContainmentOperator.StartsWith:
                    return queryable.Where(l => (l.ScoreStr.StartsWith(scoreStr)));
        
                case ContainmentOperator.EndsWith:
                    return queryable.Where(l => (l.ScoreStr.EndsWith(scoreStr)));
        
                case ContainmentOperator.NotContains:
                    return queryable.Where(l => (l.ScoreStr.Contains(scoreStr) == false));
        
                default:
                    return queryable.Where(l => (l.ScoreStr == scoreStr));
            }
        }
        
        /// <summary>
        /// ScoreStr queryable extension.
        /// </summary>
        /// <param name="queryable">The query to execute.</param>
        /// <param name="scoreStr">The value to query for.</param>
        /// <param name="additionalValues">Additional ScoreStr values to query for.</param>
        /// <returns>An <see cref="IQueryable"/> of type <see cref="Log"/>.</returns>
        [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
        public static IQueryable<Log> ByScoreStr(this IQueryable<Log> queryable, string scoreStr, params string[] additionalValues)
        {
            var values = new List<string> {scoreStr};
            if (additionalValues != null)
                values.AddRange(additionalValues);
        
            if (values.Count == 1)
                return queryable.ByScoreStr(values[0]);
        
            return queryable.ByScoreStr(values);
        }
        
        /// <summary>
        /// ScoreStr queryable extension.
        /// </summary>
        /// <param name="queryable">The query to execute.</param>
        /// <param name="values">The values to query for.</param>
        /// <returns>An <see cref="IQueryable"/> of type <see cref="Log"/>.</returns>
        [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
        public static IQueryable<Log> ByScoreStr(this IQueryable<Log> queryable, IEnumerable<string> values)
        {
            return queryable.Where(l => values.Contains(l.ScoreStr));
        }
        
        #endregion ByScoreStr
        
        #region ByProblemType
        
        /// <summary>
        /// ProblemType queryable extension.
        /// </summary>
        /// <param name="queryable">The query to execute.</param>
        /// <param name="problemType">The value to query for.</param>
        /// <returns>An <see cref="IQueryable"/> of type <see cref="Log"/>.</returns>
        [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
        public static IQueryable<Log> ByProblemType(this IQueryable<Log> queryable, string problemType)
        {
            if (problemType != null)
                return queryable.Where(l => (l.ProblemType == problemType));
        
            return queryable.Where(l => (l.ProblemType == null));
        }
        
        /// <summary>
        /// ProblemType queryable extension.
        /// </summary>
        /// <param name="queryable">The query to execute.</param>
        /// <param name="containmentOperator">A constant that indicates the containment operator be made with this parameter and the specified parameter/table column (Equals, NotEquals, StartsWith, EndsWith, Contains, and NotContains).  Defaults to Equals</param>
        /// <param name="problemType">The value to query for.</param>
        /// <returns>An <see cref="IQueryable"/> of type <see cref="Log"/>.</returns>
        [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
        public static IQueryable<Log> ByProblemType(this IQueryable<Log> queryable, ContainmentOperator containmentOperator, string problemType)
        {
            if (problemType == null)
            {
                if (containmentOperator != ContainmentOperator.Equals 
                    && containmentOperator != ContainmentOperator.NotEquals)
                    throw new ArgumentNullException("problemType", "Parameter 'problemType' cannot be null with the specified ContainmentOperator.  Parameter 'containmentOperator' must be ContainmentOperator.Equals or ContainmentOperator.NotEquals to support null.");
            }
        
            switch (containmentOperator)
            {
                case ContainmentOperator.NotEquals:
                    if (problemType != null)
                        return queryable.Where(l => (l.ProblemType != problemType));
                    
                    return queryable.Where(l => (l.ProblemType != null));
        
                case ContainmentOperator.Contains:
                    return queryable.Where(l => (l.ProblemType.Contains(problemType)));
        
                case ContainmentOperator.StartsWith:
                    return queryable.Where(l => (l.ProblemType.StartsWith(problemType)));
        
                case ContainmentOperator.EndsWith:
                    return queryable.Where(l => (l.ProblemType.EndsWith(problemType)));
        
                case ContainmentOperator.NotContains:
                    return queryable.Where(l => (l.ProblemType.Contains(problemType) == false));
        
                default:
                    if (problemType != null)
                        return queryable.Where(l => (l.ProblemType == problemType));
                    
                    return queryable.Where(l => (l.ProblemType == null));
            }
        }
        
        /// <summary>
        /// ProblemType queryable extension.
        /// </summary>
        /// <param name="queryable">The query to execute.</param>
        /// <param name="problemType">The value to query for.</param>
        /// <param name="additionalValues">Additional ProblemType values to query for.</param>
        /// <returns>An <see cref="IQueryable"/> of type <see cref="Log"/>.</returns>
        [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
        public static IQueryable<Log> ByProblemType(this IQueryable<Log> queryable, string problemType, params string[] additionalValues)
        {
            var values = new List<string> {problemType};
            if (additionalValues != null)
                values.AddRange(additionalValues);
            else
                values.Add(null);
        
            if (values.Count == 1)
                return queryable.ByProblemType(values[0]);
        
            return queryable.ByProblemType(values);
        }
        
        /// <summary>
        /// ProblemType queryable extension.
        /// </summary>
        /// <param name="queryable">The query to execute.</param>
        /// <param name="values">The values to query for.</param>
        /// <returns>An <see cref="IQueryable"/> of type <see cref="Log"/>.</returns>
        [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
        public static IQueryable<Log> ByProblemType(this IQueryable<Log> queryable, IEnumerable<string> values)
        {
            var expression = DynamicExpression.BuildExpression<Log, bool>("ProblemType", values);
            return queryable.Where(expression);
        }
        
        #endregion ByProblemType
        
        #region ByTypicalType
        
        /// <summary>
        /// TypicalType queryable extension.
        /// </summary>
        /// <param name="queryable">The query to execute.</param>
        /// <param name="typicalType">The value to query for.</param>
        /// <returns>An <see cref="IQueryable"/> of type <see cref="Log"/>.</returns>
        [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
        public static IQueryable<Log> ByTypicalType(this IQueryable<Log> queryable, string typicalType)
        {
            if (typicalType != null)
                return queryable.Where(l => (l.TypicalType == typicalType));
        
            return queryable.Where(l => (l.TypicalType == null));
        }
        
        /// <summary>
        /// TypicalType queryable extension.
        /// </summary>
        /// <param name="queryable">The query to execute.</param>
        /// <param name="containmentOperator">A constant that indicates the containment operator be made with this parameter and the specified parameter/table column (Equals, NotEquals, StartsWith, EndsWith, Contains, and NotContains).  Defaults to Equals</param>
        /// <param name="typicalType">The value to query for.</param>
        /// <returns>An <see cref="IQueryable"/> of type <see cref="Log"/>.</returns>
        [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
        public static IQueryable<Log> ByTypicalType(this IQueryable<Log> queryable, ContainmentOperator containmentOperator, string typicalType)
        {
            if (typicalType == null)
            {
                if (containmentOperator != ContainmentOperator.Equals 
                    && containmentOperator != ContainmentOperator.NotEquals)
                    throw new ArgumentNullException("typicalType", "Parameter 'typicalType' cannot be null with the specified ContainmentOperator.  Parameter 'containmentOperator' must be ContainmentOperator.Equals or ContainmentOperator.NotEquals to support null.");
            }
        
            switch (containmentOperator)
            {
                case ContainmentOperator.NotEquals:
                    if (typicalType != null)
                        return queryable.Where(l => (l.TypicalType != typicalType));
                    
                    return queryable.Where(l => (l.TypicalType != null));
        
                case ContainmentOperator.Contains:
                    return queryable.Where(l => (l.TypicalType.Contains(typicalType)));
        
                case ContainmentOperator.StartsWith:
                    return queryable.Where(l => (l.TypicalType.StartsWith(typicalType)));
        
                case ContainmentOperator.EndsWith:
                    return queryable.Where(l => (l.TypicalType.EndsWith(typicalType)));
        
                case ContainmentOperator.NotContains:
                    return queryable.Where(l => (l.TypicalType.Contains(typicalType) == false));
        
                default:
                    if (typicalType != null)
                        return queryable.Where(l => (l.TypicalType == typicalType));
                    
                    return queryable.Where(l => (l.TypicalType == null));
            }
        }
        
        /// <summary>
        /// TypicalType queryable extension.
        /// </summary>
        /// <param name="queryable">The query to execute.</param>
        /// <param name="typicalType">The value to query for.</param>
        /// <param name="additionalValues">Additional TypicalType values to query for.</param>
        /// <returns>An <see cref="IQueryable"/> of type <see cref="Log"/>.</returns>
        [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
        public static IQueryable<Log> ByTypicalType(this IQueryable<Log> queryable, string typicalType, params string[] additionalValues)
        {
            var values = new List<string> {typicalType};
            if (additionalValues != null)
                values.AddRange(additionalValues);
            else
                values.Add(null);
        
            if (values.Count == 1)
                return queryable.ByTypicalType(values[0]);
        
            return queryable.ByTypicalType(values);
        }
        
        /// <summary>
        /// TypicalType queryable extension.
        /// </summary>
        /// <param name="queryable">The query to execute.</param>
        /// <param name="values">The values to query for.</param>
        /// <returns>An <see cref="IQueryable"/> of type <see cref="Log"/>.</returns>
        [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
        public static IQueryable<Log> ByTypicalType(this IQueryable<Log> queryable, IEnumerable<string> values)
        {
            var expression = DynamicExpression.BuildExpression<Log, bool>("TypicalType", values);
            return queryable.Where(expression);
        }
        
        #endregion ByTypicalType
    }
}
