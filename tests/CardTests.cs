using System.Data;
using Xunit;

namespace DAL.Tests
{
    public class CardTests
    {
        readonly Card card = new Card();

        [Fact]
        public void GetCardInfoListsEachKindOfCardType()
        {
            card.CardZkkAdd("KI1", "打印金卡", "0.9", "0", "999");
            card.CardYhkAdd("KI2", "打印十次卡", "计次卡", "10", "0", "100", "", "1");
            card.CardYhkAdd("KI3", "打印满减卡", "满减卡", "20", "100", "80", "", "2");

            Assert.Contains("KI1", Db.Col(card.GetCardInfo("1")));
            string[] jck = Db.Col(card.GetCardInfo("2"));
            Assert.Contains("KI2", jck);
            Assert.DoesNotContain("KI3", jck);
            string[] yhk = Db.Col(card.GetCardInfo("3"));
            Assert.Contains("KI3", yhk);
            Assert.DoesNotContain("KI2", yhk);
            Assert.Empty(card.GetCardInfo("4").Tables);
        }

        [Fact]
        public void DiscountCardTypeIsAddedFoundUpdatedAndDeleted()
        {
            card.CardZkkAdd("Z1", "折扣金卡", "0.8", "100", "999");
            card.CardZkkAdd("Z2", "折扣银卡", "0.9", "0", "99");
            Assert.Equal(new[] { "Z1" }, Db.Col(card.GetZkk("折扣金卡")));

            card.ZkkUpdate("Z1", "折扣钻卡", "0.7", "1000", "9999");
            DataRow zkk = Db.Row(card.GetCardZkk("Z1"));
            Assert.Equal("折扣钻卡", Db.Text(zkk, "kmc"));
            Assert.Equal("0.7", Db.Text(zkk, "zkl"));
            Assert.Equal(1000.0, zkk["sx"]);
            Assert.Equal(9999.0, zkk["xx"]);

            card.DeleteCardZkk("Z1");
            Assert.Empty(card.GetCardZkk("Z1").Tables[0].Rows);
            Assert.Single(card.GetCardZkk("Z2").Tables[0].Rows);
        }

        [Fact]
        public void OfferCardTypeIsAddedUpdatedAndDeleted()
        {
            card.CardYhkAdd("Y1", "优惠卡甲", "打折卡", "0.9", "500", "0", "说明", "1");
            card.CardYhkAdd("Y2", "优惠卡乙", "打折卡", "0.8", "800", "0", "", "1");

            card.YhkUpdate("Y1", "优惠卡丙", "计次卡", "12", "600", "120", "新说明", "2");
            DataRow yhk = Db.Row(card.GetCardYJ("Y1"));
            Assert.Equal("优惠卡丙", Db.Text(yhk, "kmc"));
            Assert.Equal("计次卡", Db.Text(yhk, "yhzl"));
            Assert.Equal("新说明", Db.Text(yhk, "yhsm"));
            Assert.Equal("2", Db.Text(yhk, "yhzlid"));

            card.DeleteCardYJ("Y1");
            Assert.Empty(card.GetCardYJ("Y1").Tables[0].Rows);
            Assert.Single(card.GetCardYJ("Y2").Tables[0].Rows);
        }
    }
}
