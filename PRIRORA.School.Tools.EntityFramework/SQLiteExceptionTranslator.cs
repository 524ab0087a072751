using System;
using System.Data.SQLite;
using System.Runtime.InteropServices;

namespace PRIRORA.School.Tools.EntityFramework
{
    public static class SQLiteExceptionTranslator
    {
        public static Exception TranslateSQLiteException(this Exception e)
        {
            if (!(e.InnerException is SQLiteException))
                return e;
            SQLiteException se = e.InnerException as SQLiteException;
            switch (((ExternalException)se).ErrorCode)
            {
                case 4:
                    return new Exception("Callback routine requested an abort ");
                case 23:
                    return new Exception("Authorization denied  ");
                case 5:
                    return new Exception("The database file is locked  ");
                case 14:
                    return new Exception("Unable to open the database file  ");
                case 19:
                    return new Exception("Abort due to constraint violation  ");
                case 11:
                    return new Exception("The database disk image is malformed  ");
                case 101:
                    return new Exception("sqlite3_step() has finished executing  ");
                case 16:
                    return new Exception("Database is empty  ");
                case 1:
                    return new Exception("SQL error or missing database  ");
                case 24:
                    return new Exception("Auxiliary database format error   ");
                case 13:
                    return new Exception("Insertion failed because database is full ");
                case 2:
                    return new Exception("Internal logic error in SQLite  ");
                case 9:
                    return new Exception("Operation terminated by sqlite3_interrupt()  ");
                case 10:
                    return new Exception("Some kind of disk I/O error occurred  ");
                case 6:
                    return new Exception("A table in the database is locked  ");
                case 20:
                    return new Exception("Data type mismatch   ");
                case 21:
                    return new Exception("Library used incorrectly   ");
                case 22:
                    return new Exception("Uses OS features not supported on host   ");
                case 7:
                    return new Exception("A malloc() failed    ");
                case 26:
                    return new Exception("File opened that is not a database file    ");
                case 12:
                    return new Exception("Unknown opcode in sqlite3_file_control()    ");
                case 0:
                    return new Exception("Successful result    ");
                case 3:
                    return new Exception("Access permission denied     ");
                case 15:
                    return new Exception("Database lock protocol error     ");
                case 25:
                    return new Exception("2nd parameter to sqlite3_bind out of range      ");
                case 8:
                    return new Exception("Attempt to write a readonly database      ");
                case 100:
                    return new Exception("sqlite3_step() has another row ready       ");
                case 17:
                    return new Exception("The database schema changed      ");
                case 18:
                    return new Exception("String or BLOB exceeds size limit     ");
                default:
                    return e;
            }
        }
    }
}
