/*
 * Converts any object to a number through its ToString text, returning 0 when the value is
 * null-derived or fails to parse.
 */
namespace App.Domain
{
    internal static class ObjectExtensions
    {
        internal static int ToInt(this object value)
        {
            string text = value == null ? null : value.ToString();
            if (text == null)
            {
                text = a.ColumnNames.EmptyText();
            }
            int result;
            // Parsing uses the current culture, so text such as "12.5" fails for int and gives 0,
            // not 12.
            if (!int.TryParse(text, out result))
            {
                return 0;
            }
            return result;
        }
        internal static double ToDouble(this object value)
        {
            string text = value == null ? null : value.ToString();
            if (text == null)
            {
                text = a.ColumnNames.EmptyText();
            }
            double result;
            if (!double.TryParse(text, out result))
            {
                return 0;
            }
            return result;
        }
    }
}
