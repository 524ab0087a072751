// 替身 (stand-in): 考试服务器的宿主。WCF 服务在 地址/服务名.svc, 试卷图像由 HttpListener 按 http 提供。
using System;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.Threading;
using PRIRORA.School.Tools.BProxy.WCFProxy;

namespace PRIRORA.School.ExamServer
{
    public class ExamServerHost : IDisposable
    {
        private readonly ServiceHost serviceHost;
        private readonly HttpListener imageListener = new HttpListener();
        private readonly string imageFolder;

        /// <param name="address">WCF 服务基地址, 如 http://127.0.0.1:8731/School/</param>
        /// <param name="imagePrefix">试卷图像的 http 前缀, 如 http://127.0.0.1:8732/images/</param>
        public ExamServerHost(string address, string imagePrefix)
        {
            // Mono: 每个端点的接收循环各占一个线程池线程, 线程池须足够大, 否则其余请求要等线程注入
            int workers, ioThreads;
            ThreadPool.GetMinThreads(out workers, out ioThreads);
            ThreadPool.SetMinThreads(Math.Max(workers, 64), Math.Max(ioThreads, 64));
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            imageFolder = Path.Combine(baseDir, "images");
            ExamService service = new ExamService(new ExamData(Path.Combine(baseDir, "SeedData.xml")), imageFolder, imagePrefix);
            serviceHost = new ServiceHost(service);
            Add<IETSUsers>(address, "ETSUsers");
            Add<IExamProject>(address, "ExamProject");
            Add<IExamInfo>(address, "ExamInfo");
            Add<IItem>(address, "Item");
            Add<IParam>(address, "Param");
            Add<ISubject>(address, "Subject");
            Add<IReadPaper>(address, "ReadPaper");
            imageListener.Prefixes.Add(imagePrefix);
        }

        private void Add<T>(string address, string serviceName)
        {
            serviceHost.AddServiceEndpoint(typeof(T), Tools.BProxy.BProxy.CreateBinding(), Tools.BProxy.BProxy.ServiceAddress(address, serviceName));
        }

        public void Open()
        {
            serviceHost.Open();
            StartImages();
        }

        #region 试卷图像
        private void StartImages()
        {
            imageListener.Start();
            new Thread(ServeImages) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 停止图像的 http 服务 (此后只能从共享目录下载)
        /// </summary>
        public void StopImages()
        {
            imageListener.Stop();
        }

        private void ServeImages()
        {
            while (imageListener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = imageListener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string file = Path.Combine(imageFolder, Path.GetFileName(context.Request.Url.AbsolutePath));
                try
                {
                    if (File.Exists(file))
                    {
                        byte[] bytes = File.ReadAllBytes(file);
                        context.Response.ContentType = "image/png";
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    }
                    else
                    {
                        context.Response.StatusCode = 404;
                    }
                }
                catch (IOException)
                {
                    //客户端已断开
                }
                context.Response.Close();
            }
        }
        #endregion

        public void Dispose()
        {
            if (imageListener.IsListening)
            {
                imageListener.Stop();
            }
            imageListener.Close();
            serviceHost.Close();
        }
    }
}
