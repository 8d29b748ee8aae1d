using System;
using System.Collections.Generic;
using Jayrock.Json;
using TelteVel.DAL.SQL;
using TelteVel.Net.SPI.Com;
using TelteVel.PBCom;
using TelteVel.Text.Parser;
using Xunit;

namespace WelbeNex.Tests
{
    public class FrameworkTests
    {
        [Fact]
        public void PBDictionary_reads_back_values_nested_objects_and_arrays_by_any_key_case()
        {
            var d = (PBDictionary)new LJParser().JsonParse<PBDictionary>(
                "{\"Token\":\"t1\",\"num\":7,\"price\":2.5,\"day\":\"2026-12-14T08:30:00\",\"cust\":{\"Name\":\"A\"},\"ids\":[3,4],\"rows\":[{\"id\":1},{\"id\":2}]}");
            d.SetInt("Count", 2);

            Assert.Equal("t1", d.GetString("token"));
            Assert.Equal(7, d.GetInt("NUM"));
            Assert.Equal(2.5, d.GetDouble("price"));
            Assert.Equal(2, d.GetInt("count"));
            Assert.Equal(new DateTime(2026, 12, 14, 8, 30, 0), d.GetDateTime("day").Value);
            Assert.Null(d.GetDateTime("missing"));
            Assert.Equal("", d.GetString("missing"));
            Assert.Equal("A", d.GetPBDictionary("cust").GetString("name"));
            IPBArray ids = d.GetPBArray("ids");
            Assert.Equal(2, ids.Count);
            Assert.Equal(4, ids.GetInt(1));
            IArrOfPBDictionary rows = d.GetArrOfPBDictionary("rows");
            Assert.Equal(2, rows.GetItem(1).GetInt("ID"));
            Assert.Equal("token", d.GetNamesArray().GetString(0).ToLower());
        }

        [Fact]
        public void PBDictionary_exports_what_was_set_as_json_text()
        {
            var d = new PBDictionary();
            d.SetString("name", "x\"y");
            var arr = new PBArray();
            arr.AddInt(1);
            d.SetObject("list", arr);
            Assert.Equal("{\"name\":\"x\\\"y\",\"list\":[1]}", d.ToString());
        }

        public sealed class FileDto
        {
            public string name { get; set; }
            public byte[] data { get; set; }
            public List<byte[]> parts { get; set; }
        }

        [Fact]
        public void LJParser_moves_bytes_to_the_files_dictionary_and_back()
        {
            var parser = new LJParser();
            var files = new Dictionary<string, byte[]>();
            var dto = new FileDto { name = "a", data = new byte[] { 1, 2 }, parts = new List<byte[]> { new byte[] { 9 } } };

            string json = parser.ToJson(dto, files);

            Assert.Equal(2, files.Count);
            Assert.DoesNotContain("AQI=", json);
            var back = parser.JsonParse<FileDto>(json, files);
            Assert.Equal("a", back.name);
            Assert.Equal(new byte[] { 1, 2 }, back.data);
            Assert.Equal(new byte[] { 9 }, back.parts[0]);
            Assert.Equal(new byte[] { 1, 2 }, parser.JsonParse<FileDto>(parser.ToJson(dto)).data);
        }

        public sealed class PlainResponse : LJResponse { }

        [Fact]
        public void LJParser_reads_the_pools_error_fallback_with_line_breaks()
        {
            string text = new Exception("bad \"x\" C:\\dir").ToString() + "\r\n   at somewhere";
            var r = new LJParser().JsonParse<PlainResponse>("{ErrMsg:\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"}");
            Assert.Equal(text, r.ErrMsg);
        }

        [Fact]
        public void BuildSelectStr_plain_ordered_paged_and_distinct()
        {
            string outFields = null;
            Assert.Equal("SELECT id,name FROM t WHERE id > 1",
                SqlStrHelper.BuildSelectStr("select id, name from t", ref outFields, "id > 1", null, 0, 0));
            Assert.Equal("id,name", outFields);

            outFields = "title";
            Assert.Equal("SELECT TOP 5 tab.title as title,code = tab.c,tab.x x FROM tab ORDER BY title,code desc",
                SqlStrHelper.BuildSelectStr("select tab.title as title, code = tab.c, tab.x x from tab", ref outFields, null, "title, code desc, x sideways, y", 0, 5));
            Assert.Equal("title,code,x", outFields);

            outFields = "id";
            Assert.Equal("SELECT RowNumber = IDENTITY(INT,1, 1),id INTO #tmp_sorttable FROM (SELECT TOP 60 id FROM t ORDER BY id) a\r\n" +
                "SELECT TOP 20 id FROM #tmp_sorttable WHERE RowNumber > 40 ORDER BY RowNumber\r\nDROP TABLE #tmp_sorttable",
                SqlStrHelper.BuildSelectStr("select id, name from t", ref outFields, null, "id", 3, 20));

            outFields = "mtrlid,code";
            Assert.Equal("SELECT DISTINCT TOP 5 a.mtrlid,rtrim(a.code) as code FROM a ORDER BY a.mtrlid",
                SqlStrHelper.BuildSelectStr("SELECT DISTINCT\r\n  a.mtrlid,\r\n  rtrim(a.code) as code\r\nFROM a", ref outFields, null, "mtrlid", 0, 5));
            outFields = null;
            Assert.StartsWith("SELECT DISTINCT a.mtrlid", SqlStrHelper.BuildSelectStr("select distinct a.mtrlid from a", ref outFields, null, null, 0, 0));
        }
    }
}
