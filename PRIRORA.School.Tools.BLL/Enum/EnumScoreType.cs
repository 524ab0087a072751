/*
 * Codes zero to two classify a score as zero, normal or full.
 */
using System;

namespace PRIRORA.School.Tools.BLL.Enum
{
    public enum EnumScoreType
    {
        Zero = 0,
        Normal =1,
        Full =2
    }
}
