/*
 * Two extension helpers that fall back instead of throwing: a dictionary read that yields the
 * type's default for a missing key, and a substring clamped to the text's end.
 */
namespace App.Domain
{
    using System.Collections.Generic;
    using System.Web;
    internal static class LookupExtensions
    {
        internal static T1 GetValueOrDefault<T0, T1>(this Dictionary<T0, T1> dictionary, T0 key)
        {
            T1 value;
            if (!dictionary.TryGetValue(key, out value))
            {
                return default(T1);
            }
            return value;
        }
        internal static string Slice(this string text, int start, int length)
        {
            if (StringExtensions.IsNullOrEmpty(text))
            {
                return a.ColumnNames.EmptyText();
            }
            // A start past the end moves to the last character. For example, "abcde" with start 10
            // and length 3 becomes start 4 and length 1, giving "e".
            if (start >= text.Length)
            {
                start = text.Length - 1;
            }
            if ((text.Length - start) < length)
            {
                length = text.Length - start;
            }
            return text.Substring(start, length);
        }
    }
}
