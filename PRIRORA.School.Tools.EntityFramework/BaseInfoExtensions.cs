#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;

namespace PRIRORA.School.Tools.EntityFramework
{

	public static class BaseInfoExtensions
	{
		#region GetBy Extension Methods

		/// <summary>
		/// Gets an IQueryable&lt;BaseInfo&gt; by the packID field.
		/// </summary>
		/// <param name="queryable">The queryable.</param>
		/// <param name="packageID">packID.</param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo record matching the specified packID.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static BaseInfo GetByKey(this IQueryable<BaseInfo> queryable, int packageID)
		{
			return queryable.FirstOrDefault(b => b.PackageID == packageID);
		}
		
		/// <summary>
		/// Gets an IQueryable&lt;BaseInfo&gt; by the PackageID field.
		/// </summary>
		/// <param name="queryable">The queryable.</param>
		/// <param name="packageID">PackageID.</param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo record matching the specified PackageID.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static BaseInfo GetByPackageID(this IQueryable<BaseInfo> queryable, int packageID)
		{
			if (queryable is System.Data.Objects.ObjectSet<BaseInfo> objectSet && objectSet.Context.ContextOptions.LazyLoadingEnabled == false)
			{
				return Query.GetByPackageID((ToolsDataContext)objectSet.Context, packageID);
			}
			
			return queryable.FirstOrDefault(b => b.PackageID == packageID);
		}
				
		#endregion
		
		#region PackageID Extension Methods

		/// <summary>
		/// Creates a filter expression for the packID property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="packageID"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified packID.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByPackageID(this IQueryable<BaseInfo> queryable, int packageID)
		{
			return queryable.Where(b => b.PackageID == packageID);
		}

		/// <summary>
		/// Creates a filter expression for the packID property.
		/// Uses the comparison operator for advanced matching.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="comparisonOperator">The comparison operator to use for comparing values.</param>
		/// <param name="packageID"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified packID.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByPackageID(this IQueryable<BaseInfo> queryable, CodeSmith.Data.Linq.ComparisonOperator comparisonOperator, int packageID)
		{
			switch (comparisonOperator)
			{
				case CodeSmith.Data.Linq.ComparisonOperator.GreaterThan:
					return queryable.Where(b => b.PackageID > packageID);
				case CodeSmith.Data.Linq.ComparisonOperator.GreaterThanEquals:
					return queryable.Where(b => b.PackageID >= packageID);
				case CodeSmith.Data.Linq.ComparisonOperator.LessThan:
					return queryable.Where(b => b.PackageID < packageID);
				case CodeSmith.Data.Linq.ComparisonOperator.LessThanEquals:
					return queryable.Where(b => b.PackageID <= packageID);
				case CodeSmith.Data.Linq.ComparisonOperator.NotEquals:
					return queryable.Where(b => b.PackageID != packageID);
				default:
					return queryable.Where(b => b.PackageID == packageID);
			}
		}

		/// <summary>
		/// Creates a filter expression for the packID property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="packageID"></param>
		/// <param name="additionalValues"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified packID.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByPackageID(this IQueryable<BaseInfo> queryable, int packageID, params int[] additionalValues)
		{
			List<int> values = new List<int> { packageID };
			
			if (additionalValues != null)
				values.AddRange(additionalValues);

			if (values.Count == 1)
				return queryable.ByPackageID(values[0]);

			return queryable.ByPackageID(values);
		}

		/// <summary>
		/// Creates a filter expression for the packID property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="values"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified packID.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByPackageID(this IQueryable<BaseInfo> queryable, IEnumerable<int> values)
		{
			return queryable.Where(b => values.Contains(b.PackageID));
		}

		#endregion
		
		#region Epid Extension Methods

		/// <summary>
		/// Creates a filter expression for the epID property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="epid"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified epID.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByEpid(this IQueryable<BaseInfo> queryable, int epid)
		{
			return queryable.Where(b => b.Epid == epid);
		}

		/// <summary>
		/// Creates a filter expression for the epID property.
		/// Uses the comparison operator for advanced matching.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="comparisonOperator">The comparison operator to use for comparing values.</param>
		/// <param name="epid"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified epID.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByEpid(this IQueryable<BaseInfo> queryable, CodeSmith.Data.Linq.ComparisonOperator comparisonOperator, int epid)
		{
			switch (comparisonOperator)
			{
				case CodeSmith.Data.Linq.ComparisonOperator.GreaterThan:
					return queryable.Where(b => b.Epid > epid);
				case CodeSmith.Data.Linq.ComparisonOperator.GreaterThanEquals:
					return queryable.Where(b => b.Epid >= epid);
				case CodeSmith.Data.Linq.ComparisonOperator.LessThan:
					return queryable.Where(b => b.Epid < epid);
				case CodeSmith.Data.Linq.ComparisonOperator.LessThanEquals:
					return queryable.Where(b => b.Epid <= epid);
				case CodeSmith.Data.Linq.ComparisonOperator.NotEquals:
					return queryable.Where(b => b.Epid != epid);
				default:
					return queryable.Where(b => b.Epid == epid);
			}
		}

