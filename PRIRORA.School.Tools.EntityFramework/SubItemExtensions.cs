using System.Collections.Generic;
using System.Linq;

namespace PRIRORA.School.Tools.EntityFramework
{
	public static class SubItemExtensions
	{
		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static PRIRORA.School.Tools.EntityFramework.SubItem GetByKey(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, decimal itemID, decimal identification)
		{
			return queryable.FirstOrDefault(s => s.ItemID == itemID && s.Identification == identification);
		}

		#region ByItemID

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByItemID(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, decimal itemID)
		{
			return queryable.Where(s => s.ItemID == itemID);
		}

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByItemID(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, CodeSmith.Data.Linq.ComparisonOperator comparisonOperator, decimal itemID)
		{
			switch (comparisonOperator)
			{
				case CodeSmith.Data.Linq.ComparisonOperator.GreaterThan : return queryable.Where(s => s.ItemID > itemID);
				case CodeSmith.Data.Linq.ComparisonOperator.GreaterThanEqual : return queryable.Where(s => s.ItemID >= itemID);
				case CodeSmith.Data.Linq.ComparisonOperator.LessThan : return queryable.Where(s => s.ItemID < itemID);
				case CodeSmith.Data.Linq.ComparisonOperator.LessThanEqual : return queryable.Where(s => s.ItemID <= itemID);
				case CodeSmith.Data.Linq.ComparisonOperator.NotEqual : return queryable.Where(s => s.ItemID != itemID);
				default : return queryable.Where(s => s.ItemID == itemID);
			}		
		}

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByItemID(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, decimal itemID, params decimal[] additionalValues)
		{
            List<decimal> values = new List<decimal>{ itemID };
            
            if(additionalValues != null)
            {
                values.AddRange(additionalValues);
            }

            if(values.Count == 1)
            {
                return ByItemID(queryable, values[0]);
            }
            
            return ByItemID(queryable, values);
		}

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByItemID(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, System.Collections.Generic.IEnumerable<decimal> values)
		{
			return queryable.Where(s => values.Contains(s.ItemID));
		}
		#endregion		
		
		#region ByIdentification

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByIdentification(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, decimal identification)
		{
			return queryable.Where(s => s.Identification == identification);
		}

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByIdentification(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, CodeSmith.Data.Linq.ComparisonOperator comparisonOperator, decimal identification)
		{
			switch (comparisonOperator)
			{
				case CodeSmith.Data.Linq.ComparisonOperator.GreaterThan : return queryable.Where(s => s.Identification > identification);
				case CodeSmith.Data.Linq.ComparisonOperator.GreaterThanEqual : return queryable.Where(s => s.Identification >= identification);
				case CodeSmith.Data.Linq.ComparisonOperator.LessThan : return queryable.Where(s => s.Identification < identification);
				case CodeSmith.Data.Linq.ComparisonOperator.LessThanEqual : return queryable.Where(s => s.Identification <= identification);
				case CodeSmith.Data.Linq.ComparisonOperator.NotEqual : return queryable.Where(s => s.Identification != identification);
				default : return queryable.Where(s => s.Identification == identification);
			}		
		}

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByIdentification(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, decimal identification, params decimal[] additionalValues)
		{
            List<decimal> values = new List<decimal>{ identification };
            
            if(additionalValues != null)
            {
                values.AddRange(additionalValues);
            }

            if(values.Count == 1)
            {
                return ByIdentification(queryable, values[0]);
            }
            
            return ByIdentification(queryable, values);
		}

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByIdentification(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, System.Collections.Generic.IEnumerable<decimal> values)
		{
			return queryable.Where(s => values.Contains(s.Identification));
		}
		#endregion		
		
