/*
 * Reads and writes Typical rows through ToolsDataContext. Each method builds a context from the
 * given connection string, performs one query or save, and disposes the context before returning.
 * Both list methods return only rows whose Type is non-empty, loaded into memory before disposal.
 * Deletion finds its row by Type, while updates find theirs by the entity key. Errors go through
 * TranslateSQLiteException in every method except UpDataTypical, which rethrows the caught
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PRIRORA.School.Tools.EntityFramework;
using PRIRORA.School.Tools.IBLL;

namespace PRIRORA.School.Tools.BLL
{
    /// <summary>
    /// 业务逻辑实体类
    /// </summary>
    public class BLTypical : ITypical
    {
        /// <summary>
        /// 得到列表
        /// </summary>
        /// <param name="conStr"></param>
        /// <returns></returns>
        public IQueryable<Typical> GetTypicalList(string conStr)
        {
            try
            {
                using (ToolsDataContext db = new ToolsDataContext(conStr))
                {
                    // ToList loads the rows before the context is disposed. AsQueryable only wraps
                    // that in-memory list, so any further LINQ on the result runs in memory.
                    return db.Typical.Where(o => !String.IsNullOrEmpty(o.Type)).ToList().AsQueryable();
                }
            }
            catch (Exception e)
            {
                throw e.TranslateSQLiteException();
            }
        }

        public IList<Typical> GetTypicalsList(string conStr)
        {
            try
            {
                using (ToolsDataContext db = new ToolsDataContext(conStr))
                {
                    // Uses the same filter as GetTypicalList but returns the list itself.
                    return db.Typical.Where(o => !String.IsNullOrEmpty(o.Type)).ToList();
                }
            }
            catch (Exception e)
            {
                throw e.TranslateSQLiteException();
            }
        }

        /// <summary>
        /// 添加列表
        /// </summary>
        /// <param name="Typical"></param>
        /// <param name="conStr"></param>
        /// <returns></returns>
        public int AddTypical(Typical typical, string conStr)
        {
            // The null check is outside the try, so this exception is not translated.
            if (typical == null)
            {
                throw new Exception("arg is null");
            }

            try
            {
                using (ToolsDataContext db = new ToolsDataContext(conStr))
                {
                    db.Typical.AddObject(typical);
                    return db.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw e.TranslateSQLiteException();
            }
        }

        /// <summary>
        /// 更新列表
        /// </summary>
        /// <param name="Typical"></param>
        /// <param name="conStr"></param>
        /// <returns></returns>
        public bool UpDataTypical(Typical typical, string conStr)
        {

            if (typical == null)
            {
                throw new Exception("arg is null");
            }

            try
            {
                using (ToolsDataContext db = new ToolsDataContext(conStr))
                {
                    // The stored row must be loaded and tracked under typical's key before
                    // ApplyCurrentValues can copy values onto it. If no row has that key,
                    // GetObjectByKey throws.
                    db.GetObjectByKey(db.CreateEntityKey("Typical", typical));
                    db.Typical.ApplyCurrentValues(typical);
                    // SaveChanges returns 0 when no value differed from the stored row, and the
                    // method then reports false.
                    if (db.SaveChanges() != 0)
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 删除列表
        /// </summary>
        /// <param name="Typical"></param>
        /// <param name="conStr"></param>
        /// <returns></returns>
        public bool DeleteTypical(Typical typical, string conStr)
        {

            if (typical == null)
            {
                throw new Exception("arg is null");
            }

            try
            {
                using (ToolsDataContext db = new ToolsDataContext(conStr))
                {
                    // The row is found by Type alone. If several rows share a Type, only the first
                    // one found is deleted. If none match, SaveChanges writes nothing and the
                    // method returns false.
                    var typicalExtend = db.Typical.Where(o => o.Type.Equals(typical.Type)).FirstOrDefault();
                    if (typicalExtend != null)
                    {
                        db.Typical.DeleteObject(typicalExtend);
                    }

                    if (db.SaveChanges() != 0)
                    {
                        return true;
                    }

                    return false;
                };
            }
            catch (Exception e)
            {
                throw e.TranslateSQLiteException();
            }
        }
    }
}
