using TelteVel.D;
using TelteVel.DAL.SQL;
using Xunit;

namespace WelbeNex.Tests
{
    public class FrameworkTests
    {
        [Fact]
        public void BuildSelectStr_plain_ordered_paged_and_distinct()
        {
            string outFields = null;
            // Keywords are upper-cased, the space after each comma is dropped, and the filter
            // becomes the WHERE clause. outFields returns the selected names.
            Assert.Equal("SELECT id,name FROM t WHERE id > 1",
                SqlStrHelper.BuildSelectStr("select id, name from t", ref outFields, "id > 1", null, 0, 0));
            Assert.Equal("id,name", outFields);

            outFields = "title";
            // "title" is asked for and code is ordered on, so both stay. x is neither, so it is
            // dropped. y is not selected, so it leaves ORDER BY. Page 0 with size 5 gives TOP 5.
            Assert.Equal("SELECT TOP 5 tab.title as title,code = tab.c FROM tab ORDER BY title,code desc",
                SqlStrHelper.BuildSelectStr("select tab.title as title, code = tab.c, tab.x x from tab", ref outFields, null, "title, code desc, y", 0, 5));
            Assert.Equal("title,code", outFields);

            outFields = "id";
            // Page 3 of 20 takes the TOP 60 rows into a temp table and keeps RowNumber 41 to 60.
            Assert.Equal("SELECT RowNumber = IDENTITY(INT,1, 1),id INTO #tmp_sorttable FROM (SELECT TOP 60 id FROM t ORDER BY id) a\r\n" +
                "SELECT TOP 20 id FROM #tmp_sorttable WHERE RowNumber > 40 ORDER BY RowNumber\r\nDROP TABLE #tmp_sorttable",
                SqlStrHelper.BuildSelectStr("select id, name from t", ref outFields, null, "id", 3, 20));

            outFields = "mtrlid,code";
            // Line breaks collapse into single spaces, DISTINCT stays in front of TOP, and the
            // order field takes the a. prefix.
            Assert.Equal("SELECT DISTINCT TOP 5 a.mtrlid,rtrim(a.code) as code FROM a ORDER BY a.mtrlid",
                SqlStrHelper.BuildSelectStr("SELECT DISTINCT\r\n  a.mtrlid,\r\n  rtrim(a.code) as code\r\nFROM a", ref outFields, null, "mtrlid", 0, 5));
            outFields = null;
            // A lower-case distinct is kept and upper-cased even with no fields, order or page
            // given.
            Assert.StartsWith("SELECT DISTINCT a.mtrlid", SqlStrHelper.BuildSelectStr("select distinct a.mtrlid from a", ref outFields, null, null, 0, 0));
        }

        [Fact]
        public void DebugHelper_reports_after_a_watch_stopped_across_a_report()
        {
            string msg = null;
            // The watch is still running at the first report and is stopped only after it. The
            // second report must still print.
            DebugHelper.Start("across");
            DebugHelper.PrintAll(ref msg);
            DebugHelper.Stop("across");
            DebugHelper.PrintAll(ref msg);
            Assert.StartsWith("DEBUG TIMER:", msg);
        }
    }
}
