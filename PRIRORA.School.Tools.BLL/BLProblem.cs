/*
 * Provides read, insert, update and delete access to the Problem table through ToolsDataContext,
 * with a new context per call, and passes every caught exception through
 * SQLiteExceptionTranslator.TranslateSQLiteException before throwing the result. Both list methods
 * exclude rows whose Type is null or empty, and delete looks rows up by Type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PRIRORA.School.Tools.EntityFramework;
using PRIRORA.School.Tools.IBLL;
namespace PRIRORA.School.Tools.BLL
{
    public class BLProblem : IProblem
    {
      
        public IQueryable<Problem> GetProblemList(string conStr) 
        {
            try
            {
                using (ToolsDataContext Data = new ToolsDataContext(conStr))
                {
                    // Materialized before the context is disposed; GetProblemsList below applies
                    // the same filter but returns the list itself.
                    return Data.Problem.Where(o=> !string.IsNullOrEmpty(o.Type)).ToList().AsQueryable();
                }
            }
            catch (Exception ex)
            {
                throw SQLiteExceptionTranslator.TranslateSQLiteException(ex);
            }
        }

        public IList<Problem> GetProblemsList(string conStr) 
        {
            try
            {
                using (ToolsDataContext Data = new ToolsDataContext(conStr))
                {
                    return Data.Problem.Where(o => !string.IsNullOrEmpty(o.Type)).ToList();
                }
            }
            catch (Exception ex)
            {
                throw SQLiteExceptionTranslator.TranslateSQLiteException(ex);
            }
        }

        public int AddProblem(Problem problem, string conStr)
        {
            if (problem == null)
            {
                throw new Exception("arg is null");
            }
            try
            {
                using (ToolsDataContext Data = new ToolsDataContext(conStr))
                {
                    Data.Problem.AddObject(problem);
                    // Returns the number of entries SaveChanges wrote, not a key of the new row.
                    return Data.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw SQLiteExceptionTranslator.TranslateSQLiteException(ex);
            }
        }

        public bool UpDataProblem(Problem problem,string conStr) 
        {
            try
            {
                // Because this check sits inside the try, the argument exception also goes through
                // the translator, whereas AddProblem throws it directly.
                if (problem == null)
                {
                    throw new Exception("arg is null");
                }
                using (ToolsDataContext Data = new ToolsDataContext(conStr))
                {
                    // Loads the stored row by key so ApplyCurrentValues can copy the new values
                    // onto it; returns false when SaveChanges writes nothing.
                    Data.GetObjectByKey(Data.CreateEntityKey("Problem", problem));
                    Data.Problem.ApplyCurrentValues(problem);
                    if (Data.SaveChanges() != 0)
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw SQLiteExceptionTranslator.TranslateSQLiteException(ex);
            }
        }

        public bool DeleteProblem(Problem problem, string conStr)
        {
            try
            {
                if (problem == null)
                {
                    throw new Exception("arg is null");
                }
                using (ToolsDataContext Data = new ToolsDataContext(conStr))
                {
                    // Type serves as the lookup key here: only the first row with an equal Type is
                    // removed, and no match returns false.
                    Problem vardel = Data.Problem.Where(o => o.Type.Equals(problem.Type)).FirstOrDefault();
                    if (vardel != null)
                    {
                        Data.Problem.DeleteObject(vardel);
                    }
                    if (Data.SaveChanges() != 0)
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw SQLiteExceptionTranslator.TranslateSQLiteException(ex);
            }
        }
    }
}
