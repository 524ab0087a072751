/*
 * Display names for the three problem-paper types; as consts they are compiled into every caller.
 */
namespace PRIRORA.School.Tools.Resources.Helpers
{
    /// <summary>
    /// 问题卷类型的中文名称
    /// </summary>
    public static class TypeNameCH
    {
        public const string PaperError = "图像问题";

        public const string AnwserError = "作答问题";

        public const string OtherError = "其他问题";
    }
}
