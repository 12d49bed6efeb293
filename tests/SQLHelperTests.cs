/*
 * Exercises SQLHelper's command, data set, reader and row-count calls against the gly, version, rz
 * and lb tables. Each test inserts its own rows, marked by distinct ids or prefixes, before
 * reading them back. Parameters are built with CreateParameter and bound by position to the ?
 * placeholders, in array order.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Xunit;

namespace DAL.Tests
{
    public class SQLHelperTests
    {
        [Fact]
        public void GetDataSetReadsRowsWithAndWithoutParameters()
        {
            SQLHelper.GetCommand("insert into gly(id,glymc,zw) values('H1','甲','店长')");
            // H2 is inserted with a null zw, and the lookup below finds it with zw equal to an
            // empty string and expects an empty string back.
            OleDbParameter[] add = { SQLHelper.CreateParameter("@id", "H2"), SQLHelper.CreateParameter("@zw", null) };
            SQLHelper.GetCommand("insert into gly(id,zw) values(?,?)", add);

            DataSet all = SQLHelper.GetDataSet("select * from gly where id like 'H%'", "gly");
            Assert.Equal(new[] { "H1", "H2" }, Db.Col(all));
            Assert.NotNull(all.Tables["gly"]);
            OleDbParameter[] find = { SQLHelper.CreateParameter("@id", "H2"), SQLHelper.CreateParameter("@zw", "") };
            DataSet one = SQLHelper.GetDataSet("select * from gly where id=? and zw=?", "gly", find);
            Assert.Equal("", Db.Row(one)["zw"]);
        }

        [Fact]
        public void GetCommandReturnsRowsAffectedAndThrowsOnFaultySql()
        {
            SQLHelper.GetCommand("insert into version(myknow) values('c1')");
            SQLHelper.GetCommand("insert into version(myknow) values('c2')");
            // Both c1 and c2 match like 'c_', so 2 rows become 'c'; the first delete then removes
            // those 2, and the repeat finds 0.
            Assert.Equal(2, SQLHelper.GetCommand("update version set myknow='c' where myknow like 'c_'"));
            OleDbParameter[] parames = { SQLHelper.CreateParameter("@myknow", "c") };
            Assert.Equal(2, SQLHelper.GetCommand("delete from version where myknow=?", parames));
            Assert.Equal(0, SQLHelper.GetCommand("delete from version where myknow=?", parames));
            Assert.ThrowsAny<Exception>(() => SQLHelper.GetCommand("insert into nosuchtable values(1)"));
        }

        [Fact]
        public void GetReaderRowsAreReadAfterItReturns()
        {
            SQLHelper.GetCommand("insert into rz values('读取器 一','2026-12-02 08:00:00')");
            SQLHelper.GetCommand("insert into rz values('读取器 二','2026-12-02 09:00:00')");
            // The reader is still used after GetReader returns, and the test closes it itself;
            // order by sj puts 一 (08:00) before 二 (09:00).
            OleDbDataReader reader = SQLHelper.GetReader("select rznr,sj from rz where rznr like '读取器%' order by sj");
            Assert.True(reader.Read());
            Assert.Equal("读取器 一", reader["rznr"]);
            Assert.True(reader.Read());
            // Index 1 is sj in the select list, and its value is compared as a string.
            Assert.Equal("2026-12-02 09:00:00", reader[1]);
            Assert.False(reader.Read());
            reader.Close();
        }

        [Fact]
        public void StoredProcedureNamesATableOfTheSchema()
        {
            // Counting before and after a single insert keeps the check independent of any rows lb
            // already holds.
            int before = SQLHelper.GetRowCounts("lb", "lb", null);
            SQLHelper.GetCommand("insert into lb(id,lbmc) values('P1','存储过程')");
            Assert.Equal(before + 1, SQLHelper.GetRowCounts("lb", "lb", null));

            OleDbDataReader reader = SQLHelper.GetReaderPro("jf", null);
            Assert.True(reader.Read());
            // The id comes back boxed as a long, so the expected value is 1L rather than the int
            // 1.
            Assert.Equal(1L, reader["id"]);
            reader.Close();
        }
    }
}
