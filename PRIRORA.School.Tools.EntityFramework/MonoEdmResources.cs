using System;

namespace PRIRORA.School.Tools.EntityFramework
{
    /// <summary>
    /// Mono 的 System.Data.Entity.dll 缺少 EDM 架构资源 (System.Data.Resources.*),
    /// 本程序集嵌入了它们; 在 Mono 下由 ResourceResolve 应答。
    /// </summary>
    internal static class MonoEdmResources
    {
        /// <summary>
        /// 在创建第一个 ToolsDataContext 之前安装 (仅 Mono; 由 ToolsDataContext 的静态构造函数调用一次)
        /// </summary>
        internal static void Install()
        {
            // The Mono.Runtime type exists only under Mono, so on other runtimes no handler is
            // added.
            if (Type.GetType("Mono.Runtime") == null)
            {
                return;
            }
            // Returning null for other names leaves them to any other handler or to the default
            // failure.
            AppDomain.CurrentDomain.ResourceResolve += (sender, args) =>
                args.Name.StartsWith("System.Data.Resources.") ? typeof(MonoEdmResources).Assembly : null;
        }
    }
}