		/// <summary>
		/// Creates a filter expression for the epID property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="epid"></param>
		/// <param name="additionalValues"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified epID.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByEpid(this IQueryable<BaseInfo> queryable, int epid, params int[] additionalValues)
		{
			List<int> values = new List<int> { epid };
			
			if (additionalValues != null)
				values.AddRange(additionalValues);

			if (values.Count == 1)
				return queryable.ByEpid(values[0]);

			return queryable.ByEpid(values);
		}

		/// <summary>
		/// Creates a filter expression for the epID property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="values"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified epID.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByEpid(this IQueryable<BaseInfo> queryable, IEnumerable<int> values)
		{
			return queryable.Where(b => values.Contains(b.Epid));
		}

		#endregion
		
		#region EPName Extension Methods

		/// <summary>
		/// Creates a filter expression for the ePName property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="ePName"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified ePName.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByEPName(this IQueryable<BaseInfo> queryable, string ePName)
		{
			return queryable.Where(b => b.EPName == ePName);
		}

		/// <summary>
		/// Creates a filter expression for the ePName property.
		/// Uses the containment operator for advanced matching.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="containmentOperator">The containment operator to use when searching values.</param>
		/// <param name="ePName"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified ePName.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByEPName(this IQueryable<BaseInfo> queryable, CodeSmith.Data.Linq.ContainmentOperator containmentOperator, string ePName)
		{
			if (ePName == null && (containmentOperator != CodeSmith.Data.Linq.ContainmentOperator.Equals && containmentOperator != CodeSmith.Data.Linq.ContainmentOperator.NotEquals))
				throw new ArgumentNullException("ePName", "Parameter 'ePName' cannot be null with the specified ContainmentOperator.  Parameter 'containmentOperator' must be ContainmentOperator.Equals or ContainmentOperator.NotEquals to support null.");

			switch (containmentOperator)
			{
				case CodeSmith.Data.Linq.ContainmentOperator.Contains:
					return queryable.Where(b => b.EPName.Contains(ePName));
				case CodeSmith.Data.Linq.ContainmentOperator.StartsWith:
					return queryable.Where(b => b.EPName.StartsWith(ePName));
				case CodeSmith.Data.Linq.ContainmentOperator.EndsWith:
					return queryable.Where(b => b.EPName.EndsWith(ePName));
				case CodeSmith.Data.Linq.ContainmentOperator.NotContains:
					return queryable.Where(b => b.EPName.Contains(ePName) == false);
				case CodeSmith.Data.Linq.ContainmentOperator.NotEquals:
					return queryable.Where(b => b.EPName != ePName);
				default:
					return queryable.Where(b => b.EPName == ePName);
			}
		}

		/// <summary>
		/// Creates a filter expression for the ePName property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="ePName"></param>
		/// <param name="additionalValues"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified ePName.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByEPName(this IQueryable<BaseInfo> queryable, string ePName, params string[] additionalValues)
		{
			List<string> values = new List<string> { ePName };
			
			if (additionalValues != null)
				values.AddRange(additionalValues);

			if (values.Count == 1)
				return queryable.ByEPName(values[0]);

			return queryable.ByEPName(values);
		}

		/// <summary>
		/// Creates a filter expression for the ePName property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="values"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified ePName.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByEPName(this IQueryable<BaseInfo> queryable, IEnumerable<string> values)
		{
			return queryable.Where(b => values.Contains(b.EPName));
		}

		#endregion
		
		#region ExamID Extension Methods

		/// <summary>
		/// Creates a filter expression for the examID property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="examID"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified examID.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByExamID(this IQueryable<BaseInfo> queryable, int examID)
		{
			return queryable.Where(b => b.ExamID == examID);
		}

		/// <summary>
		/// Creates a filter expression for the examID property.
		/// Uses the comparison operator for advanced matching.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="comparisonOperator">The comparison operator to use for comparing values.</param>
		/// <param name="examID"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified examID.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByExamID(this IQueryable<BaseInfo> queryable, CodeSmith.Data.Linq.ComparisonOperator comparisonOperator, int examID)
		{
			switch (comparisonOperator)
			{
				case CodeSmith.Data.Linq.ComparisonOperator.GreaterThan:
					return queryable.Where(b => b.ExamID > examID);
				case CodeSmith.Data.Linq.ComparisonOperator.GreaterThanEquals:
					return queryable.Where(b => b.ExamID >= examID);
				case CodeSmith.Data.Linq.ComparisonOperator.LessThan:
					return queryable.Where(b => b.ExamID < examID);
				case CodeSmith.Data.Linq.ComparisonOperator.LessThanEquals:
					return queryable.Where(b => b.ExamID <= examID);
				case CodeSmith.Data.Linq.ComparisonOperator.NotEquals:
					return queryable.Where(b => b.ExamID != examID);
				default:
					return queryable.Where(b => b.ExamID == examID);
			}
		}

