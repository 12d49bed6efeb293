using System.Data;
using Xunit;

namespace DAL.Tests
{
    public class GoodsTests
    {
        readonly Goods goods = new Goods();

        [Fact]
        public void GoodsListsForPrintingAndByCategory()
        {
            goods.SpLbAdd("GL1", "列表饮料", "LBYL", "1");
            goods.SpLbAdd("GL2", "列表零食", "LBLS", "1");
            goods.SpXxAdd("GS1", "列表可乐", "LBKL", "GL1", "3", "2", "10", "1", "0", "0", "瓶");
            goods.SpXxAdd("GS2", "列表薯片", "LBSP", "GL2", "5", "3", "10", "1", "0", "0", "袋");
            goods.SpdhAdd("GD1", "列表杯子", "LBBZ", "100", "5");

            Assert.Contains("GL2", Db.Col(goods.GetGoodsInfo("lb")));
            Assert.Equal("列表零食", Db.Text(Db.Row(goods.GetGoodsInfo("sp"), "GS2"), "lbmc"));
            Assert.Contains("GD1", Db.Col(goods.GetGoodsInfo("dhsp")));
            Assert.Empty(goods.GetGoodsInfo("hyxx").Tables);
            Assert.Equal(new[] { "GS1" }, Db.Col(goods.Getspbylb("GL1")));
        }

        [Fact]
        public void CategoryIsAddedUpdatedAndDeleted()
        {
            goods.SpLbAdd("C1", "类别甲", "LBJ", "1");
            goods.SpLbAdd("C2", "类别乙", "LBY", "1");

            goods.SplbUpdate("C1", "类别丙", "LBB", "0.8");
            DataRow lb = Db.Row(goods.GetlbByid("C1"));
            Assert.Equal("类别丙", Db.Text(lb, "lbmc"));
            Assert.Equal("LBB", Db.Text(lb, "jm"));
            Assert.Equal("0.8", Db.Text(lb, "lbzk"));

            goods.Deletelb("C1");
            Assert.Empty(goods.GetlbByid("C1").Tables[0].Rows);
            Assert.Single(goods.GetlbByid("C2").Tables[0].Rows);
        }

        [Fact]
        public void GoodsAreAddedUpdatedAndDeleted()
        {
            goods.SpXxAdd("S1", "商品甲", "SPJ", "C9", "3", "2", "10", "1", "0", "0", "瓶");
            goods.SpXxAdd("S2", "商品乙", "SPY", "C9", "3", "2", "10", "1", "0", "0", "瓶");

            goods.SpUpdate("S1", "商品丙", "SPB", "C8", "4", "3", "20", "0.9", "1", "0", "箱");
            DataRow sp = Db.Row(goods.GetSpByid("S1"));
            Assert.Equal("商品丙", Db.Text(sp, "spmc"));
            Assert.Equal("C8", Db.Text(sp, "lbid"));
            Assert.Equal("4", Db.Text(sp, "dj"));
            Assert.Equal(20L, sp["sl"]);
            Assert.Equal("箱", Db.Text(sp, "dw"));
            Assert.Equal("商品丙", Db.Text(Db.Row(goods.GetGoodById("S1")), "spmc"));

            goods.DeleteSpxx("S1");
            Assert.Empty(goods.GetGoodById("S1").Tables[0].Rows);
            Assert.Single(goods.GetGoodById("S2").Tables[0].Rows);
        }

        [Fact]
        public void ExchangeGoodsAreAddedUpdatedAndDeleted()
        {
            goods.SpdhAdd("D1", "兑换杯子", "DHBZ", "100", "5");
            goods.SpdhAdd("D2", "兑换雨伞", "DHYS", "300", "2");

            goods.SpdhUpdate("D1", "兑换水壶", "DHSH", "200", "8");
            DataRow dhsp = Db.Row(goods.GetSpdhByid("D1"));
            Assert.Equal("兑换水壶", Db.Text(dhsp, "spmc"));
            Assert.Equal("200", Db.Text(dhsp, "dhjf"));
            Assert.Equal("8", Db.Text(dhsp, "sl"));

            goods.DeleteSpdh("D1");
            Assert.Empty(goods.GetSpdhByid("D1").Tables[0].Rows);
            Assert.Single(goods.GetSpdhByid("D2").Tables[0].Rows);
        }

        [Fact]
        public void StockGoesUpAndDown()
        {
            goods.SpXxAdd("K1", "库存甲", "KCJ", "C9", "3", "2", "10", "1", "0", "0", "瓶");
            goods.SpXxAdd("K2", "库存乙", "KCY", "C9", "3", "2", "10", "1", "0", "0", "瓶");

            goods.UpdateSpslAdd("K1", "5");
            goods.UpdateSpslSub("K1", "3");
            Assert.Equal(12, goods.GetSpCount("K1"));
            Assert.Equal(10, goods.GetSpCount("K2"));
            Assert.Equal(0, goods.GetSpCount("K0"));
        }

        [Fact]
        public void ConsumptionGoodsLinesAreReadBackWithTheGoodsName()
        {
            goods.SpXxAdd("X1", "明细可乐", "MXKL", "C9", "3", "2", "10", "1", "0", "0", "瓶");
            goods.SpXxAdd("X2", "明细薯片", "MXSP", "C9", "5", "3", "10", "1", "0", "0", "袋");
            goods.XfspAdd("GX1", "GM1", "X1", "3", "2", "6", "5.4", "0.9");
            goods.XfspAdd("GX1", "GM1", "X2", "5", "1", "5", "4.5", "0.9");
            goods.XfspAdd("GX2", "GM1", "X2", "5", "4", "20", "18", "0.9");

            DataSet lines = new Member().GetXfspById("GX1");
            Assert.Equal(new[] { "明细可乐", "明细薯片" }, Db.Col(lines, "spmc"));
            DataRow line = Db.Row(lines, "X1");
            Assert.Equal("2", Db.Text(line, "sl"));
            Assert.Equal("5.4", Db.Text(line, "zhje"));
        }
    }
}
