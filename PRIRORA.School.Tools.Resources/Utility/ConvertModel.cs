/*
 * Reflection-based conversion of entities into DataTables for upload: one column per readable
 * public non-indexer property declared on T itself, one row per entity.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace PRIRORA.School.Tools.Resources.Utility
{
    /// <summary>
    /// 实体转换为 DataTable (上传到服务器)
    /// </summary>
    /// <typeparam name="T">实体类型</typeparam>
    public static class ConvertModel<T>
    {
        /// <summary>
        /// 每个实体自身的公共属性一列 (不含基类 EntityObject 的 EntityKey/EntityState), 每个实体一行; 没有实体时返回 null
        /// </summary>
        public static DataTable ConvertToDataTable(IEnumerable<T> items)
        {
            PropertyInfo[] properties = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToArray();
            // DataTable serialization needs a non-empty TableName; the entity type name supplies
            // it.
            DataTable dt = new DataTable(typeof(T).Name);
            foreach (PropertyInfo property in properties)
            {
                // A DataColumn cannot take a Nullable<T> type, so the underlying type is used and
                // null values are stored as DBNull.
                dt.Columns.Add(property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
            }
            foreach (T item in items)
            {
                DataRow row = dt.NewRow();
                foreach (PropertyInfo property in properties)
                {
                    row[property.Name] = property.GetValue(item, null) ?? DBNull.Value;
                }
                dt.Rows.Add(row);
            }
            // An empty sequence gives null, not an empty table, so callers must check for it; a
            // null item makes GetValue throw.
            return dt.Rows.Count == 0 ? null : dt;
        }

        /// <summary>
        /// 单个实体转换为一行的 DataTable
        /// </summary>
        public static DataTable ConvertToDataTable(T item)
        {
            return ConvertToDataTable(new[] { item });
        }
    }
}
