/*
 * Turns an exception that wraps a SQLiteException into a new plain Exception with a fixed message
 * picked by the SQLite result code. Any other exception comes back unchanged. The single extension
 * method inspects only the immediate InnerException, switches on its ResultCode, and either builds
 * the replacement or falls back to the original, so callers always get a non-null exception for a
 * non-null input.
 */
using System;
using System.Data.SQLite;

namespace PRIRORA.School.Tools.EntityFramework
{
    public static class SQLiteExceptionTranslator
    {
        /// <summary>
        /// The replacement is built with only a message and no inner exception, so the SQLite
        /// exception's own text and stack trace are not carried into the result. Only the chosen
        /// fixed message survives. e must be non-null, because e.InnerException is read at once.
        /// </summary>
        public static Exception TranslateSQLiteException(this Exception e)
        {
            // Only one level is inspected. If e is itself a SQLiteException, or the SQLite error
            // sits deeper in the chain, e is returned as it is.
            if (!(e.InnerException is SQLiteException))
                return e;
            // The cast cannot yield null here, because the type test above already passed.
            SQLiteException se = e.InnerException as SQLiteException;
            // For example, an inner SQLiteException with ResultCode Constraint yields an Exception
            // whose message is "Abort due to constraint violation" followed by trailing spaces.
            // Most messages end in padding spaces, so trim them before comparing the text.
            switch (se.ResultCode)
            {
                case SQLiteErrorCode.Abort:
                    return new Exception("Callback routine requested an abort ");
                case SQLiteErrorCode.Auth:
                    return new Exception("Authorization denied  ");
                case SQLiteErrorCode.Busy:
                    return new Exception("The database file is locked  ");
                case SQLiteErrorCode.CantOpen:
                    return new Exception("Unable to open the database file  ");
                case SQLiteErrorCode.Constraint:
                    return new Exception("Abort due to constraint violation  ");
                case SQLiteErrorCode.Corrupt:
                    return new Exception("The database disk image is malformed  ");
                case SQLiteErrorCode.Done:
                    return new Exception("sqlite3_step() has finished executing  ");
                case SQLiteErrorCode.Empty:
                    return new Exception("Database is empty  ");
                case SQLiteErrorCode.Error:
                    return new Exception("SQL error or missing database  ");
                case SQLiteErrorCode.Format:
                    return new Exception("Auxiliary database format error   ");
                case SQLiteErrorCode.Full:
                    return new Exception("Insertion failed because database is full ");
                case SQLiteErrorCode.Internal:
                    return new Exception("Internal logic error in SQLite  ");
                case SQLiteErrorCode.Interrupt:
                    return new Exception("Operation terminated by sqlite3_interrupt()  ");
                case SQLiteErrorCode.IoErr:
                    return new Exception("Some kind of disk I/O error occurred  ");
                case SQLiteErrorCode.Locked:
                    return new Exception("A table in the database is locked  ");
                case SQLiteErrorCode.Mismatch:
                    return new Exception("Data type mismatch   ");
                case SQLiteErrorCode.Misuse:
                    return new Exception("Library used incorrectly   ");
                case SQLiteErrorCode.NoLfs:
                    return new Exception("Uses OS features not supported on host   ");
                case SQLiteErrorCode.NoMem:
                    return new Exception("A malloc() failed    ");
                case SQLiteErrorCode.NotADb:
                    return new Exception("File opened that is not a database file    ");
                case SQLiteErrorCode.NotFound:
                    return new Exception("Unknown opcode in sqlite3_file_control()    ");
                // Even the success code is mapped to a new exception object rather than passed
                // through.
                case SQLiteErrorCode.Ok:
                    return new Exception("Successful result    ");
                case SQLiteErrorCode.Perm:
                    return new Exception("Access permission denied     ");
                case SQLiteErrorCode.Protocol:
                    return new Exception("Database lock protocol error     ");
                case SQLiteErrorCode.Range:
                    return new Exception("2nd parameter to sqlite3_bind out of range      ");
                case SQLiteErrorCode.ReadOnly:
                    return new Exception("Attempt to write a readonly database      ");
                case SQLiteErrorCode.Row:
                    return new Exception("sqlite3_step() has another row ready       ");
                case SQLiteErrorCode.Schema:
                    return new Exception("The database schema changed      ");
                case SQLiteErrorCode.TooBig:
                    return new Exception("String or BLOB exceeds size limit     ");
                // Any result code not listed above returns the original e, inner SQLiteException
                // included.
                default:
                    return e;
            }
        }
    }
}
