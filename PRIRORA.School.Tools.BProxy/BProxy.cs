/*
 * Builds WCF clients for the exam server. Each factory method pairs the shared binding from
 * CreateBinding with an endpoint under Address named after the service, so Address must be set
 * before any client is created. CreateBinding and ServiceAddress are public, so the hosting side
 * can open its endpoints with the same binding and paths. CloseConnection ends a client's channel
 * after use and falls back to Abort when a normal close cannot succeed.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using PRIRORA.School.Tools.BProxy.WCFProxy;

namespace PRIRORA.School.Tools.BProxy
{
    /// <summary>
    /// 考试服务器 WCF 客户端工厂: 每个服务一个 .svc, 位于 Address 之下
    /// </summary>
    public static class BProxy
    {
        /// <summary>
        /// 服务器地址 (登录时设置, 如 http://服务器:端口/School//)
        /// </summary>
        public static string Address { get; set; }

        #region 绑定与地址

        /// <summary>
        /// 客户端与服务器共用的绑定: 数据集和图像较大, 放宽消息与读取配额
        /// </summary>
        public static Binding CreateBinding()
        {
            // In the default buffered transfer mode, BasicHttpBinding requires MaxBufferSize to
            // equal MaxReceivedMessageSize, so both are raised to the same maximum.
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.MaxBufferSize = int.MaxValue;
            binding.MaxBufferPoolSize = int.MaxValue;
            binding.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
            // SendTimeout bounds the whole round trip of each call, so ten minutes leaves room for
            // slow transfers of large task packages.
            binding.SendTimeout = TimeSpan.FromMinutes(10);
            binding.ReceiveTimeout = TimeSpan.FromMinutes(10);
            return binding;
        }

        /// <summary>
        /// 服务地址: Address 下的 服务名.svc (Address 末尾的 / 不论几个)
        /// </summary>
        public static string ServiceAddress(string baseAddress, string serviceName)
        {
            return baseAddress.TrimEnd('/') + "/" + serviceName + ".svc";
        }

        private static EndpointAddress Endpoint(string serviceName)
        {
            // Address is read at call time, so a client built after Address changes talks to the
            // new server. A null Address makes TrimEnd throw NullReferenceException.
            return new EndpointAddress(ServiceAddress(Address, serviceName));
        }

        #endregion

        #region 客户端

        public static ETSUsersClient ETSUsers()
        {
            return new ETSUsersClient(CreateBinding(), Endpoint("ETSUsers"));
        }

        public static ExamProjectClient ExamProject()
        {
            return new ExamProjectClient(CreateBinding(), Endpoint("ExamProject"));
        }

        public static ExamInfoClient ExamInfo()
        {
            return new ExamInfoClient(CreateBinding(), Endpoint("ExamInfo"));
        }

        public static ItemClient Item()
        {
            return new ItemClient(CreateBinding(), Endpoint("Item"));
        }

        public static ParamClient Param()
        {
            return new ParamClient(CreateBinding(), Endpoint("Param"));
        }

        public static SubjectClient Subject()
        {
            return new SubjectClient(CreateBinding(), Endpoint("Subject"));
        }

        public static ReadPaperClient ReadPaper()
        {
            return new ReadPaperClient(CreateBinding(), Endpoint("ReadPaper"));
        }

        #endregion

        /// <summary>
        /// 关闭连接: 通道出错或关闭失败 (超时、通信错误) 时中止
        /// </summary>
        public static void CloseConnection<T>(this ClientBase<T> client) where T : class
        {
            // A faulted channel cannot be closed gracefully, so it is aborted at once.
            if (client.State == CommunicationState.Faulted)
            {
                client.Abort();
            }
            else
            {
                // Close can still fail on the wire. A CommunicationException or a timeout is
                // swallowed and the channel is aborted so its resources are released; any other
                // exception propagates to the caller.
                try
                {
                    client.Close();
                }
                catch (CommunicationException)
                {
                    client.Abort();
                }
                catch (TimeoutException)
                {
                    client.Abort();
                }
            }
        }
    }
}