		#region ByCaption

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByCaption(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, string caption)
		{
			if (caption != null)
			{
				return queryable.Where(s => s.Caption == caption);
			}
			return queryable.Where(s => s.Caption == null);
		}

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByCaption(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, CodeSmith.Data.Linq.ContainmentOperator containmentOperator, string caption)
		{
			if (caption == null && containmentOperator != CodeSmith.Data.Linq.ContainmentOperator.Equals && containmentOperator != CodeSmith.Data.Linq.ContainmentOperator.NotEquals)
			{
				throw new System.ArgumentNullException("caption", "Parameter 'caption' cannot be null with the specified ContainmentOperator.  Parameter 'containmentOperator' must be ContainmentOperator.Equals or ContainmentOperator.NotEquals to support null.");
			}
			switch (containmentOperator)
			{
				case CodeSmith.Data.Linq.ContainmentOperator.Contains : return queryable.Where(s => s.Caption.Contains(caption));
				case CodeSmith.Data.Linq.ContainmentOperator.StartsWith : return queryable.Where(s => s.Caption.StartsWith(caption));
				case CodeSmith.Data.Linq.ContainmentOperator.EndsWith : return queryable.Where(s => s.Caption.EndsWith(caption));
				case CodeSmith.Data.Linq.ContainmentOperator.DoesNotContain : return queryable.Where(s => s.Caption.Contains(caption) == false);
                case CodeSmith.Data.Linq.ContainmentOperator.NotEquals : 			
						if (caption != null)
						{
							return queryable.Where(s => s.Caption != caption);
						}
						return queryable.Where(s => s.Caption != null);
				default : 
						if (caption != null)
						{
							return queryable.Where(s => s.Caption == caption);
						}
						return queryable.Where(s => s.Caption == null);
			}		
		}

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByCaption(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, string caption, params string[] additionalValues)
		{
            List<string> values = new List<string>{ caption };

            if(additionalValues != null)
            {
                values.AddRange(additionalValues);
            }
            else
            {
                values.Add(null);
            }

            if(values.Count == 1)
            {
                return ByCaption(queryable, values[0]);
            }
            
            return ByCaption(queryable, values);
		}

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByCaption(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, System.Collections.Generic.IEnumerable<string> values)
		{
			var predicate = CodeSmith.Data.Linq.Dynamic.DynamicExpression.BuildExpression<SubItem, bool>("Caption", values);

			return queryable.Where(predicate);
		}
		#endregion		
		
		#region ByMinScore

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByMinScore(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, decimal minScore)
		{
			return queryable.Where(s => s.MinScore == minScore);
		}

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByMinScore(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, CodeSmith.Data.Linq.ComparisonOperator comparisonOperator, decimal minScore)
		{
			switch (comparisonOperator)
			{
				case CodeSmith.Data.Linq.ComparisonOperator.GreaterThan : return queryable.Where(s => s.MinScore > minScore);
				case CodeSmith.Data.Linq.ComparisonOperator.GreaterThanEqual : return queryable.Where(s => s.MinScore >= minScore);
				case CodeSmith.Data.Linq.ComparisonOperator.LessThan : return queryable.Where(s => s.MinScore < minScore);
				case CodeSmith.Data.Linq.ComparisonOperator.LessThanEqual : return queryable.Where(s => s.MinScore <= minScore);
				case CodeSmith.Data.Linq.ComparisonOperator.NotEqual : return queryable.Where(s => s.MinScore != minScore);
				default : return queryable.Where(s => s.MinScore == minScore);
			}		
		}

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByMinScore(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, decimal minScore, params decimal[] additionalValues)
		{
            List<decimal> values = new List<decimal>{ minScore };
            
            if(additionalValues != null)
            {
                values.AddRange(additionalValues);
            }

            if(values.Count == 1)
            {
                return ByMinScore(queryable, values[0]);
            }
            
            return ByMinScore(queryable, values);
		}

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByMinScore(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, System.Collections.Generic.IEnumerable<decimal> values)
		{
			return queryable.Where(s => values.Contains(s.MinScore));
		}
		#endregion		
		
