/*
 * Reads, adds, updates and deletes SubLog rows, building a new ToolsDataContext from the
 * connection string on each call and disposing it afterwards. Most methods rethrow database errors
 * through SQLiteExceptionTranslator. The whole table can also be fetched as a DataTable for
 * callers that work with ADO.NET data.
 */
using System;
using System.Linq;
using PRIRORA.School.Tools.EntityFramework;
using PRIRORA.School.Tools.IBLL;
using System.Data;

namespace PRIRORA.School.Tools.BLL
{
    public class BLSubLog : ISubLog
    {
        #region ISubLog Members

        public IQueryable<SubLog> GetSubLogList(string conStr)
        {
            try
            {
                using (ToolsDataContext db = new ToolsDataContext(conStr))
                {
                    // Returns only rows with TaskID above zero, in no set order. ToList runs the
                    // query before the context is disposed.
                    return db.SubLog.Where(o => o.TaskID > 0).ToList().AsQueryable();
                }
            }
            catch (Exception ex)
            {
                throw SQLiteExceptionTranslator.TranslateSQLiteException(ex);
            }
        }

        public DataTable GetAllSubLog(string conStr)
        {
            using (ToolsDataContext db = new ToolsDataContext(conStr))
            {
                // This method has no try block, so a failure here reaches the caller untranslated.
                // Unlike the list method, it passes every row with no TaskID filter.
                return PRIRORA.School.Tools.Resources.Utility.ConvertModel<SubLog>.ConvertToDataTable(db.SubLog);

            }
        }
        public int AddSubLog(SubLog subLog, string conStr)
        {
            if (subLog == null)
            {
                // Because this check is outside the try, the null-argument exception is not passed
                // through the translator.
                throw new Exception("arg is null");
            }
            try
            {
                using (ToolsDataContext db = new ToolsDataContext(conStr))
                {
                    db.SubLog.AddObject(subLog);
                    return db.SaveChanges();

                }
            }
            catch (Exception ex)
            {
                throw SQLiteExceptionTranslator.TranslateSQLiteException(ex);
            }
        }


        public bool UpDataSubLog(SubLog subLog, string conStr)
        {
            try
            {
                if (subLog == null)
                {
                    throw new Exception("arg is null");
                }
                using (ToolsDataContext db = new ToolsDataContext(conStr))
                {
                    // The stored row is fetched by the key taken from subLog so the context tracks
                    // it, and ApplyCurrentValues can then copy the new values onto it.
                    db.GetObjectByKey(db.CreateEntityKey("SubLog", subLog));
                    db.SubLog.ApplyCurrentValues(subLog);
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


        public bool DeleteSubLog(SubLog subLog, string conStr)
        {
            try
            {
                if (subLog == null)
                {
                    throw new Exception("arg is null");
                }
                using (ToolsDataContext db = new ToolsDataContext(conStr))
                {

                    // A log row is identified by TaskID plus SubItemID, and only the first match
                    // is deleted. When none exists, SaveChanges writes nothing and the method
                    // returns false.
                    SubLog sl = db.SubLog.Where(o => o.TaskID.Equals(subLog.TaskID)
                        && o.SubItemID.Equals(subLog.SubItemID)).FirstOrDefault();
                    if (sl != null)
                        db.SubLog.DeleteObject(sl);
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
