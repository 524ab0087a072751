/*
 * Codes zero to two stand for zero, clear and full score operations.
 */
using System;

namespace PRIRORA.School.Tools.BLL.Enum
{
    public enum EnumScoreOpType
    {
        ZeroScore = 0,
        ClearScore = 1,
        FullScore = 2
    }
}
