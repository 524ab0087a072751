/*
 * Depth-first search of a WPF visual tree that collects descendants of a given type and name, as
 * part of the shared CommonHelper class.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace PRIRORA.School.Tools.Resources.Utility
{
    public static partial class CommonHelper
    {
        #region 界面

        /// <summary>
        /// 按可视树顺序取出类型为 T、名称为 name 的全部子孙元素
        /// </summary>
        public static IList<T> GetChildObjects<T>(DependencyObject obj, string name) where T : FrameworkElement
        {
            List<T> childList = new List<T>();
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                T element = child as T;
                if (element != null && element.Name == name)
                {
                    childList.Add(element);
                }
                // Searching continues beneath matches too, so nested elements with the same name
                // are also returned, in pre-order.
                childList.AddRange(GetChildObjects<T>(child, name));
            }
            return childList;
        }

        #endregion
    }
}
