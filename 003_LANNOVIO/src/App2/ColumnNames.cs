namespace App2
{
    /// <summary>
    /// The same string table as a.ColumnNames, reached under the name App2.ColumnNames.
    /// </summary>
    public class ColumnNames : a.ColumnNames
    {
    }
}
