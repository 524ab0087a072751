// 替身 (stand-in): MVVM Light 的 SimpleIoc 和 DispatcherHelper, 只含本项目调用的成员。
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Threading;
using CommonServiceLocator;

namespace GalaSoft.MvvmLight.Ioc
{
    /// <summary>
    /// 简单容器: 登记类型, 按构造函数注入创建, 每个类型一个实例
    /// </summary>
    public class SimpleIoc : ServiceLocatorImplBase
    {
        private static readonly SimpleIoc defaultInstance = new SimpleIoc();

        private readonly Dictionary<Type, Type> registrations = new Dictionary<Type, Type>();
        private readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();

        public static SimpleIoc Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// 登记接口及其实现类 (同一对再登记不报错)
        /// </summary>
        public void Register<TInterface, TClass>() where TClass : class, TInterface
        {
            lock (registrations)
            {
                // Overwrites any earlier class; MVVM Light throws InvalidOperationException when a
                // different class is already registered.
                registrations[typeof(TInterface)] = typeof(TClass);
            }
        }

        public void Register<TClass>() where TClass : class
        {
            Register<TClass, TClass>();
        }

        public void Unregister<TClass>()
        {
            lock (registrations)
            {
                registrations.Remove(typeof(TClass));
                instances.Remove(typeof(TClass));
            }
        }

        /// <summary>
        /// key is ignored here; MVVM Light keeps separate instances per key.
        /// </summary>
        protected override object DoGetInstance(Type serviceType, string key)
        {
            lock (registrations)
            {
                object instance;
                if (instances.TryGetValue(serviceType, out instance))
                {
                    return instance;
                }
                Type implementation;
                if (!registrations.TryGetValue(serviceType, out implementation))
                {
                    throw new ActivationException("类型未登记: " + serviceType.FullName);
                }
                // Takes the constructor with most parameters; MVVM Light throws unless one of
                // several is marked PreferredConstructor.
                ConstructorInfo constructor = implementation.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
                object[] arguments = constructor.GetParameters().Select(p => DoGetInstance(p.ParameterType, null)).ToArray();
                instance = constructor.Invoke(arguments);
                instances[serviceType] = instance;
                return instance;
            }
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            return new[] { DoGetInstance(serviceType, null) };
        }
    }
}

namespace GalaSoft.MvvmLight.Threading
{
    /// <summary>
    /// 界面线程的调度器
    /// </summary>
    public static class DispatcherHelper
    {
        public static Dispatcher UIDispatcher { get; private set; }

        public static void Initialize()
        {
            if (UIDispatcher == null)
            {
                UIDispatcher = Dispatcher.CurrentDispatcher;
            }
        }
    }
}
