/*
 * Seeds one shared set of report rows in the ReportData constructor, then checks that each
 * Get...More query on Member returns only the records inside the From–To range that also match its
 * extra filters. xUnit builds ReportData once, before the ReportTests methods run, so every test
 * reads the same rows: November records, plus one October record of each kind that falls outside
 * the range. Where a test expects no narrowing, it passes values such as 所有类型, 所有营业员, 所有类别 and
 * 所有名称, and it passes an empty string where no card number or item name is given.
 */
using Xunit;

namespace DAL.Tests
{
    //报表数据：十一月的两位会员、两笔消费、两条充值和两条兑换，各有一条十月的记录在日期范围之外
    public class ReportData
    {
        /// <summary>
        /// The categories, items and RD1 are added before the records that name them, and each of
        /// RX1–RX3 gets one Db.AddXfxx record and one XfspAdd line with the same id.
        /// </summary>
        public ReportData()
        {
            Goods goods = new Goods();
            Member member = new Member();
            goods.SpLbAdd("RL1", "报表饮料", "BBYL", "1");
            goods.SpLbAdd("RL2", "报表零食", "BBLS", "1");
            goods.SpXxAdd("RS1", "报表可乐", "BBKL", "RL1", "3", "2", "10", "1", "0", "0", "瓶");
            goods.SpXxAdd("RS2", "报表薯片", "BBSP", "RL2", "5", "3", "10", "1", "0", "0", "袋");
            goods.SpdhAdd("RD1", "报表杯子", "BBBZ", "100", "5");
            Db.AddMember("R001", "报表甲", "折扣卡", "金卡", "1990-01-01", "2026-11-05");
            Db.AddMember("R002", "报表乙", "储值卡", "银卡", "1990-01-01", "2026-11-20");
            // R003 has only an October date, so no member query in these tests is expected to
            // return it.
            Db.AddMember("R003", "报表丙", "折扣卡", "金卡", "1990-01-01", "2026-10-20");
            Db.AddXfxx("RX1", "R001", "6", "2026-11-10", "甲");
            Db.AddXfxx("RX2", "R002", "10", "2026-11-15", "乙");
            // RX3 repeats RX1's member, item and clerk but carries an October date, so the R001
            // and 甲 filters below expect only RX1.
            Db.AddXfxx("RX3", "R001", "6", "2026-10-01", "甲");
            goods.XfspAdd("RX1", "R001", "RS1", "3", "2", "6", "6", "1");
            goods.XfspAdd("RX2", "R002", "RS2", "5", "2", "10", "10", "1");
            goods.XfspAdd("RX3", "R001", "RS1", "3", "2", "6", "6", "1");
            member.YhkczjlAdd("R001", "50", "0", "2026-11-10", "甲", "", "50", "50");
            member.YhkczjlAdd("R002", "60", "0", "2026-11-12", "乙", "", "60", "60");
            member.YhkczjlAdd("R001", "70", "0", "2026-10-12", "甲", "", "70", "70");
            member.DhjlAdd("R001", "RD1", "1", "100", "2026-11-11");
            member.DhjlAdd("R002", "RD1", "1", "100", "2026-11-12");
            member.DhjlAdd("R001", "RD1", "1", "100", "2026-10-11");
        }
    }

    public class ReportTests : IClassFixture<ReportData>
    {
        /// <summary>
        /// Both ends lie in November, so the October consumption, the 70 top-up and the third
        /// exchange are expected to be left out of every result.
        /// </summary>
        const string From = "2026-11-01", To = "2026-11-30";
        readonly Member member = new Member();

