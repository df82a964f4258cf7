namespace App2
{
    /// <summary>
    /// The string table of a.ColumnNames under the name App2.ColumnNames.
    /// </summary>
    public class ColumnNames : a.ColumnNames
    {
    }
}
