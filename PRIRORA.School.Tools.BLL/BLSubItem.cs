/*
 * Reads, adds, updates and deletes SubItem rows through ToolsDataContext, opening a fresh context
 * from the given connection string in every method and disposing it before returning. Database
 * errors are caught and rethrown through SQLiteExceptionTranslator. No state is kept between
 * calls, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PRIRORA.School.Tools.EntityFramework;
using PRIRORA.School.Tools.IBLL;

namespace PRIRORA.School.Tools.BLL
{
    public class BLSubItem : ISubItem
    {
        #region ISubItem Members

        public IQueryable<SubItem> GetSubItemList(string conStr)
        {
            try
            {
                using (ToolsDataContext db = new ToolsDataContext(conStr))
                {
                    // ToList runs the query while the context is still open, so the returned
                    // IQueryable works over an in-memory list and further filtering by the caller
                    // does not reach the database. Only rows with ItemID above zero are returned,
                    // ordered by Identification.
                    return db.SubItem.Where(o => o.ItemID > 0).OrderBy(o => o.Identification).ToList().AsQueryable();
                }
            }
            catch (Exception ex)
            {
                throw SQLiteExceptionTranslator.TranslateSQLiteException(ex);
            }
        }

        public System.Collections.Generic.IList<SubItem> GetSubItems(string conStr)
        {
            try
            {
                using (ToolsDataContext db = new ToolsDataContext(conStr))
                {
                    return db.SubItem.Where(o => o.ItemID > 0).OrderBy(o => o.Identification).ToList<SubItem>();
                }
            }
            catch (Exception ex)
            {
                throw SQLiteExceptionTranslator.TranslateSQLiteException(ex);
            }
        }

        public int AddSubItem(SubItem subItem,string conStr)
        {
            // This check sits outside the try, so the null-argument exception reaches the caller
            // without passing through the translator, unlike in the update and delete methods.
            if (subItem == null)
            {
                throw new Exception("arg is null");
            }
            try
            {
                using (ToolsDataContext db = new ToolsDataContext(conStr))
                {
                    db.SubItem.AddObject(subItem);
                    return db.SaveChanges();

                }
            }
            catch (Exception ex)
            {
                throw SQLiteExceptionTranslator.TranslateSQLiteException(ex);
            }
        }


        public bool UpDataSubItem(SubItem subItem, string conStr)
        {
            try
            {
                if (subItem == null)
                {
                    throw new Exception("arg is null");
                }
                using (ToolsDataContext db = new ToolsDataContext(conStr))
                {
                    // Loading the stored row by the key taken from subItem makes the context track
                    // it. ApplyCurrentValues then copies the new values onto that tracked entity.
                    // If nothing differs, SaveChanges writes nothing and the method returns false.
                    db.GetObjectByKey(db.CreateEntityKey("SubItem", subItem));
                    db.SubItem.ApplyCurrentValues(subItem);
                    int resultNum = db.SaveChanges();
                    if (resultNum != 0)
                        return true;
                    else return false;
                }
            }
            catch (Exception ex)
            {
                throw SQLiteExceptionTranslator.TranslateSQLiteException(ex);
            }
        }


        public bool DeleteSubItem(SubItem subItem, string conStr)
        {
            try
            {
                if (subItem == null)
                {
                    throw new Exception("arg is null");
                }
                using (ToolsDataContext db = new ToolsDataContext(conStr))
                {

                    // The row is matched on ItemID together with Identification, and only the
                    // first match is removed. With no match nothing is deleted, SaveChanges
                    // returns 0 and the method returns false.
                    SubItem si = db.SubItem.Where(o => o.ItemID.Equals(subItem.ItemID)
                        && o.Identification.Equals(subItem.Identification)).FirstOrDefault();
                    if (si != null)
                        db.SubItem.DeleteObject(si);
                    int resultNum = db.SaveChanges();
                    if (resultNum != 0)
                        return true;
                    else return false;
                }
            }
            catch (Exception ex)
            {
                throw SQLiteExceptionTranslator.TranslateSQLiteException(ex);
            }
        }
        #endregion
    }
}
