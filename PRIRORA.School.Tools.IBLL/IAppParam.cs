/*
 * Declares callback-based loading and saving of an AppParamModel.
 */
using System;
using PRIRORA.School.Tools.EntityFramework.Model;
namespace PRIRORA.School.Tools.IBLL
{
    public interface IAppParam
    {
        void GetAppParam(Action<AppParamModel,Exception> callback);

        /// <summary>
        /// The callback reports a success flag and any exception.
        /// </summary>
        void SaveAppParam(AppParamModel appParamModel, Action<bool, Exception> callback);
    }
}