		/// <summary>
		/// Creates a filter expression for the examID property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="examID"></param>
		/// <param name="additionalValues"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified examID.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByExamID(this IQueryable<BaseInfo> queryable, int examID, params int[] additionalValues)
		{
			List<int> values = new List<int> { examID };
			
			if (additionalValues != null)
				values.AddRange(additionalValues);

			if (values.Count == 1)
				return queryable.ByExamID(values[0]);

			return queryable.ByExamID(values);
		}

		/// <summary>
		/// Creates a filter expression for the examID property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="values"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified examID.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByExamID(this IQueryable<BaseInfo> queryable, IEnumerable<int> values)
		{
			return queryable.Where(b => values.Contains(b.ExamID));
		}

		#endregion
		
		#region Sid Extension Methods

		/// <summary>
		/// Creates a filter expression for the sid property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="sid"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified sid.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> BySid(this IQueryable<BaseInfo> queryable, int sid)
		{
			return queryable.Where(b => b.Sid == sid);
		}

		/// <summary>
		/// Creates a filter expression for the sid property.
		/// Uses the comparison operator for advanced matching.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="comparisonOperator">The comparison operator to use for comparing values.</param>
		/// <param name="sid"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified sid.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> BySid(this IQueryable<BaseInfo> queryable, CodeSmith.Data.Linq.ComparisonOperator comparisonOperator, int sid)
		{
			switch (comparisonOperator)
			{
				case CodeSmith.Data.Linq.ComparisonOperator.GreaterThan:
					return queryable.Where(b => b.Sid > sid);
				case CodeSmith.Data.Linq.ComparisonOperator.GreaterThanEquals:
					return queryable.Where(b => b.Sid >= sid);
				case CodeSmith.Data.Linq.ComparisonOperator.LessThan:
					return queryable.Where(b => b.Sid < sid);
				case CodeSmith.Data.Linq.ComparisonOperator.LessThanEquals:
					return queryable.Where(b => b.Sid <= sid);
				case CodeSmith.Data.Linq.ComparisonOperator.NotEquals:
					return queryable.Where(b => b.Sid != sid);
				default:
					return queryable.Where(b => b.Sid == sid);
			}
		}

		/// <summary>
		/// Creates a filter expression for the sid property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="sid"></param>
		/// <param name="additionalValues"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified sid.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> BySid(this IQueryable<BaseInfo> queryable, int sid, params int[] additionalValues)
		{
			List<int> values = new List<int> { sid };
			
			if (additionalValues != null)
				values.AddRange(additionalValues);

			if (values.Count == 1)
				return queryable.BySid(values[0]);

			return queryable.BySid(values);
		}

		/// <summary>
		/// Creates a filter expression for the sid property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="values"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified sid.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> BySid(this IQueryable<BaseInfo> queryable, IEnumerable<int> values)
		{
			return queryable.Where(b => values.Contains(b.Sid));
		}

		#endregion
		
		#region SubjectName Extension Methods

		/// <summary>
		/// Creates a filter expression for the subjectName property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="subjectName"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified subjectName.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> BySubjectName(this IQueryable<BaseInfo> queryable, string subjectName)
		{
			return queryable.Where(b => b.SubjectName == subjectName);
		}

		/// <summary>
		/// Creates a filter expression for the subjectName property.
		/// Uses the containment operator for advanced matching.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="containmentOperator">The containment operator to use when searching values.</param>
		/// <param name="subjectName"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified subjectName.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> BySubjectName(this IQueryable<BaseInfo> queryable, CodeSmith.Data.Linq.ContainmentOperator containmentOperator, string subjectName)
		{
			if (subjectName == null && (containmentOperator != CodeSmith.Data.Linq.ContainmentOperator.Equals && containmentOperator != CodeSmith.Data.Linq.ContainmentOperator.NotEquals))
				throw new ArgumentNullException("subjectName", "Parameter 'subjectName' cannot be null with the specified ContainmentOperator.  Parameter 'containmentOperator' must be ContainmentOperator.Equals or ContainmentOperator.NotEquals to support null.");

			switch (containmentOperator)
			{
				case CodeSmith.Data.Linq.ContainmentOperator.Contains:
					return queryable.Where(b => b.SubjectName.Contains(subjectName));
				case CodeSmith.Data.Linq.ContainmentOperator.StartsWith:
					return queryable.Where(b => b.SubjectName.StartsWith(subjectName));
				case CodeSmith.Data.Linq.ContainmentOperator.EndsWith:
					return queryable.Where(b => b.SubjectName.EndsWith(subjectName));
				case CodeSmith.Data.Linq.ContainmentOperator.NotContains:
					return queryable.Where(b => b.SubjectName.Contains(subjectName) == false);
				case CodeSmith.Data.Linq.ContainmentOperator.NotEquals:
					return queryable.Where(b => b.SubjectName != subjectName);
				default:
					return queryable.Where(b => b.SubjectName == subjectName);
			}
		}

