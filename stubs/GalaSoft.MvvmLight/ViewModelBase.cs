// 替身 (stand-in): MVVM Light 的 ViewModelBase, 只含本项目调用的成员。
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using GalaSoft.MvvmLight.Messaging;

namespace GalaSoft.MvvmLight
{
    /// <summary>
    /// 视图模型基类: 属性变更通知与消息
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged, INotifyPropertyChanging
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// 视图模型使用的消息器
        /// </summary>
        protected Messenger MessengerInstance
        {
            // Fixed to Messenger.Default; in MVVM Light it is a settable property defaulting to
            // it.
            get { return Messenger.Default; }
        }

        protected virtual void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            RaisePropertyChanged(GetPropertyName(propertyExpression));
        }

        protected virtual void RaisePropertyChanging(string propertyName)
        {
            PropertyChangingEventHandler handler = PropertyChanging;
            if (handler != null)
            {
                handler(this, new PropertyChangingEventArgs(propertyName));
            }
        }

        protected virtual void RaisePropertyChanging<T>(Expression<Func<T>> propertyExpression)
        {
            RaisePropertyChanging(GetPropertyName(propertyExpression));
        }

        private static string GetPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            // A non-member body throws InvalidCastException here; MVVM Light throws
            // ArgumentException.
            return ((MemberExpression)propertyExpression.Body).Member.Name;
        }
    }
}
