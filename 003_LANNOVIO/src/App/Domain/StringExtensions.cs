/*
 * Null-or-empty wrappers plus a substring test that checks one text against several values in
 * either an any-match or an all-match mode.
 */
using System;

namespace App.Domain
{
    internal static class StringExtensions
    {
        internal static bool IsNullOrEmpty(this string text)
        {
            return string.IsNullOrEmpty(text);
        }
        internal static bool IsNullOrWhiteSpace(this string text)
        {
            return string.IsNullOrWhiteSpace(text);
        }
        /// <summary>
        /// The mode is compared with the two a.ColumnNames operators, and an unmatched mode or null
        /// values gives false. Matching uses string.Contains, which is ordinal and case-sensitive.
        /// </summary>
        internal static bool ContainsAny(this string text, string[] values, string mode = "||")
        {
            bool found = false;
            if (values != null)
            {
                if (mode == a.ColumnNames.AnyOperator())
                {
                    found = false;
                    foreach (string value in values)
                    {
                        if (text.Contains(value))
                        {
                            found = true;
                            break;
                        }
                    }
                }
                else if (mode == a.ColumnNames.AllOperator())
                {
                    // All-mode starts true, so an empty array gives true here but false in
                    // any-mode, and a null text throws once a value is checked.
                    found = true;
                    foreach (string value in values)
                    {
                        if (!text.Contains(value))
                        {
                            found = false;
                            break;
                        }
                    }
                }
            }
            return found;
        }
    }
}
