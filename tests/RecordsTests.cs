using System.Runtime.Serialization;
using System.Threading.Tasks;
using App.Domain;
using App.Records;
using Xunit;

namespace Tests
{
    public class RecordsTests
    {
        // Built without its constructor, so no setup queries run; there is no database here.
        internal static FirebirdSchemaInstaller Installer()
        {
            return (FirebirdSchemaInstaller)FormatterServices.GetUninitializedObject(typeof(FirebirdSchemaInstaller));
        }

        [Fact]
        public async Task WithoutDatabaseReportLoadResetsCountersAndCallsReportFailure()
        {
            var report = new ReportData();
            report.SetRowCount(5);
            report.SetTitle("0007");
            report.counters["P1"] = 3;
            report.GetWeights()["C1"] = 9d;

            Assert.Equal(1, await Installer().LoadReportDataAsync(report, "path", "no", "pemda"));
            Assert.Equal(0, report.GetRowCount());
            Assert.Empty(report.counters);
            Assert.Empty(report.GetWeights());
            Assert.Equal("0007", report.GetTitle());

            // The duplicate-order check and the order save do not pass a failure off as "no match" or "saved".
            Assert.Equal(-5, await Installer().FindMatchingOrderAsync("1", "T1", "E1", "O1", "S1", "20240101"));
            Assert.Equal(0, await Installer().InstallAsync(new ReportData()));
        }
    }
}
