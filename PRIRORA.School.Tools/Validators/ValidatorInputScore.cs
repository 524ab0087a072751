/*
 * WPF validation rule that accepts a score only if it equals one of the comma-separated values in
 * the bound control's ToolTip. The three-argument Validate runs first and copies the ToolTip text
 * into CanInputString. The base overload then forwards to the two-argument Validate, which does
 * the comparison.
 */
using System.Windows;
using System.Windows.Controls;
using System;
namespace PRIRORA.School.Tools.Validators
{
    /// <summary>
    /// 只能输入数字的验证控制
    /// </summary>
    public class ValidatorInputScore : ValidationRule
    {
        private string _CanInputString;

        /// <summary>
        /// 自定义属性，验证分数
        /// </summary>
        public string CanInputString
        {
            get { return _CanInputString; }
            set { _CanInputString = value; }
        }


        /// <summary>
        /// 可输入的分值取自给分框的 ToolTip (该小题的 FixScoreStr)
        /// </summary>
        public override System.Windows.Controls.ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo, System.Windows.Data.BindingExpressionBase owner)
        {
            FrameworkElement target = owner.Target as FrameworkElement;
            // Without a target or a ToolTip, CanInputString keeps its previous value.
            if (target != null && target.ToolTip != null)
            {
                CanInputString = target.ToolTip.ToString();
            }
            return base.Validate(value, cultureInfo, owner);
        }

        /// <summary>
        /// 重写验证函数
        /// </summary>
        /// <param name="value"></param>
        /// <param name="cultureInfo">区域</param>
        /// <returns></returns>
        public override System.Windows.Controls.ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            var result = new ValidationResult(true, null);
            var strInput = value as string;
            decimal inputScore;
            var isNumber = decimal.TryParse(strInput, out inputScore);
            // Array.Find returns null when no entry matches. Example: with "0,1,2.5", input "2.50"
            // equals 2.5 and passes, while "3" or any non-numeric text fails.
            if (Array.Find(_CanInputString.Split(','), str =>
            {
                
                return isNumber && System.Convert.ToDecimal(str) == inputScore;
            }) == null)
            {
                result = new ValidationResult(false, "只能输入："+CanInputString);
            }

            return result;
        }
    }
}