        [Fact]
        public void GetXfmxMoreFiltersConsumptionLines()
        {
            Assert.Equal(new[] { "RX1", "RX2" }, Db.Col(member.GetXfmxMore("", From, To, "所有类型", "所有营业员", "")));
            Assert.Equal(new[] { "RX1" }, Db.Col(member.GetXfmxMore("报表可乐", From, To, "所有类型", "所有营业员", "")));
            // RX2 belongs to R002, the only member added with 储值卡.
            Assert.Equal(new[] { "RX2" }, Db.Col(member.GetXfmxMore("", From, To, "储值卡", "所有营业员", "")));
            Assert.Equal(new[] { "RX2" }, Db.Col(member.GetXfmxMore("", From, To, "所有类型", "乙", "")));
            Assert.Equal(new[] { "RX1" }, Db.Col(member.GetXfmxMore("", From, To, "所有类型", "所有营业员", "R001")));
        }

        [Fact]
        public void GetSpxfMoreFiltersGoodsSales()
        {
            Assert.Equal(new[] { "RX1", "RX2" }, Db.Col(member.GetSpxfMore("", From, To, "所有类别", "所有营业员")));
            Assert.Equal(new[] { "RX2" }, Db.Col(member.GetSpxfMore("报表薯片", From, To, "所有类别", "所有营业员")));
            // 报表饮料 is the name of category RL1, which holds only RS1, and the only in-range
            // purchase of RS1 is RX1.
            Assert.Equal(new[] { "RX1" }, Db.Col(member.GetSpxfMore("", From, To, "报表饮料", "所有营业员")));
            Assert.Equal(new[] { "RX1" }, Db.Col(member.GetSpxfMore("", From, To, "所有类别", "甲")));
        }

        [Fact]
        public void GetHyjfMoreFiltersTopUps()
        {
            // These queries are read by the hykh column, whereas the consumption queries above are
            // read without naming a column.
            Assert.Equal(new[] { "R001", "R002" }, Db.Col(member.GetHyjfMore("", From, To, "所有营业员"), "hykh"));
            Assert.Equal(new[] { "R002" }, Db.Col(member.GetHyjfMore("R002", From, To, "所有营业员"), "hykh"));
            Assert.Equal(new[] { "R001" }, Db.Col(member.GetHyjfMore("", From, To, "甲"), "hykh"));
        }

        [Fact]
        public void GetHyxxByMoreFiltersMembers()
        {
            Assert.Equal(new[] { "R001", "R002" }, Db.Col(member.GetHyxxByMore("", From, To, "所有类型", "所有名称"), "hykh"));
            Assert.Equal(new[] { "R001" }, Db.Col(member.GetHyxxByMore("R001", From, To, "所有类型", "所有名称"), "hykh"));
            Assert.Equal(new[] { "R002" }, Db.Col(member.GetHyxxByMore("", From, To, "储值卡", "所有名称"), "hykh"));
            // R001 and R003 are both 金卡, but R003's date falls before From, which leaves only
            // R001.
            Assert.Equal(new[] { "R001" }, Db.Col(member.GetHyxxByMore("", From, To, "所有类型", "金卡"), "hykh"));
        }

        [Fact]
        public void GetDhspjlByMoreFiltersExchanges()
        {
            Assert.Equal(new[] { "R001", "R002" }, Db.Col(member.GetDhspjlByMore("", From, To), "hykh"));
            Assert.Equal(new[] { "R002" }, Db.Col(member.GetDhspjlByMore("R002", From, To), "hykh"));
        }

        [Fact]
        public void GetXfxxByMoreFiltersConsumptions()
        {
            // GetXfxxByMore takes the two dates last, unlike the other queries, which take them
            // right after the first filter.
            Assert.Equal(new[] { "RX1", "RX2" }, Db.Col(member.GetXfxxByMore("", "所有类型", "所有营业员", From, To)));
            Assert.Equal(new[] { "RX2" }, Db.Col(member.GetXfxxByMore("R002", "所有类型", "所有营业员", From, To)));
            Assert.Equal(new[] { "RX1" }, Db.Col(member.GetXfxxByMore("", "折扣卡", "所有营业员", From, To)));
            Assert.Equal(new[] { "RX2" }, Db.Col(member.GetXfxxByMore("", "所有类型", "乙", From, To)));
        }
    }
}
