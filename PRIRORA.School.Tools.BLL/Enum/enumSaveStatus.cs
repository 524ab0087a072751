/*
 * Codes zero to two stand for save results: success, err and complete.
 */
using System;

namespace PRIRORA.School.Tools.BLL.Enum
{
    public enum enumSaveStatus
    {
        success = 0,
        err = 1,
        complete=2
    }
}
