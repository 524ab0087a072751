/*
 * Seven theme names are numbered 0 to 6, starting with DeepBlue and ending with MetropolisLight.
 */
using System;

namespace PRIRORA.School.Tools.BLL.Enum
{
    /// <summary>
    /// 主题枚举
    /// </summary>
    public enum EnumThemeType
    {
        DeepBlue = 0,
        MetropolisDark = 1,
        Seven = 2,
        Office2007Blue = 3,
        Office2010Black = 4,
        Office2010Silver = 5,
        MetropolisLight = 6,
    }
}
