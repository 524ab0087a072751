// 替身 (stand-in): 考试服务器控制台程序。用法: mono ExamServer.exe [地址]
// 地址默认 http://127.0.0.1:8731/School/; 试卷图像在同一主机的下一个端口 /images/。
using System;

namespace PRIRORA.School.ExamServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Uri address = new Uri(args.Length > 0 ? args[0] : "http://127.0.0.1:8731/School/");
            string imagePrefix = new UriBuilder(address.Scheme, address.Host, address.Port + 1, "images/").Uri.ToString();
            using (ExamServerHost host = new ExamServerHost(address.ToString(), imagePrefix))
            {
                host.Open();
                Console.WriteLine("考试服务器替身: {0}  图像: {1}", address, imagePrefix);
                Console.WriteLine("按 Enter 退出。");
                Console.ReadLine();
            }
        }
    }
}
