// 替身 (stand-in): MVVM Light 的消息器和消息类型, 只含本项目调用的成员。
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalaSoft.MvvmLight.Messaging
{
    /// <summary>
    /// 消息器: 按消息类型和令牌把消息送给登记的接收者
    /// </summary>
    public class Messenger
    {
        private static readonly Messenger defaultInstance = new Messenger();

        private readonly List<Registration> registrations = new List<Registration>();

        private class Registration
        {
            public object Recipient;
            public Type MessageType;
            public object Token;
            public Delegate Action;
        }

        public static Messenger Default
        {
            get { return defaultInstance; }
        }

        public void Register<TMessage>(object recipient, object token, Action<TMessage> action)
        {
            lock (registrations)
            {
                // Holds strong references to recipient and action, so a recipient stays alive
                // until Unregister; MVVM Light keeps weak references.
                registrations.Add(new Registration { Recipient = recipient, MessageType = typeof(TMessage), Token = token, Action = action });
            }
        }

        /// <summary>
        /// 发送给该消息类型、令牌相等的全部登记
        /// </summary>
        public void Send<TMessage>(TMessage message, object token)
        {
            List<Registration> targets;
            lock (registrations)
            {
                targets = registrations.Where(r => r.MessageType == typeof(TMessage) && Equals(r.Token, token)).ToList();
            }
            foreach (Registration registration in targets)
            {
                ((Action<TMessage>)registration.Action)(message);
            }
        }

        public void Unregister(object recipient)
        {
            lock (registrations)
            {
                registrations.RemoveAll(r => r.Recipient == recipient);
            }
        }
    }

    public class NotificationMessage
    {
        public NotificationMessage(string notification)
            : this(null, notification)
        {
        }

        public NotificationMessage(object sender, string notification)
        {
            Sender = sender;
            Notification = notification;
        }

        public object Sender { get; private set; }

        public string Notification { get; private set; }
    }

    /// <summary>
    /// 带回调的通知消息
    /// </summary>
    public class NotificationMessageAction : NotificationMessage
    {
        private readonly Action callback;

        public NotificationMessageAction(string notification, Action callback)
            : base(notification)
        {
            this.callback = callback;
        }

        public void Execute()
        {
            callback();
        }
    }

    /// <summary>
    /// 带任意委托回调的通知消息
    /// </summary>
    public class NotificationMessageWithCallback : NotificationMessage
    {
        private readonly Delegate callback;

        /// <summary>
        /// A null callback is accepted here and fails only when Execute runs; MVVM Light throws
        /// ArgumentNullException in the constructor.
        /// </summary>
        public NotificationMessageWithCallback(string notification, Delegate callback)
            : base(notification)
        {
            this.callback = callback;
        }

        public NotificationMessageWithCallback(object sender, string notification, Delegate callback)
            : base(sender, notification)
        {
            this.callback = callback;
        }

        public virtual object Execute(params object[] arguments)
        {
            return callback.DynamicInvoke(arguments);
        }
    }

    public class GenericMessage<T>
    {
        public GenericMessage(T content)
        {
            Content = content;
        }

        public T Content { get; private set; }
    }
}
