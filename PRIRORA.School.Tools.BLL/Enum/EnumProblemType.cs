/*
 * Codes one to three stand for paper, answer and other problem types.
 */
using System;

namespace PRIRORA.School.Tools.BLL.Enum
{
    public enum EnumProblemType
    {
        PaperError = 1,
        AnwserError = 2,
        OtherError = 3,
    }
}
