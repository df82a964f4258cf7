namespace App.Domain
{
    public class ReportData
    {
    }
}
