/*
 * Network probes run before contacting the server. They check that a server address is an http(s)
 * URL whose host accepts a TCP connection, pick the first reachable HTTP prefix or share path from
 * a DataTable, and list the machine's IPv4 addresses. The probes share the 3000 ms TimeOut and
 * test rows in table order, so row order sets preference; on failure the ref result is left
 * untouched.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace PRIRORA.School.Tools.Resources.Utility
{
    /// <summary>
    /// 通用帮助类
    /// </summary>
    public static partial class CommonHelper
    {
        /// <summary>
        /// 网络测试超时 (毫秒)
        /// </summary>
        private const int TimeOut = 3000;

        #region 网络

        /// <summary>
        /// 检查服务器地址: 不是可连通的 http 地址时抛出异常
        /// </summary>
        public static void CheckServerAddress(string strAddress)
        {
            Uri uri = new Uri(strAddress);
            if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps)
            {
                throw new Exception("服务器地址不是 http 地址！");
            }
            using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
            {
                // Non-blocking, so Connect returns at once. WouldBlock and InProgress only mean
                // the connection is still pending; any other error is rethrown.
                socket.Blocking = false;
                try
                {
                    socket.Connect(uri.Host, uri.Port);
                }
                catch (SocketException ex)
                {
                    if (ex.SocketErrorCode != SocketError.WouldBlock && ex.SocketErrorCode != SocketError.InProgress)
                    {
                        throw;
                    }
                }
                // Poll takes microseconds: 3000 * 1000 = 3,000,000, a 3 s wait. Writable means
                // connected; a timeout or a set error state, such as a refused connection, both
                // fail.
                if (!socket.Poll(TimeOut * 1000, SelectMode.SelectWrite) || socket.Poll(0, SelectMode.SelectError))
                {
                    throw new Exception("服务器无法连接！");
                }
            }
        }

        /// <summary>
        /// 依次测试 http 传输前缀 (列 HttpPrefix), 第一个有应答的写入 strPrefix
        /// </summary>
        public static bool TestHttpNet(DataTable dtPrefix, ref string strPrefix)
        {
            foreach (DataRow row in dtPrefix.Rows)
            {
                string prefix = row["HttpPrefix"].ToString();
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(prefix);
                    request.Timeout = TimeOut;
                    // Closing the response releases the connection instead of holding it.
                    request.GetResponse().Close();
                }
                catch (WebException ex)
                {
                    // An HTTP error status such as 404 or 500 still means the server answered.
                    // Only failures with no response, such as a timeout or an unresolved host,
                    // skip to the next row.
                    if (ex.Response == null)
                    {
                        continue;
                    }
                    ex.Response.Close();
                }
                catch (Exception)
                {
                    continue;
                }
                strPrefix = prefix;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 依次测试局域网共享目录 (列 SharePath), 第一个可访问的写入 strPrefix
        /// </summary>
        public static bool TestLocalNet(DataTable dtPath, ref string strPrefix)
        {
            foreach (DataRow row in dtPath.Rows)
            {
                string path = row["SharePath"].ToString();
                // Directory.Exists gives false on any error, including denied access, so such a
                // share is skipped rather than throwing.
                if (Directory.Exists(path))
                {
                    strPrefix = path;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 本机的 IPv4 地址 (回环地址排在最后)
        /// </summary>
        public static string[] GetIPAddress()
        {
            // Keeps interfaces that are up, plus loopback whatever its status, and only their IPv4
            // addresses. OrderBy is stable and sorts false before true, so loopback goes last and
            // the rest keep enumeration order.
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up || n.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Select(a => a.Address)
                .Where(a => a.AddressFamily == AddressFamily.InterNetwork)
                .OrderBy(a => IPAddress.IsLoopback(a))
                .Select(a => a.ToString())
                .ToArray();
        }

        #endregion
    }
}