		#region ByMaxScore

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByMaxScore(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, decimal maxScore)
		{
			return queryable.Where(s => s.MaxScore == maxScore);
		}

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByMaxScore(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, CodeSmith.Data.Linq.ComparisonOperator comparisonOperator, decimal maxScore)
		{
			switch (comparisonOperator)
			{
				case CodeSmith.Data.Linq.ComparisonOperator.GreaterThan : return queryable.Where(s => s.MaxScore > maxScore);
				case CodeSmith.Data.Linq.ComparisonOperator.GreaterThanEqual : return queryable.Where(s => s.MaxScore >= maxScore);
				case CodeSmith.Data.Linq.ComparisonOperator.LessThan : return queryable.Where(s => s.MaxScore < maxScore);
				case CodeSmith.Data.Linq.ComparisonOperator.LessThanEqual : return queryable.Where(s => s.MaxScore <= maxScore);
				case CodeSmith.Data.Linq.ComparisonOperator.NotEqual : return queryable.Where(s => s.MaxScore != maxScore);
				default : return queryable.Where(s => s.MaxScore == maxScore);
			}		
		}

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByMaxScore(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, decimal maxScore, params decimal[] additionalValues)
		{
            List<decimal> values = new List<decimal>{ maxScore };
            
            if(additionalValues != null)
            {
                values.AddRange(additionalValues);
            }

            if(values.Count == 1)
            {
                return ByMaxScore(queryable, values[0]);
            }
            
            return ByMaxScore(queryable, values);
		}

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByMaxScore(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, System.Collections.Generic.IEnumerable<decimal> values)
		{
			return queryable.Where(s => values.Contains(s.MaxScore));
		}
		#endregion		
		
		#region ByScoreType

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByScoreType(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, string scoreType)
		{
			return queryable.Where(s => s.ScoreType == scoreType);
		}

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByScoreType(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, CodeSmith.Data.Linq.ContainmentOperator containmentOperator, string scoreType)
		{
			if (scoreType == null && containmentOperator != CodeSmith.Data.Linq.ContainmentOperator.Equals && containmentOperator != CodeSmith.Data.Linq.ContainmentOperator.NotEquals)
			{
				throw new System.ArgumentNullException("scoreType", "Parameter 'scoreType' cannot be null with the specified ContainmentOperator.  Parameter 'containmentOperator' must be ContainmentOperator.Equals or ContainmentOperator.NotEquals to support null.");
			}
			switch (containmentOperator)
			{
				case CodeSmith.Data.Linq.ContainmentOperator.Contains : return queryable.Where(s => s.ScoreType.Contains(scoreType));
				case CodeSmith.Data.Linq.ContainmentOperator.StartsWith : return queryable.Where(s => s.ScoreType.StartsWith(scoreType));
				case CodeSmith.Data.Linq.ContainmentOperator.EndsWith : return queryable.Where(s => s.ScoreType.EndsWith(scoreType));
				case CodeSmith.Data.Linq.ContainmentOperator.DoesNotContain : return queryable.Where(s => s.ScoreType.Contains(scoreType) == false);
				case CodeSmith.Data.Linq.ContainmentOperator.NotEquals : return queryable.Where(s => s.ScoreType != scoreType);
				default : return queryable.Where(s => s.ScoreType == scoreType);
			}		
		}

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByScoreType(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, string scoreType, params string[] additionalValues)
		{
            List<string> values = new List<string>{ scoreType };

            if(additionalValues != null)
            {
                values.AddRange(additionalValues);
            }

            if(values.Count == 1)
            {
                return ByScoreType(queryable, values[0]);
            }
            
            return ByScoreType(queryable, values);
		}

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByScoreType(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, System.Collections.Generic.IEnumerable<string> values)
		{
			return queryable.Where(s => values.Contains(s.ScoreType));
		}
		#endregion		
		
