using System;
using System.Linq;

namespace HF_Download
{
    /// <summary>
    /// Turns the values read from data rows and controls into text, numbers and file names.
    /// </summary>
    static class Values
    {
        /// <summary>
        /// The value's text; "" for null or DBNull.
        /// </summary>
        public static string ToText(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        /// <summary>
        /// The value as an int; 0 when it is none.
        /// </summary>
        public static int ToInt(object value)
        {
            int nValue;
            return int.TryParse(ToText(value), out nValue) ? nValue : 0;
        }

        /// <summary>
        /// The text without the characters that a Windows file name cannot take. Dots and spaces
        /// stay, so "Course A.pdf" keeps its extension.
        /// </summary>
        public static string DocName(string name)
        {
            return new string(ToText(name).Where(c => "\\/:*?\"<>|".IndexOf(c) < 0).ToArray());
        }
    }
}