		/// <summary>
		/// Creates a filter expression for the subjectName property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="subjectName"></param>
		/// <param name="additionalValues"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified subjectName.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> BySubjectName(this IQueryable<BaseInfo> queryable, string subjectName, params string[] additionalValues)
		{
			List<string> values = new List<string> { subjectName };
			
			if (additionalValues != null)
				values.AddRange(additionalValues);

			if (values.Count == 1)
				return queryable.BySubjectName(values[0]);

			return queryable.BySubjectName(values);
		}

		/// <summary>
		/// Creates a filter expression for the subjectName property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="values"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified subjectName.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> BySubjectName(this IQueryable<BaseInfo> queryable, IEnumerable<string> values)
		{
			return queryable.Where(b => values.Contains(b.SubjectName));
		}

		#endregion
		
		#region ItemID Extension Methods

		/// <summary>
		/// Creates a filter expression for the itemID property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="itemID"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified itemID.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByItemID(this IQueryable<BaseInfo> queryable, decimal itemID)
		{
			return queryable.Where(b => b.ItemID == itemID);
		}

		/// <summary>
		/// Creates a filter expression for the itemID property.
		/// Uses the comparison operator for advanced matching.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="comparisonOperator">The comparison operator to use for comparing values.</param>
		/// <param name="itemID"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified itemID.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByItemID(this IQueryable<BaseInfo> queryable, CodeSmith.Data.Linq.ComparisonOperator comparisonOperator, decimal itemID)
		{
			switch (comparisonOperator)
			{
				case CodeSmith.Data.Linq.ComparisonOperator.GreaterThan:
					return queryable.Where(b => b.ItemID > itemID);
				case CodeSmith.Data.Linq.ComparisonOperator.GreaterThanEquals:
					return queryable.Where(b => b.ItemID >= itemID);
				case CodeSmith.Data.Linq.ComparisonOperator.LessThan:
					return queryable.Where(b => b.ItemID < itemID);
				case CodeSmith.Data.Linq.ComparisonOperator.LessThanEquals:
					return queryable.Where(b => b.ItemID <= itemID);
				case CodeSmith.Data.Linq.ComparisonOperator.NotEquals:
					return queryable.Where(b => b.ItemID != itemID);
				default:
					return queryable.Where(b => b.ItemID == itemID);
			}
		}

		/// <summary>
		/// Creates a filter expression for the itemID property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="itemID"></param>
		/// <param name="additionalValues"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified itemID.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByItemID(this IQueryable<BaseInfo> queryable, decimal itemID, params decimal[] additionalValues)
		{
			List<decimal> values = new List<decimal> { itemID };
			
			if (additionalValues != null)
				values.AddRange(additionalValues);

			if (values.Count == 1)
				return queryable.ByItemID(values[0]);

			return queryable.ByItemID(values);
		}

		/// <summary>
		/// Creates a filter expression for the itemID property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="values"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified itemID.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByItemID(this IQueryable<BaseInfo> queryable, IEnumerable<decimal> values)
		{
			return queryable.Where(b => values.Contains(b.ItemID));
		}

		#endregion
		
		#region ItemCaption Extension Methods

		/// <summary>
		/// Creates a filter expression for the itemCaption property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="itemCaption"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified itemCaption.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByItemCaption(this IQueryable<BaseInfo> queryable, string itemCaption)
		{
			return itemCaption == null 
				? queryable.Where(b => b.ItemCaption == null)
				: queryable.Where(b => b.ItemCaption == itemCaption);
		}

