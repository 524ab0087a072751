/*
 * Builds filters and key lookups for SubLog rows, identified by the pair TaskID and SubItemID.
 * Every filter takes an IQueryable<SubLog> and returns a narrower query that runs only when
 * enumerated; GetByKey is the exception, running at once and returning one row or null. TaskID,
 * SubItemID and SubScore each get four filter overloads: equality, ComparisonOperator, params list
 * and IEnumerable list. The params overload sends a single value to the equality filter and
 * several values to the list filter. GetByKey uses the precompiled query in the nested Query class
 * when given an ObjectSet whose context has lazy loading off, and an ordinary FirstOrDefault
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.ComponentModel.DataAnnotations;

using CodeSmith.Data.Linq;

namespace PRIRORA.School.Tools.EntityFramework 
{
	/// <summary>
	/// Query Extensions for SubLog
	/// </summary>
	public static class SubLogExtensions 
	{
		/// <summary>
		/// Get SubLog by Key
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static SubLog GetByKey(this IQueryable<SubLog> queryable, int taskID, decimal subItemID)
		{
			
			// The as-cast yields null for any queryable that is not the context's ObjectSet
			// itself, such as one already narrowed by Where, so those fall through to the plain
			// LINQ path.
			var objectSet = queryable as ObjectSet<SubLog>;
			// Both conditions must hold for the compiled path: a set with a reachable Context, and
			// a context with lazy loading disabled.
			if(objectSet != null && !objectSet.Context.ContextOptions.LazyLoadingEnabled)
			{
				// Runs the compiled query against the set's own context, casting it to
				// ToolsDataContext because that is the context type Query.GetByKey was compiled
				// for.
				return Query.GetByKey((ToolsDataContext)objectSet.Context, taskID, subItemID);
			}
			
			// FirstOrDefault returns null when no row has both key values, and any filters already
			// on the queryable still apply.
			return queryable
				.FirstOrDefault(s => s.TaskID == taskID && s.SubItemID == subItemID);

		}
		/// <summary>
		/// Query by TaskID property
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<SubLog> ByTaskID(this IQueryable<SubLog> queryable, int taskID)
		{
			return queryable
				.Where(s => s.TaskID == taskID);
		}
		
		/// <summary>
		/// Query by TaskID property
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<SubLog> ByTaskID(this IQueryable<SubLog> queryable, ComparisonOperator comparisonOperator, int taskID)
		{
			// Each case yields a differently shaped Where, so the chosen comparison ends up in the
			// SQL rather than being checked in memory.
			switch(comparisonOperator)
			{
				case ComparisonOperator.LessThan:
					return queryable
						.Where(s => s.TaskID < taskID);
				case ComparisonOperator.LessThanOrEqual:
					return queryable
						.Where(s => s.TaskID <= taskID);
				case ComparisonOperator.NotEqual:
					return queryable
						.Where(s => s.TaskID != taskID);
				case ComparisonOperator.GreaterThanOrEqual:
					return queryable
						.Where(s => s.TaskID >= taskID);
				case ComparisonOperator.GreaterThan:
					return queryable
						.Where(s => s.TaskID > taskID);
				// Equal and any unlisted enum value both fall to equality, so an unexpected
				// operator filters as TaskID == taskID.
				case ComparisonOperator.Equal:
				default:
					return queryable
						.Where(s => s.TaskID == taskID);
			}
		}
		
		/// <summary>
		/// Query by TaskID property
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<SubLog> ByTaskID(this IQueryable<SubLog> queryable, int taskID, params int[] additionalValues)
		{
			// The first value always leads the list; ByTaskID(5, 7, 9) gives {5, 7, 9}.
			var values = new List<int>{ taskID };
			// Passing an explicit null array is tolerated and treated as no extra values.
			if(additionalValues != null)
				values.AddRange(additionalValues);
			
			// ByTaskID(5) or ByTaskID(5, null) leaves one value, which goes to the simple equality
			// overload.
			if(values.Count == 1)
			{
				return queryable.ByTaskID(values[0]);
			}
			
			// A List<int> binds to the IEnumerable<int> overload, so several values become one
			// Contains filter.
			return queryable.ByTaskID(values);
		}
		
		/// <summary>
		/// Query by TaskID property
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<SubLog> ByTaskID(this IQueryable<SubLog> queryable, IEnumerable<int> values)
		{
			// Contains over the captured sequence acts as an IN list, and an empty sequence
			// matches no rows.
			return queryable
				.Where(s => values.Contains(s.TaskID));
		}
		/// <summary>
		/// Query by SubItemID property
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<SubLog> BySubItemID(this IQueryable<SubLog> queryable, decimal subItemID)
		{
			// SubItemID is decimal, so matching is exact decimal equality.
			return queryable
				.Where(s => s.SubItemID == subItemID);
		}
		
		/// <summary>
		/// Query by SubItemID property
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<SubLog> BySubItemID(this IQueryable<SubLog> queryable, ComparisonOperator comparisonOperator, decimal subItemID)
		{
			// Same operator mapping as ByTaskID, with unknown operators again treated as Equal.
			switch(comparisonOperator)
			{
				case ComparisonOperator.LessThan:
					return queryable
						.Where(s => s.SubItemID < subItemID);
				case ComparisonOperator.LessThanOrEqual:
					return queryable
						.Where(s => s.SubItemID <= subItemID);
				case ComparisonOperator.NotEqual:
					return queryable
						.Where(s => s.SubItemID != subItemID);
				case ComparisonOperator.GreaterThanOrEqual:
					return queryable
						.Where(s => s.SubItemID >= subItemID);
				case ComparisonOperator.GreaterThan:
					return queryable
						.Where(s => s.SubItemID > subItemID);
				case ComparisonOperator.Equal:
				default:
					return queryable
						.Where(s => s.SubItemID == subItemID);
			}
		}
		
		/// <summary>
		/// Query by SubItemID property
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<SubLog> BySubItemID(this IQueryable<SubLog> queryable, decimal subItemID, params decimal[] additionalValues)
		{
			// Same gathering as ByTaskID: BySubItemID(1.5m, 2m) gives {1.5, 2} and routes to the
			// list filter.
			var values = new List<decimal>{ subItemID };
			if(additionalValues != null)
				values.AddRange(additionalValues);
			
			if(values.Count == 1)
			{
				return queryable.BySubItemID(values[0]);
			}
			
			return queryable.BySubItemID(values);
		}
		
		/// <summary>
		/// Query by SubItemID property
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<SubLog> BySubItemID(this IQueryable<SubLog> queryable, IEnumerable<decimal> values)
		{
			// Matches rows whose SubItemID equals any listed decimal; no values means no rows.
			return queryable
				.Where(s => values.Contains(s.SubItemID));
		}
		/// <summary>
		/// Query by SubScore property
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<SubLog> BySubScore(this IQueryable<SubLog> queryable, decimal subScore)
		{
			// Compares SubScore exactly, so a stored 7.50 equals an argument of 7.5m but not
			// 7.49m.
			return queryable
				.Where(s => s.SubScore == subScore);
		}
		
		/// <summary>
		/// Query by SubScore property
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<SubLog> BySubScore(this IQueryable<SubLog> queryable, ComparisonOperator comparisonOperator, decimal subScore)
		{
			// Mirrors the other comparison overloads, with the default branch giving equality on
			// SubScore.
			switch(comparisonOperator)
			{
				case ComparisonOperator.LessThan:
					return queryable
						.Where(s => s.SubScore < subScore);
				case ComparisonOperator.LessThanOrEqual:
					return queryable
						.Where(s => s.SubScore <= subScore);
				case ComparisonOperator.NotEqual:
					return queryable
						.Where(s => s.SubScore != subScore);
				case ComparisonOperator.GreaterThanOrEqual:
					return queryable
						.Where(s => s.SubScore >= subScore);
				case ComparisonOperator.GreaterThan:
					return queryable
						.Where(s => s.SubScore > subScore);
				case ComparisonOperator.Equal:
				default:
					return queryable
						.Where(s => s.SubScore == subScore);
			}
		}
		
		/// <summary>
		/// Query by SubScore property
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<SubLog> BySubScore(this IQueryable<SubLog> queryable, decimal subScore, params decimal[] additionalValues)
		{
			// A null additionalValues array leaves only subScore and takes the equality path
			// below.
			var values = new List<decimal>{ subScore };
			if(additionalValues != null)
				values.AddRange(additionalValues);
			
			if(values.Count == 1)
			{
				return queryable.BySubScore(values[0]);
			}
			
			// Two or more scores become one Contains filter rather than chained equality checks.
			return queryable.BySubScore(values);
		}
		
		/// <summary>
		/// Query by SubScore property
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<SubLog> BySubScore(this IQueryable<SubLog> queryable, IEnumerable<decimal> values)
		{
			// Matches any SubScore in the sequence, exactly as BySubItemID does for its property.
			return queryable
				.Where(s => values.Contains(s.SubScore));
		}
		
		/// <summary>
		/// Holds the compiled key lookup that GetByKey uses only when given an ObjectSet with lazy
		/// loading off.
		/// </summary>
		private static class Query
		{
			/// <summary>
			/// CompiledQuery.Compile translates the lookup once when the class initializes and
			/// reuses it for each call, taking the context and both key parts as arguments; it
			/// reads db.SubLog directly, so it ignores any filters on the caller's queryable.
			/// </summary>
			[global::System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
			internal static readonly Func<ToolsDataContext, int, decimal, SubLog> GetByKey = CompiledQuery.Compile<ToolsDataContext, int, decimal, SubLog>((db, taskID, subItemID) => 
				db.SubLog
					.FirstOrDefault(s => s.TaskID == taskID && s.SubItemID == subItemID)
			);
		}
	}
}
