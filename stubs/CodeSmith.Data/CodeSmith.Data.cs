// 替身 (stand-in): CodeSmith PLINQO 运行库 CodeSmith.Data 中本项目调用的成员。
// 原库不可获得; 这里只有生成代码 (005 EntityFramework) 用到的枚举、特性和动态表达式。
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace CodeSmith.Data
{
    #region 实体特性
    [AttributeUsage(AttributeTargets.Class)]
    public class SortableDataObjectAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class SearchableDataObjectAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ComparableDataObjectAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AuditableDataObjectAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class IdentifiableDataObjectAttribute : Attribute
    {
        public IdentifiableDataObjectAttribute(string keyName)
        {
            KeyName = keyName;
        }

        public string KeyName { get; private set; }
    }
    #endregion
}

namespace CodeSmith.Data.Linq
{
    #region 运算符
    /// <summary>
    /// 比较运算符 (同一运算符的不同写法取同一个值)
    /// </summary>
    public enum ComparisonOperator
    {
        Equals = 0,
        Equal = 0,
        NotEquals = 1,
        NotEqual = 1,
        GreaterThan = 2,
        GreaterThanOrEqual = 3,
        GreaterThanEqual = 3,
        GreaterThanEquals = 3,
        LessThan = 4,
        LessThanOrEqual = 5,
        LessThanEqual = 5,
        LessThanEquals = 5
    }

    /// <summary>
    /// 包含运算符 (同一运算符的不同写法取同一个值)
    /// </summary>
    public enum ContainmentOperator
    {
        Equals = 0,
        NotEquals = 1,
        Contains = 2,
        NotContains = 3,
        DoesNotContain = 3,
        StartsWith = 4,
        EndsWith = 5
    }
    #endregion
}

namespace CodeSmith.Data.Linq.Dynamic
{
    /// <summary>
    /// 动态表达式
    /// </summary>
    public static class DynamicExpression
    {
        /// <summary>
        /// 生成谓词 x => values.Contains(x.property)
        /// </summary>
        public static Expression<Func<T, TResult>> BuildExpression<T, TResult>(string property, IEnumerable values)
        {
            ParameterExpression x = Expression.Parameter(typeof(T), "x");
            MemberExpression member = Expression.Property(x, property);
            IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(member.Type));
            foreach (object value in values)
            {
                list.Add(value);
            }
            Expression body = Expression.Call(typeof(Enumerable), "Contains", new[] { member.Type }, Expression.Constant(list), member);
            return Expression.Lambda<Func<T, TResult>>(body, x);
        }
    }
}