		/// <summary>
		/// Creates a filter expression for the itemCaption property.
		/// Uses the containment operator for advanced matching.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="containmentOperator">The containment operator to use when searching values.</param>
		/// <param name="itemCaption"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified itemCaption.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByItemCaption(this IQueryable<BaseInfo> queryable, CodeSmith.Data.Linq.ContainmentOperator containmentOperator, string itemCaption)
		{
			if (itemCaption == null && (containmentOperator != CodeSmith.Data.Linq.ContainmentOperator.Equals && containmentOperator != CodeSmith.Data.Linq.ContainmentOperator.NotEquals))
				throw new ArgumentNullException("itemCaption", "Parameter 'itemCaption' cannot be null with the specified ContainmentOperator.  Parameter 'containmentOperator' must be ContainmentOperator.Equals or ContainmentOperator.NotEquals to support null.");

			switch (containmentOperator)
			{
				case CodeSmith.Data.Linq.ContainmentOperator.Contains:
					return queryable.Where(b => b.ItemCaption.Contains(itemCaption));
				case CodeSmith.Data.Linq.ContainmentOperator.StartsWith:
					return queryable.Where(b => b.ItemCaption.StartsWith(itemCaption));
				case CodeSmith.Data.Linq.ContainmentOperator.EndsWith:
					return queryable.Where(b => b.ItemCaption.EndsWith(itemCaption));
				case CodeSmith.Data.Linq.ContainmentOperator.NotContains:
					return queryable.Where(b => b.ItemCaption.Contains(itemCaption) == false);
				case CodeSmith.Data.Linq.ContainmentOperator.NotEquals:
					return itemCaption == null 
						? queryable.Where(b => b.ItemCaption != null)
						: queryable.Where(b => b.ItemCaption != itemCaption);
				default:
					return itemCaption == null 
						? queryable.Where(b => b.ItemCaption == null)
						: queryable.Where(b => b.ItemCaption == itemCaption);
			}
		}

		/// <summary>
		/// Creates a filter expression for the itemCaption property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="itemCaption"></param>
		/// <param name="additionalValues"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified itemCaption.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByItemCaption(this IQueryable<BaseInfo> queryable, string itemCaption, params string[] additionalValues)
		{
			List<string> values = new List<string> { itemCaption };
			
			if (additionalValues != null)
				values.AddRange(additionalValues);
			else
				values.Add(null);

			if (values.Count == 1)
				return queryable.ByItemCaption(values[0]);

			return queryable.ByItemCaption(values);
		}

		/// <summary>
		/// Creates a filter expression for the itemCaption property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="values"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified itemCaption.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByItemCaption(this IQueryable<BaseInfo> queryable, IEnumerable<string> values)
		{
			var reducedValues = CodeSmith.Data.Linq.Dynamic.DynamicExpression.BuildExpression<BaseInfo, bool>("ItemCaption", values);
			return queryable.Where(reducedValues);
		}

		#endregion
		
		#region FullScore Extension Methods

		/// <summary>
		/// Creates a filter expression for the FullScore property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="fullScore"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified FullScore.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByFullScore(this IQueryable<BaseInfo> queryable, decimal fullScore)
		{
			return queryable.Where(b => b.FullScore == fullScore);
		}

		/// <summary>
		/// Creates a filter expression for the FullScore property.
		/// Uses the comparison operator for advanced matching.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="comparisonOperator">The comparison operator to use for comparing values.</param>
		/// <param name="fullScore"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified FullScore.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByFullScore(this IQueryable<BaseInfo> queryable, CodeSmith.Data.Linq.ComparisonOperator comparisonOperator, decimal fullScore)
		{
			switch (comparisonOperator)
			{
				case CodeSmith.Data.Linq.ComparisonOperator.GreaterThan:
					return queryable.Where(b => b.FullScore > fullScore);
				case CodeSmith.Data.Linq.ComparisonOperator.GreaterThanEquals:
					return queryable.Where(b => b.FullScore >= fullScore);
				case CodeSmith.Data.Linq.ComparisonOperator.LessThan:
					return queryable.Where(b => b.FullScore < fullScore);
				case CodeSmith.Data.Linq.ComparisonOperator.LessThanEquals:
					return queryable.Where(b => b.FullScore <= fullScore);
				case CodeSmith.Data.Linq.ComparisonOperator.NotEquals:
					return queryable.Where(b => b.FullScore != fullScore);
				default:
					return queryable.Where(b => b.FullScore == fullScore);
			}
		}

		/// <summary>
		/// Creates a filter expression for the FullScore property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="fullScore"></param>
		/// <param name="additionalValues"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified FullScore.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByFullScore(this IQueryable<BaseInfo> queryable, decimal fullScore, params decimal[] additionalValues)
		{
			List<decimal> values = new List<decimal> { fullScore };
			
			if (additionalValues != null)
				values.AddRange(additionalValues);

			if (values.Count == 1)
				return queryable.ByFullScore(values[0]);

			return queryable.ByFullScore(values);
		}

		/// <summary>
		/// Creates a filter expression for the FullScore property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="values"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified FullScore.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByFullScore(this IQueryable<BaseInfo> queryable, IEnumerable<decimal> values)
		{
			return queryable.Where(b => values.Contains(b.FullScore));
		}

