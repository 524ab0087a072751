namespace PRIRORA.School.Tools.EntityFramework
{
	using CodeSmith.Data;
	using CodeSmith.Data.Linq;
	using System;
	using System.Collections.Generic;
	using System.CodeDom.Compiler;
	using System.Data.Objects;
	using System.Linq;
	using System.Linq.Expressions;
	
	public static class ProblemExtensions
	{
		#region GetByKey
		
		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static Problem GetByKey(
			this IQueryable<Problem> queryable, 
			string type)
		{
			var objSet = queryable as System.Data.Objects.ObjectSet<Problem>;
			
			if(objSet != null && !objSet.Context.ContextOptions.LazyLoadingEnabled)
				return Query.GetByKey.Invoke((ToolsDataContext)objSet.Context, type);
			
			return queryable.FirstOrDefault(p =>
				p.Type == type);
		}
		
		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static Problem GetByType(
			this IQueryable<Problem> queryable, 
			string type)
		{
			var objSet = queryable as System.Data.Objects.ObjectSet<Problem>;
			
			if(objSet != null && !objSet.Context.ContextOptions.LazyLoadingEnabled)
				return Query.GetByType.Invoke((ToolsDataContext)objSet.Context, type);
			
			return queryable.FirstOrDefault(p =>
				p.Type == type);
		}
		#endregion

		#region ByType
		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Problem> ByType(
			this IQueryable<Problem> queryable, 
			string type)
		{
			return queryable.Where(p =>
				p.Type == type);
		}
		
		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Problem> ByType(this IQueryable<Problem> queryable, ContainmentOperator containmentOperator, string type)
		{
			if (type == null && containmentOperator != ContainmentOperator.Equals && containmentOperator != ContainmentOperator.NotEquals)
				throw new ArgumentNullException("type", "Parameter 'type' cannot be null with the specified ContainmentOperator.  Parameter 'containmentOperator' must be ContainmentOperator.Equals or ContainmentOperator.NotEquals to support null.");
			
			switch (containmentOperator)
			{
				case ContainmentOperator.Contains:
					return queryable.Where(p => p.Type.Contains(type));
				case ContainmentOperator.StartsWith:
					return queryable.Where(p => p.Type.StartsWith(type));
				case ContainmentOperator.EndsWith:
					return queryable.Where(p => p.Type.EndsWith(type));
				case ContainmentOperator.NotContains:
					return queryable.Where(p => p.Type.Contains(type) == false);
				case ContainmentOperator.NotEquals:
					return queryable.Where(p => p.Type != type);
				default:
					return queryable.Where(p => p.Type == type);
			}
		}
		
		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Problem> ByType(this IQueryable<Problem> queryable, string type, params string[] additionalValues)
		{
			var list = new List<string>() { type };
			if (additionalValues != null) list.AddRange(additionalValues);
			            
			if (list.Count == 1)
				return queryable.ByType(list[0]);

			return queryable.ByType(list);
		}
		
		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Problem> ByType(this IQueryable<Problem> queryable, IEnumerable<string> values)
		{
			return queryable.Where(p => values.Contains(p.Type));
		}
		#endregion
		
		#region ByDesc
		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Problem> ByDesc(
			this IQueryable<Problem> queryable, 
			string desc)
		{
			return queryable.Where(p =>
				p.Desc == desc);
		}
		
		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Problem> ByDesc(this IQueryable<Problem> queryable, ContainmentOperator containmentOperator, string desc)
		{
			if (desc == null && containmentOperator != ContainmentOperator.Equals && containmentOperator != ContainmentOperator.NotEquals)
				throw new ArgumentNullException("desc", "Parameter 'desc' cannot be null with the specified ContainmentOperator.  Parameter 'containmentOperator' must be ContainmentOperator.Equals or ContainmentOperator.NotEquals to support null.");
			
			switch (containmentOperator)
			{
				case ContainmentOperator.Contains:
					return queryable.Where(p => p.Desc.Contains(desc));
				case ContainmentOperator.StartsWith:
					return queryable.Where(p => p.Desc.StartsWith(desc));
				case ContainmentOperator.EndsWith:
					return queryable.Where(p => p.Desc.EndsWith(desc));
				case ContainmentOperator.NotContains:
					return queryable.Where(p => p.Desc.Contains(desc) == false);
				case ContainmentOperator.NotEquals:
					return queryable.Where(p => p.Desc != desc);
				default:
					return queryable.Where(p => p.Desc == desc);
			}
		}
		
		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Problem> ByDesc(this IQueryable<Problem> queryable, string desc, params string[] additionalValues)
		{
			var list = new List<string>() { desc };
			if (additionalValues != null) list.AddRange(additionalValues);
			            
			if (list.Count == 1)
				return queryable.ByDesc(list[0]);

			return queryable.ByDesc(list);
		}
		
		[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<Problem> ByDesc(this IQueryable<Problem> queryable, IEnumerable<string> values)
		{
			return queryable.Where(p => values.Contains(p.Desc));
		}
		#endregion

		#region Query
		private static class Query
		{
			[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
			internal static readonly Func<ToolsDataContext, string, Problem> GetByKey = 
				CompiledQuery.Compile<ToolsDataContext, string, Problem>
					((db, type) => db.Problem.FirstOrDefault(p => p.Type == type));
			
			[GeneratedCode("CodeSmith Generator", "6.0.0.0")]
			internal static readonly Func<ToolsDataContext, string, Problem> GetByType = 
				CompiledQuery.Compile<ToolsDataContext, string, Problem>
					((db, type) => db.Problem.FirstOrDefault(p => p.Type == type));
		}
		#endregion
	}
}
