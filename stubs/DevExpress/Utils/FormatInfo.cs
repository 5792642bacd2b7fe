// Stand-in for DevExpress: a display or edit format (FormatType, FormatString, Format provider).
using System;

namespace DevExpress.Utils
{
    public class FormatInfo
    {
        public FormatInfo()
        {
            this.FormatString = "";
        }

        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public IFormatProvider Format { get; set; }

        /// <summary>The value as text through FormatString and Format; null and DBNull give "".</summary>
        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            if (string.IsNullOrEmpty(this.FormatString) && this.Format == null) return value.ToString();
            try
            {
                string pattern = string.IsNullOrEmpty(this.FormatString) ? "{0}" : "{0:" + this.FormatString + "}";
                return string.Format(this.Format, pattern, value);
            }
            catch (FormatException)
            {
                return value.ToString();
            }
        }
    }
}