		#endregion
		
		#region UserName Extension Methods

		/// <summary>
		/// Creates a filter expression for the userName property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="userName"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified userName.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByUserName(this IQueryable<BaseInfo> queryable, string userName)
		{
			return queryable.Where(b => b.UserName == userName);
		}

		/// <summary>
		/// Creates a filter expression for the userName property.
		/// Uses the containment operator for advanced matching.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="containmentOperator">The containment operator to use when searching values.</param>
		/// <param name="userName"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified userName.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByUserName(this IQueryable<BaseInfo> queryable, CodeSmith.Data.Linq.ContainmentOperator containmentOperator, string userName)
		{
			if (userName == null && (containmentOperator != CodeSmith.Data.Linq.ContainmentOperator.Equals && containmentOperator != CodeSmith.Data.Linq.ContainmentOperator.NotEquals))
				throw new ArgumentNullException("userName", "Parameter 'userName' cannot be null with the specified ContainmentOperator.  Parameter 'containmentOperator' must be ContainmentOperator.Equals or ContainmentOperator.NotEquals to support null.");

			switch (containmentOperator)
			{
				case CodeSmith.Data.Linq.ContainmentOperator.Contains:
					return queryable.Where(b => b.UserName.Contains(userName));
				case CodeSmith.Data.Linq.ContainmentOperator.StartsWith:
					return queryable.Where(b => b.UserName.StartsWith(userName));
				case CodeSmith.Data.Linq.ContainmentOperator.EndsWith:
					return queryable.Where(b => b.UserName.EndsWith(userName));
				case CodeSmith.Data.Linq.ContainmentOperator.NotContains:
					return queryable.Where(b => b.UserName.Contains(userName) == false);
				case CodeSmith.Data.Linq.ContainmentOperator.NotEquals:
					return queryable.Where(b => b.UserName != userName);
				default:
					return queryable.Where(b => b.UserName == userName);
			}
		}

		/// <summary>
		/// Creates a filter expression for the userName property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="userName"></param>
		/// <param name="additionalValues"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified userName.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByUserName(this IQueryable<BaseInfo> queryable, string userName, params string[] additionalValues)
		{
			List<string> values = new List<string> { userName };
			
			if (additionalValues != null)
				values.AddRange(additionalValues);

			if (values.Count == 1)
				return queryable.ByUserName(values[0]);

			return queryable.ByUserName(values);
		}

		/// <summary>
		/// Creates a filter expression for the userName property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="values"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified userName.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByUserName(this IQueryable<BaseInfo> queryable, IEnumerable<string> values)
		{
			return queryable.Where(b => values.Contains(b.UserName));
		}

		#endregion
		
		#region UserPWD Extension Methods

		/// <summary>
		/// Creates a filter expression for the userPWD property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="userPWD"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified userPWD.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByUserPWD(this IQueryable<BaseInfo> queryable, string userPWD)
		{
			return queryable.Where(b => b.UserPWD == userPWD);
		}

		/// <summary>
		/// Creates a filter expression for the userPWD property.
		/// Uses the containment operator for advanced matching.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="containmentOperator">The containment operator to use when searching values.</param>
		/// <param name="userPWD"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified userPWD.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByUserPWD(this IQueryable<BaseInfo> queryable, CodeSmith.Data.Linq.ContainmentOperator containmentOperator, string userPWD)
		{
			if (userPWD == null && (containmentOperator != CodeSmith.Data.Linq.ContainmentOperator.Equals && containmentOperator != CodeSmith.Data.Linq.ContainmentOperator.NotEquals))
				throw new ArgumentNullException("userPWD", "Parameter 'userPWD' cannot be null with the specified ContainmentOperator.  Parameter 'containmentOperator' must be ContainmentOperator.Equals or ContainmentOperator.NotEquals to support null.");

			switch (containmentOperator)
			{
				case CodeSmith.Data.Linq.ContainmentOperator.Contains:
					return queryable.Where(b => b.UserPWD.Contains(userPWD));
				case CodeSmith.Data.Linq.ContainmentOperator.StartsWith:
					return queryable.Where(b => b.UserPWD.StartsWith(userPWD));
				case CodeSmith.Data.Linq.ContainmentOperator.EndsWith:
					return queryable.Where(b => b.UserPWD.EndsWith(userPWD));
				case CodeSmith.Data.Linq.ContainmentOperator.NotContains:
					return queryable.Where(b => b.UserPWD.Contains(userPWD) == false);
				case CodeSmith.Data.Linq.ContainmentOperator.NotEquals:
					return queryable.Where(b => b.UserPWD != userPWD);
				default:
					return queryable.Where(b => b.UserPWD == userPWD);
			}
		}

