using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using CodeSmith.Data.Linq;

namespace PRIRORA.School.Tools.EntityFramework
{
	public static class TypicalExtensions
	{
		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static Typical GetByKey(this IQueryable<Typical> queryable, string type)
		{
			// If the queryable is an ObjectSet, and we have lazy loading disabled, use our compiled query
			var objectSet = queryable as ObjectSet<Typical>;
			if (objectSet != null && !objectSet.Context.ContextOptions.LazyLoadingEnabled)
			{
				return Query.GetByKey((ToolsDataContext)objectSet.Context, type);
			}

			return queryable.FirstOrDefault(t => 
				t.Type == type);
		}

		#region GetByType

		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static Typical GetByType(this IQueryable<Typical> queryable, string type)
		{
			// If the queryable is an ObjectSet, and we have lazy loading disabled, use our compiled query
			var objectSet = queryable as ObjectSet<Typical>;
			if (objectSet != null && !objectSet.Context.ContextOptions.LazyLoadingEnabled)
			{
				return Query.GetByType((ToolsDataContext)objectSet.Context, type);
			}

			return queryable.FirstOrDefault(t => 
				t.Type == type);
		}
		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Typical> ByType(this IQueryable<Typical> queryable, string type)
		{
			return queryable.Where(t => 
				t.Type == type);
		}

		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Typical> ByType(this IQueryable<Typical> queryable, CodeSmith.Data.Linq.ContainmentOperator containmentOperator, string type)
		{
			if (type == null && containmentOperator != ContainmentOperator.Equals && containmentOperator != ContainmentOperator.NotEquals)
			{
				throw new ArgumentNullException("type", "Parameter 'type' cannot be null with the specified ContainmentOperator.  Parameter 'containmentOperator' must be ContainmentOperator.Equals or ContainmentOperator.NotEquals to support null.");
			}
			switch(containmentOperator)
			{
				case ContainmentOperator.Contains:
					return queryable.Where(t => t.Type.Contains(type)); 
				case ContainmentOperator.StartsWith:
					return queryable.Where(t => t.Type.StartsWith(type)); 
				case ContainmentOperator.EndsWith:
					return queryable.Where(t => t.Type.EndsWith(type)); 
				case ContainmentOperator.NotContains:
					return queryable.Where(t => t.Type.Contains(type) == false); 
				case ContainmentOperator.NotEquals:
					return queryable.Where(t => 
						t.Type != type);
				default:
					return queryable.Where(t => 
						t.Type == type);
			}
		}

		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Typical> ByType(this IQueryable<Typical> queryable, string type, params string[] additionalValues)
		{
			var allValues = new List<string>{ type };
			if (additionalValues != null)
				allValues.AddRange(additionalValues);

			if (allValues.Count == 1)
				return queryable.ByType(allValues[0]);
			
			return queryable.ByType(allValues);
		}
		
		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Typical> ByType(this IQueryable<Typical> queryable, IEnumerable<string> values)
		{
			return queryable.Where(t => values.Contains(t.Type));
		}
		#endregion	

		#region ByDesc

		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Typical> ByDesc(this IQueryable<Typical> queryable, string desc)
		{
			return queryable.Where(t => 
				t.Desc == desc);
		}

		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Typical> ByDesc(this IQueryable<Typical> queryable, CodeSmith.Data.Linq.ContainmentOperator containmentOperator, string desc)
		{
			if (desc == null && containmentOperator != ContainmentOperator.Equals && containmentOperator != ContainmentOperator.NotEquals)
			{
				throw new ArgumentNullException("desc", "Parameter 'desc' cannot be null with the specified ContainmentOperator.  Parameter 'containmentOperator' must be ContainmentOperator.Equals or ContainmentOperator.NotEquals to support null.");
			}
			switch(containmentOperator)
			{
				case ContainmentOperator.Contains:
					return queryable.Where(t => t.Desc.Contains(desc)); 
				case ContainmentOperator.StartsWith:
					return queryable.Where(t => t.Desc.StartsWith(desc)); 
				case ContainmentOperator.EndsWith:
					return queryable.Where(t => t.Desc.EndsWith(desc)); 
				case ContainmentOperator.NotContains:
					return queryable.Where(t => t.Desc.Contains(desc) == false); 
				case ContainmentOperator.NotEquals:
					return queryable.Where(t => 
						t.Desc != desc);
				default:
					return queryable.Where(t => 
						t.Desc == desc);
			}
		}

		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Typical> ByDesc(this IQueryable<Typical> queryable, string desc, params string[] additionalValues)
		{
			var allValues = new List<string>{ desc };
			if (additionalValues != null)
				allValues.AddRange(additionalValues);

			if (allValues.Count == 1)
				return queryable.ByDesc(allValues[0]);
			
			return queryable.ByDesc(allValues);
		}
		
		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Typical> ByDesc(this IQueryable<Typical> queryable, IEnumerable<string> values)
		{
			return queryable.Where(t => values.Contains(t.Desc));
		}
		#endregion	

		// Compiled Query Execution Plans
		private static class Query {
            [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
			internal static readonly Func<ToolsDataContext, string, Typical> GetByKey =
				CompiledQuery.Compile((ToolsDataContext db, string type) =>
					db.Typical.FirstOrDefault(t => 
                        t.Type == type));
            [GeneratedCode("CodeSmith Generator", "6.0.0.0")]
			internal static readonly Func<ToolsDataContext, string, Typical> GetByType =
				CompiledQuery.Compile((ToolsDataContext db, string type) =>
					db.Typical.FirstOrDefault(t => 
                        t.Type == type));
		}
	}
}
