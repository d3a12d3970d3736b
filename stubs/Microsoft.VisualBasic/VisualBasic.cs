// Stand-in for the Visual Basic runtime, which Debian's Mono lacks: only the members the installer calls.
using System;
using System.Globalization;

namespace Microsoft.VisualBasic
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class HideModuleNameAttribute : Attribute
    {
    }

    public static class DateAndTime
    {
        public static DateTime Now
        {
            get { return DateTime.Now; }
        }
    }
}

namespace Microsoft.VisualBasic.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StandardModuleAttribute : Attribute
    {
    }

    public static class Operators
    {
        public static int CompareString(string left, string right, bool textCompare)
        {
            if (textCompare)
                return Math.Sign(CultureInfo.CurrentCulture.CompareInfo.Compare(left ?? "", right ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth));
            return Math.Sign(string.CompareOrdinal(left ?? "", right ?? ""));
        }
    }

    public static class ProjectData
    {
        private static Exception projectError;

        public static void SetProjectError(Exception ex)
        {
            projectError = ex;
        }

        public static void ClearProjectError()
        {
            projectError = null;
        }
    }

    public static class Conversions
    {
        public static string ToString(object value)
        {
            return value == null ? null : Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }
}
