// Stand-in for Veldevo.Core's string extensions, which no registry serves.
namespace Veldevo.Core.Extensions
{
    public static class StringExtensions
    {
        public static bool IsEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static string ReplaceEmpty(this string value, string replacement)
        {
            return string.IsNullOrEmpty(value) ? replacement : value;
        }
    }
}
