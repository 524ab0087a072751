/*
 * Logs a user in against a remote service. It reads the stored app parameters for the server
 * address, points the shared BProxy at that address, calls UserLogon, and requires at least one
 * result from GetETSUserByRoleCategory for the 评卷员 category. Only then is the user recorded in
 * StaticsResource.CurrentUser. Results come back through callback rather than as a return value:
 * success passes the user and null, and any exception caught here passes null and the exception.
 */
using System;
using System.ServiceModel;
using PRIRORA.School.Tools.BProxy;
using PRIRORA.School.Tools.BProxy.WCFProxy;
using PRIRORA.School.Tools.EntityFramework.Model;
using PRIRORA.School.Tools.IBLL;
using PRIRORA.School.Tools.Resources.Utility;

namespace PRIRORA.School.Tools.BLL
{
    /// <summary>
    /// 业务逻辑实体类
    /// </summary>
    public class BLUserLogin:IUserLogin
    {
        /// <summary>
        /// 用户登录
        /// </summary>
        /// <param name="callback">回调函数</param>
        public void DoUserLogin(string UserName, string UserPwd,string strUserIp, Action<DEETSUsers, Exception> callback)
        {
            BLAppParam blParam = new BLAppParam();
            AppParamModel paramModel=null;
            try
            {
                // The steps below read paramModel, so they depend on GetAppParam running this
                // lambda before it returns. If the lambda does not set the value, paramModel stays
                // null and the next block reports a connection failure.
                blParam.GetAppParam((model, error) =>
                {
                    if (error != null)
                    {
                        throw error;
                    }
                    if (model == null || string.IsNullOrEmpty(model.ServerAddress))
                    {
                        throw new Exception("服务器地址未设置！");
                    }
                    paramModel = model;
                });
                try
                {
                    CommonHelper.CheckServerAddress(paramModel.ServerAddress);
                    // Appends "//" only when the address does not already end with it, so the
                    // value always ends in "//".
                    string serverAdress = paramModel.ServerAddress.EndsWith(@"//")
                        ? paramModel.ServerAddress : paramModel.ServerAddress + @"//";
                    // BProxy.Address is static, so this address also applies to every later proxy
                    // created through BProxy, not just this login.
                    BProxy.BProxy.Address = serverAdress;
                }
                catch
                {
                    // Any failure in the address check or assignment, including a null paramModel,
                    // is replaced by this one message.
                    throw new Exception("服务器连接失败！");
                }
                ETSUsersClient client = BProxy.BProxy.ETSUsers();
                //调用登录方法，返回登录用户信息对象
                DEETSUsers resultObj = client.UserLogon(UserName,UserPwd,strUserIp);
                // A null result from UserLogon means the name or password was rejected. A null or
                // empty role list means the user may log in but lacks permission.
                if (resultObj != null)
                {
                    DEETSUsers[] UserInfoList = client.GetETSUserByRoleCategory(resultObj.UserName, EnumRoleCategory.评卷员);
                    if (UserInfoList != null)
                    {
                        if (UserInfoList.Length == 0)
                        {
                            throw new Exception("该用户没有评卷权限!");
                        }
                    }
                    else
                    {
                        throw new Exception("该用户没有评卷权限!");
                    }
                }
                else
                {
                    throw new Exception("用户名或密码错误！");
                }
                // CurrentUser is set only after both checks pass, and it stores the name as typed
                // rather than resultObj.UserName.
                StaticsResource.CurrentUser = new DEUserBase()
                {
                    UserName = UserName,
                    LoginIp = strUserIp,
                    LoginTime = DateTime.Now
                };
                callback(resultObj, null);
            }
            catch (Exception e)
            {
                // Every exception caught above, including the messages thrown here, is reported
                // through the callback instead of being rethrown.
                callback(null, e);
            }
        }
    }
}
