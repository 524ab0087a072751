/*
 * Starts an ExamServerHost on loopback for tests. The field initializers pick the service and
 * image ports before the constructor runs, so Address and ImagePrefix are ready when the host is
 * built and opened. Dispose disposes the host.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using PRIRORA.School.ExamServer;

namespace PRIRORA.School.Tools.Tests
{
    /// <summary>
    /// 在测试进程里打开的考试服务器替身, 使用本机回环地址上的空闲端口
    /// </summary>
    internal sealed class TestServer : IDisposable
    {
        public readonly string Address = "http://127.0.0.1:" + FreePort() + "/School/";
        public readonly string ImagePrefix = "http://127.0.0.1:" + FreePort() + "/images/";
        public readonly string ImageFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "images");
        public readonly ExamServerHost Host;

        public TestServer()
        {
            Host = new ExamServerHost(Address, ImagePrefix);
            Host.Open();
        }

        /// <summary>
        /// Binding port 0 makes the OS choose an unused port; the listener is stopped so the host
        /// can bind that number.
        /// </summary>
        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            Host.Dispose();
        }
    }
}