		/// <summary>
		/// Creates a filter expression for the userPWD property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="userPWD"></param>
		/// <param name="additionalValues"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified userPWD.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByUserPWD(this IQueryable<BaseInfo> queryable, string userPWD, params string[] additionalValues)
		{
			List<string> values = new List<string> { userPWD };
			
			if (additionalValues != null)
				values.AddRange(additionalValues);

			if (values.Count == 1)
				return queryable.ByUserPWD(values[0]);

			return queryable.ByUserPWD(values);
		}

		/// <summary>
		/// Creates a filter expression for the userPWD property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="values"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified userPWD.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByUserPWD(this IQueryable<BaseInfo> queryable, IEnumerable<string> values)
		{
			return queryable.Where(b => values.Contains(b.UserPWD));
		}

		#endregion
		
		#region TimeUse Extension Methods

		/// <summary>
		/// Creates a filter expression for the timeUse property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="timeUse"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified timeUse.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByTimeUse(this IQueryable<BaseInfo> queryable, int timeUse)
		{
			return queryable.Where(b => b.TimeUse == timeUse);
		}

		/// <summary>
		/// Creates a filter expression for the timeUse property.
		/// Uses the comparison operator for advanced matching.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="comparisonOperator">The comparison operator to use for comparing values.</param>
		/// <param name="timeUse"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified timeUse.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByTimeUse(this IQueryable<BaseInfo> queryable, CodeSmith.Data.Linq.ComparisonOperator comparisonOperator, int timeUse)
		{
			switch (comparisonOperator)
			{
				case CodeSmith.Data.Linq.ComparisonOperator.GreaterThan:
					return queryable.Where(b => b.TimeUse > timeUse);
				case CodeSmith.Data.Linq.ComparisonOperator.GreaterThanEquals:
					return queryable.Where(b => b.TimeUse >= timeUse);
				case CodeSmith.Data.Linq.ComparisonOperator.LessThan:
					return queryable.Where(b => b.TimeUse < timeUse);
				case CodeSmith.Data.Linq.ComparisonOperator.LessThanEquals:
					return queryable.Where(b => b.TimeUse <= timeUse);
				case CodeSmith.Data.Linq.ComparisonOperator.NotEquals:
					return queryable.Where(b => b.TimeUse != timeUse);
				default:
					return queryable.Where(b => b.TimeUse == timeUse);
			}
		}

		/// <summary>
		/// Creates a filter expression for the timeUse property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="timeUse"></param>
		/// <param name="additionalValues"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified timeUse.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByTimeUse(this IQueryable<BaseInfo> queryable, int timeUse, params int[] additionalValues)
		{
			List<int> values = new List<int> { timeUse };
			
			if (additionalValues != null)
				values.AddRange(additionalValues);

			if (values.Count == 1)
				return queryable.ByTimeUse(values[0]);

			return queryable.ByTimeUse(values);
		}

		/// <summary>
		/// Creates a filter expression for the timeUse property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="values"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified timeUse.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByTimeUse(this IQueryable<BaseInfo> queryable, IEnumerable<int> values)
		{
			return queryable.Where(b => values.Contains(b.TimeUse));
		}

		#endregion
		
		#region TotalRead Extension Methods

		/// <summary>
		/// Creates a filter expression for the totalRead property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="totalRead"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified totalRead.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByTotalRead(this IQueryable<BaseInfo> queryable, int totalRead)
		{
			return queryable.Where(b => b.TotalRead == totalRead);
		}

		/// <summary>
		/// Creates a filter expression for the totalRead property.
		/// Uses the comparison operator for advanced matching.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="comparisonOperator">The comparison operator to use for comparing values.</param>
		/// <param name="totalRead"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified totalRead.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByTotalRead(this IQueryable<BaseInfo> queryable, CodeSmith.Data.Linq.ComparisonOperator comparisonOperator, int totalRead)
		{
			switch (comparisonOperator)
			{
				case CodeSmith.Data.Linq.ComparisonOperator.GreaterThan:
					return queryable.Where(b => b.TotalRead > totalRead);
				case CodeSmith.Data.Linq.ComparisonOperator.GreaterThanEquals:
					return queryable.Where(b => b.TotalRead >= totalRead);
				case CodeSmith.Data.Linq.ComparisonOperator.LessThan:
					return queryable.Where(b => b.TotalRead < totalRead);
				case CodeSmith.Data.Linq.ComparisonOperator.LessThanEquals:
					return queryable.Where(b => b.TotalRead <= totalRead);
				case CodeSmith.Data.Linq.ComparisonOperator.NotEquals:
					return queryable.Where(b => b.TotalRead != totalRead);
				default:
					return queryable.Where(b => b.TotalRead == totalRead);
			}
		}

