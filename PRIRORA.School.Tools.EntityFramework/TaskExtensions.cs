using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;

using CodeSmith.Data.Linq;

namespace PRIRORA.School.Tools.EntityFramework
{
	public static class TaskExtensions
	{
		#region Query

		private static class Query
		{
			[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
			internal static readonly Func<ToolsDataContext, int, Task> GetByKey =
				CompiledQuery.Compile((ToolsDataContext db, int identification) =>
					db.Task.FirstOrDefault(t => t.Identification == identification));

			[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
			internal static readonly Func<ToolsDataContext, int, Task> GetByIdentification =
				CompiledQuery.Compile((ToolsDataContext db, int identification) =>
					db.Task.FirstOrDefault(t => t.Identification == identification));
		}
		#endregion
		#region GetByKey/GetByIdentification
		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static Task GetByKey(this IQueryable<Task> queryable, int identification)
		{
			return queryable.FirstOrDefault(t => t.Identification == identification);
		}
		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static Task GetByIdentification(this IQueryable<Task> queryable, int identification)
		{
			ObjectSet<Task> q = queryable as ObjectSet<Task>;
			if (q != null && !q.Context.ContextOptions.LazyLoadingEnabled)
				return Query.GetByIdentification((ToolsDataContext)q.Context, identification);

			return queryable.FirstOrDefault(t => t.Identification == identification);
		}
		#endregion
		#region By

		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Task> ByIdentification(this IQueryable<Task>  queryable, int identification)
		{
			return queryable.Where(t => t.Identification == identification);
		}
		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Task> ByIdentification(this IQueryable<Task>  queryable, ComparisonOperator comparisonOperator, int identification)
		{
			switch(comparisonOperator)
			{
				case ComparisonOperator.GreaterThan : return queryable.Where(t => t.Identification > identification);
				case ComparisonOperator.GreaterThanOrEqual : return queryable.Where(t => t.Identification >= identification);
				case ComparisonOperator.LessThan : return queryable.Where(t => t.Identification < identification);
				case ComparisonOperator.LessThanOrEqual : return queryable.Where(t => t.Identification <= identification);
				case ComparisonOperator.NotEquals : return queryable.Where(t => t.Identification != identification);
				default : return queryable.Where(t => t.Identification == identification);
			}
		}

		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Task> ByIdentification(this IQueryable<Task>  queryable, int identification, params int[] additionalValues)
		{
			var values = new List<int> { identification };

			if (additionalValues != null)
				values.AddRange(additionalValues);

			if (values.Count == 1)
				return queryable.ByIdentification(values[0]);

			return queryable.ByIdentification(values);
		}

		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Task> ByIdentification(this IQueryable<Task>  queryable, IEnumerable<int> values)
		{
			return queryable.Where(t => values.Contains(t.Identification));
		}

		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Task> ByEncodeID(this IQueryable<Task>  queryable, string encodeID)
		{
			return queryable.Where(t => t.EncodeID == encodeID);
		}
		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Task> ByEncodeID(this IQueryable<Task>  queryable, ContainmentOperator containmentOperator, string encodeID)
		{
			if (encodeID == null && containmentOperator != ContainmentOperator.Equals && containmentOperator != ContainmentOperator.NotEquals)
				throw new ArgumentNullException("encodeID", "Parameter 'encodeID' cannot be null with the specified ContainmentOperator.  Parameter 'containmentOperator' must be ContainmentOperator.Equals or ContainmentOperator.NotEquals to support null.");

			switch(containmentOperator)
			{
				case ContainmentOperator.Contains : return queryable.Where(t => t.EncodeID.Contains(encodeID));
				case ContainmentOperator.StartsWith : return queryable.Where(t => t.EncodeID.StartsWith(encodeID));
				case ContainmentOperator.EndsWith : return queryable.Where(t => t.EncodeID.EndsWith(encodeID));
				case ContainmentOperator.NotContains : return queryable.Where(t => t.EncodeID.Contains(encodeID) == false);
				case ContainmentOperator.NotEquals : return queryable.Where(t => t.EncodeID != encodeID);
				default : return queryable.Where(t => t.EncodeID == encodeID);
			}
		}

		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Task> ByEncodeID(this IQueryable<Task>  queryable, string encodeID, params string[] additionalValues)
		{
			var values = new List<string> { encodeID };

			if (additionalValues != null)
				values.AddRange(additionalValues);

			if (values.Count == 1)
				return queryable.ByEncodeID(values[0]);

			return queryable.ByEncodeID(values);
		}

		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Task> ByEncodeID(this IQueryable<Task>  queryable, IEnumerable<string> values)
		{
			return queryable.Where(t => values.Contains(t.EncodeID));
		}

		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Task> BySn(this IQueryable<Task>  queryable, short sn)
		{
			return queryable.Where(t => t.Sn == sn);
		}
		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Task> BySn(this IQueryable<Task>  queryable, ComparisonOperator comparisonOperator, short sn)
		{
			switch(comparisonOperator)
			{
				case ComparisonOperator.GreaterThan : return queryable.Where(t => t.Sn > sn);
				case ComparisonOperator.GreaterThanOrEqual : return queryable.Where(t => t.Sn >= sn);
				case ComparisonOperator.LessThan : return queryable.Where(t => t.Sn < sn);
				case ComparisonOperator.LessThanOrEqual : return queryable.Where(t => t.Sn <= sn);
				case ComparisonOperator.NotEquals : return queryable.Where(t => t.Sn != sn);
				default : return queryable.Where(t => t.Sn == sn);
			}
		}

		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Task> BySn(this IQueryable<Task>  queryable, short sn, params short[] additionalValues)
		{
			var values = new List<short> { sn };

			if (additionalValues != null)
				values.AddRange(additionalValues);

			if (values.Count == 1)
				return queryable.BySn(values[0]);

			return queryable.BySn(values);
		}

		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Task> BySn(this IQueryable<Task>  queryable, IEnumerable<short> values)
		{
			return queryable.Where(t => values.Contains(t.Sn));
		}

		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Task> ByIsScored(this IQueryable<Task>  queryable, bool isScored)
		{
			return queryable.Where(t => t.IsScored == isScored);
		}
		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Task> ByIsScored(this IQueryable<Task>  queryable, ComparisonOperator comparisonOperator, bool isScored)
		{
			switch(comparisonOperator)
			{
				case ComparisonOperator.GreaterThan : 
				case ComparisonOperator.GreaterThanOrEqual : 
				case ComparisonOperator.LessThan : 
				case ComparisonOperator.LessThanOrEqual : throw new ArgumentException("Parameter 'comparisonOperator' must be ComparisonOperator.Equals or ComparisonOperator.NotEquals to support System.Boolean type.", "comparisonOperator");
				case ComparisonOperator.NotEquals: return queryable.Where(t => t.IsScored != isScored);
				default : return queryable.Where(t => t.IsScored == isScored);
			}
		}

		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Task> ByIsScored(this IQueryable<Task>  queryable, bool isScored, params bool[] additionalValues)
		{
			var values = new List<bool> { isScored };

			if (additionalValues != null)
				values.AddRange(additionalValues);

			if (values.Count == 1)
				return queryable.ByIsScored(values[0]);

			return queryable.ByIsScored(values);
		}

		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Task> ByIsScored(this IQueryable<Task>  queryable, IEnumerable<bool> values)
		{
			return queryable.Where(t => values.Contains(t.IsScored));
		}

		#endregion
	}

}
