/*
 * Declares a login that hands back a DEETSUsers or an exception through a callback.
 */
using System;
using PRIRORA.School.Tools.BProxy.WCFProxy;
namespace PRIRORA.School.Tools.IBLL
{
    public interface IUserLogin
    {
        void DoUserLogin(string UserName, string UserPwd, string strUserIp, Action<DEETSUsers, Exception> callback);
    }
}
