/*
 * Declares a single parameterless operation that submits data and returns nothing.
 */
namespace PRIRORA.School.Tools.IBLL
{
    public interface IUpLoadTask
    {
        /// <summary>
        /// 提交数据
        /// </summary>
        void UpLoadTask();
    }
}