		/// <summary>
		/// Creates a filter expression for the totalRead property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="totalRead"></param>
		/// <param name="additionalValues"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified totalRead.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByTotalRead(this IQueryable<BaseInfo> queryable, int totalRead, params int[] additionalValues)
		{
			List<int> values = new List<int> { totalRead };
			
			if (additionalValues != null)
				values.AddRange(additionalValues);

			if (values.Count == 1)
				return queryable.ByTotalRead(values[0]);

			return queryable.ByTotalRead(values);
		}

		/// <summary>
		/// Creates a filter expression for the totalRead property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="values"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified totalRead.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByTotalRead(this IQueryable<BaseInfo> queryable, IEnumerable<int> values)
		{
			return queryable.Where(b => values.Contains(b.TotalRead));
		}

		#endregion
		
		#region PackageSN Extension Methods

		/// <summary>
		/// Creates a filter expression for the packageSN property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="packageSN"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified packageSN.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByPackageSN(this IQueryable<BaseInfo> queryable, string packageSN)
		{
			return queryable.Where(b => b.PackageSN == packageSN);
		}

		/// <summary>
		/// Creates a filter expression for the packageSN property.
		/// Uses the containment operator for advanced matching.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="containmentOperator">The containment operator to use when searching values.</param>
		/// <param name="packageSN"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified packageSN.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByPackageSN(this IQueryable<BaseInfo> queryable, CodeSmith.Data.Linq.ContainmentOperator containmentOperator, string packageSN)
		{
			if (packageSN == null && (containmentOperator != CodeSmith.Data.Linq.ContainmentOperator.Equals && containmentOperator != CodeSmith.Data.Linq.ContainmentOperator.NotEquals))
				throw new ArgumentNullException("packageSN", "Parameter 'packageSN' cannot be null with the specified ContainmentOperator.  Parameter 'containmentOperator' must be ContainmentOperator.Equals or ContainmentOperator.NotEquals to support null.");

			switch (containmentOperator)
			{
				case CodeSmith.Data.Linq.ContainmentOperator.Contains:
					return queryable.Where(b => b.PackageSN.Contains(packageSN));
				case CodeSmith.Data.Linq.ContainmentOperator.StartsWith:
					return queryable.Where(b => b.PackageSN.StartsWith(packageSN));
				case CodeSmith.Data.Linq.ContainmentOperator.EndsWith:
					return queryable.Where(b => b.PackageSN.EndsWith(packageSN));
				case CodeSmith.Data.Linq.ContainmentOperator.NotContains:
					return queryable.Where(b => b.PackageSN.Contains(packageSN) == false);
				case CodeSmith.Data.Linq.ContainmentOperator.NotEquals:
					return queryable.Where(b => b.PackageSN != packageSN);
				default:
					return queryable.Where(b => b.PackageSN == packageSN);
			}
		}

		/// <summary>
		/// Creates a filter expression for the packageSN property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="packageSN"></param>
		/// <param name="additionalValues"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified packageSN.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByPackageSN(this IQueryable<BaseInfo> queryable, string packageSN, params string[] additionalValues)
		{
			List<string> values = new List<string> { packageSN };
			
			if (additionalValues != null)
				values.AddRange(additionalValues);

			if (values.Count == 1)
				return queryable.ByPackageSN(values[0]);

			return queryable.ByPackageSN(values);
		}

		/// <summary>
		/// Creates a filter expression for the packageSN property.
		/// Matches if values with an exact match.
		/// </summary>
		/// <param name="queryable">the source queryable to filter.</param>
		/// <param name="values"></param>
		/// <returns>An IQueryable&lt;BaseInfo&gt; that contains the BaseInfo records matching the specified packageSN.</returns>
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static IQueryable<BaseInfo> ByPackageSN(this IQueryable<BaseInfo> queryable, IEnumerable<string> values)
		{
			return queryable.Where(b => values.Contains(b.PackageSN));
		}

		#endregion
		
		#region Query

		private static class Query
		{
			[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
			internal static readonly Func<ToolsDataContext, int, BaseInfo> GetByKey = 
				System.Data.Objects.CompiledQuery.Compile((ToolsDataContext db, int packageID) => 
					db.BaseInfo.FirstOrDefault(b => b.PackageID == packageID));

			[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
			internal static readonly Func<ToolsDataContext, int, BaseInfo> GetByPackageID = 
				System.Data.Objects.CompiledQuery.Compile((ToolsDataContext db, int packageID) => 
					db.BaseInfo.FirstOrDefault(b => b.PackageID == packageID));
		}

		#endregion
	}
}

#pragma warning restore 1591
