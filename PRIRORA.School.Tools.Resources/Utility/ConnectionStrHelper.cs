namespace PRIRORA.School.Tools.Resources.Utility
{
    /// <summary>
    /// 连接字符串帮助类
    /// </summary>
    public static class ConnectionStrHelper
    {
        /// <summary>
        /// 由任务包文件全路径生成 ToolsDataContext 的 EF 连接字符串
        /// </summary>
        /// <param name="strFullPath">任务包 (*.sch, SQLite) 文件全路径</param>
        public static string CreateSqliteConStrByFullPath(string strFullPath)
        {
            return "metadata=res://*/ToolsDataContext.csdl|res://*/ToolsDataContext.ssdl|res://*/ToolsDataContext.msl;"
                + "provider=System.Data.SQLite;provider connection string=\"data source=" + strFullPath + "\"";
        }
    }
}
