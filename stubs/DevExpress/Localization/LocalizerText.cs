// Stand-in for DevExpress: the English text of a localizer id that has no default of its own.
using System.Text.RegularExpressions;

namespace DevExpress.Localization
{
    internal static class LocalizerText
    {
        /// <summary>"MenuColumnSortAscending" gives "Menu Column Sort Ascending"; "Menu_File" gives "Menu File".</summary>
        public static string FromName(string name)
        {
            return Regex.Replace(name.Replace('_', ' '), "(?<=[a-z])(?=[A-Z])", " ");
        }
    }
}
