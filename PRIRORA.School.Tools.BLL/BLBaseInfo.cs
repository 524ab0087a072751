/*
 * Handles create, read, update and delete for the BaseInfo table, opening a ToolsDataContext from
 * the given connection string on each call and disposing it before returning, so no entity stays
 * tracked between calls. Reads only consider rows with PackageID greater than zero, and
 * GetBaseInfo and UpDataBaseInfoStatus treat the first such row as the current record. ClearData
 * goes further and deletes the SQLite database file itself.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows;
using PRIRORA.School.Tools.EntityFramework;
using PRIRORA.School.Tools.IBLL;
using PRIRORA.School.Tools.Resources.Utility;

namespace PRIRORA.School.Tools.BLL
{
    public class BLBaseInfo : IBaseInfo
    {

        public int AddBaseInfo(BaseInfo baseinfo,string conStr)
        {
            if (baseinfo == null)
            {
                throw new Exception("arg is null");
            }
            try
            {
                using (ToolsDataContext Data = new ToolsDataContext(conStr))
                {
                    Data.BaseInfo.AddObject(baseinfo);
                    Data.SaveChanges();
                    // Returns baseinfo.PackageID as it reads after SaveChanges has run.
                    return baseinfo.PackageID;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IQueryable<BaseInfo> GetBaseInfoList(string conStr) 
        {
            try
            {
                using (ToolsDataContext Data = new ToolsDataContext(conStr))
                {
                    // ToList runs the query before the context is disposed, and AsQueryable only
                    // wraps the in-memory list, so any later query operators run in memory.
                    return Data.BaseInfo.Where(o => o.PackageID > 0).ToList().AsQueryable();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public BaseInfo GetBaseInfo(string conStr) 
        {
            try
            {
                using (ToolsDataContext Data = new ToolsDataContext(conStr))
                {
                    return Data.BaseInfo.Where(o => o.PackageID> 0).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool UpDataBaseInfo(BaseInfo baseinfo, string conStr)
        {
            if (baseinfo == null) 
            {
                throw new Exception("arg is null");
            }
            try
            {
                using (ToolsDataContext Data = new ToolsDataContext(conStr))
                {
                    // ApplyCurrentValues needs an entity with the same key already attached, so
                    // the stored row is loaded first; if no row has that key, GetObjectByKey
                    // throws.
                    Data.GetObjectByKey(Data.CreateEntityKey("BaseInfo", baseinfo));
                    Data.BaseInfo.ApplyCurrentValues(baseinfo);
                    // Returns true only when SaveChanges reports at least one written entry.
                    if (Data.SaveChanges() != 0)
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool DeleteBaseInfo(BaseInfo baseinfo, string conStr)
        {
            if (baseinfo == null)
            {
                throw new Exception("arg is null");
            }
            try
            {
                using (ToolsDataContext Data = new ToolsDataContext(conStr))
                {
                    // Matches on Epid rather than the entity key and removes only the first match;
                    // with no match nothing is deleted, SaveChanges returns 0 and the method
                    // returns false.
                    BaseInfo vardel = Data.BaseInfo.Where(o => o.Epid.Equals(baseinfo.Epid)).FirstOrDefault();
                    if (vardel != null)
                    {
                        Data.BaseInfo.DeleteObject(vardel);
                    }
                    if (Data.SaveChanges() != 0)
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        public bool UpDataBaseInfoStatus(int Status,string conStr)
        {
            try
            {
                using (ToolsDataContext Data = new ToolsDataContext(conStr))
                {
                    // Expects a row with PackageID > 0 to exist; if there is none, baseinfo is
                    // null, the next line throws, and the exception is rethrown.
                    BaseInfo baseinfo = Data.BaseInfo.Where(o => o.PackageID > 0).FirstOrDefault();
                    baseinfo.Status = Status;
                    int result=Data.SaveChanges();
                    return result>0? true : false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool ClearData(string strFilePath) 
        {
            ToolsDataContext Data =null;
            try 
            {
                // The context is built only so its connection can be closed and the context
                // disposed; ClearData reads no data.
                string conStr = ConnectionStrHelper.CreateSqliteConStrByFullPath(strFilePath);
                Data = new ToolsDataContext(conStr);
                if (Data.Connection.State != ConnectionState.Closed)
                {
                    Data.Connection.Close();
                }
                Data.Dispose();
                // Pooled SQLite connections, and connections still waiting to be finalized, can
                // keep the file open; clearing all pools and forcing a collection releases them so
                // File.Delete can remove the file.
                SQLiteConnection.ClearAllPools();
                GC.Collect();
                File.Delete(strFilePath);
                return true;
            }
            catch (Exception ex) 
            {
                throw ex;
            }
            finally
            {
                Data = null;
            }
        }
    }
}