		#region ByScoreInterval

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByScoreInterval(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, decimal scoreInterval)
		{
			return queryable.Where(s => s.ScoreInterval == scoreInterval);
		}

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByScoreInterval(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, CodeSmith.Data.Linq.ComparisonOperator comparisonOperator, decimal scoreInterval)
		{
			switch (comparisonOperator)
			{
				case CodeSmith.Data.Linq.ComparisonOperator.GreaterThan : return queryable.Where(s => s.ScoreInterval > scoreInterval);
				case CodeSmith.Data.Linq.ComparisonOperator.GreaterThanEqual : return queryable.Where(s => s.ScoreInterval >= scoreInterval);
				case CodeSmith.Data.Linq.ComparisonOperator.LessThan : return queryable.Where(s => s.ScoreInterval < scoreInterval);
				case CodeSmith.Data.Linq.ComparisonOperator.LessThanEqual : return queryable.Where(s => s.ScoreInterval <= scoreInterval);
				case CodeSmith.Data.Linq.ComparisonOperator.NotEqual : return queryable.Where(s => s.ScoreInterval != scoreInterval);
				default : return queryable.Where(s => s.ScoreInterval == scoreInterval);
			}		
		}

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByScoreInterval(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, decimal scoreInterval, params decimal[] additionalValues)
		{
            List<decimal> values = new List<decimal>{ scoreInterval };
            
            if(additionalValues != null)
            {
                values.AddRange(additionalValues);
            }

            if(values.Count == 1)
            {
                return ByScoreInterval(queryable, values[0]);
            }
            
            return ByScoreInterval(queryable, values);
		}

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByScoreInterval(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, System.Collections.Generic.IEnumerable<decimal> values)
		{
			return queryable.Where(s => values.Contains(s.ScoreInterval));
		}
		#endregion		
		
		#region ByFixScoreStr

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByFixScoreStr(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, string fixScoreStr)
		{
			return queryable.Where(s => s.FixScoreStr == fixScoreStr);
		}

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByFixScoreStr(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, CodeSmith.Data.Linq.ContainmentOperator containmentOperator, string fixScoreStr)
		{
			if (fixScoreStr == null && containmentOperator != CodeSmith.Data.Linq.ContainmentOperator.Equals && containmentOperator != CodeSmith.Data.Linq.ContainmentOperator.NotEquals)
			{
				throw new System.ArgumentNullException("fixScoreStr", "Parameter 'fixScoreStr' cannot be null with the specified ContainmentOperator.  Parameter 'containmentOperator' must be ContainmentOperator.Equals or ContainmentOperator.NotEquals to support null.");
			}
			switch (containmentOperator)
			{
				case CodeSmith.Data.Linq.ContainmentOperator.Contains : return queryable.Where(s => s.FixScoreStr.Contains(fixScoreStr));
				case CodeSmith.Data.Linq.ContainmentOperator.StartsWith : return queryable.Where(s => s.FixScoreStr.StartsWith(fixScoreStr));
				case CodeSmith.Data.Linq.ContainmentOperator.EndsWith : return queryable.Where(s => s.FixScoreStr.EndsWith(fixScoreStr));
				case CodeSmith.Data.Linq.ContainmentOperator.DoesNotContain : return queryable.Where(s => s.FixScoreStr.Contains(fixScoreStr) == false);
				case CodeSmith.Data.Linq.ContainmentOperator.NotEquals : return queryable.Where(s => s.FixScoreStr != fixScoreStr);
				default : return queryable.Where(s => s.FixScoreStr == fixScoreStr);
			}		
		}

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByFixScoreStr(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, string fixScoreStr, params string[] additionalValues)
		{
            List<string> values = new List<string>{ fixScoreStr };

            if(additionalValues != null)
            {
                values.AddRange(additionalValues);
            }

            if(values.Count == 1)
            {
                return ByFixScoreStr(queryable, values[0]);
            }
            
            return ByFixScoreStr(queryable, values);
		}

		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
		public static System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> ByFixScoreStr(this System.Linq.IQueryable<PRIRORA.School.Tools.EntityFramework.SubItem> queryable, System.Collections.Generic.IEnumerable<string> values)
		{
			return queryable.Where(s => values.Contains(s.FixScoreStr));
		}
		#endregion		
		
		#region Compiled Queries

		private static class Query
		{
    		[System.CodeDom.Compiler.GeneratedCode("CodeSmith Generator", "6.0.0.0")]
			internal static readonly System.Func<ToolsDataContext, decimal, decimal, PRIRORA.School.Tools.EntityFramework.SubItem> GetByKey = System.Data.Objects.CompiledQuery.Compile((ToolsDataContext db, decimal itemID, decimal identification) =>
				db.SubItem.FirstOrDefault(s => s.ItemID == itemID && s.Identification == identification));

		}	
		#endregion
    }
}
