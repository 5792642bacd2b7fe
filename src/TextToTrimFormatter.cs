/*
 * Trims leading and trailing whitespace from cell text when set as a custom display or edit
 * format.
 */
using System;

namespace ManuManage
{
    /// <summary>
    /// 单元格的自定义格式化器: 去除两端空格
    /// </summary>
    public class TextToTrimFormatter : IFormatProvider, ICustomFormatter
    {
        #region IFormatProvider 成员

        public object GetFormat(Type type)
        {
            return this;
        }

        #endregion

        #region ICustomFormatter 成员

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            // The format string is ignored; only the argument's ToString result is trimmed.
            return arg.ToString().Trim();
        }

        #endregion
    }
}
