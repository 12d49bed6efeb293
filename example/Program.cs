using System;
using System.Data;
using DAL;

namespace Example
{
    //示例：像前台一样调用 DAL，建卡类别、商品和会员，记一笔消费，再读回会员、消费和库存
    class Program
    {
        static void Main()
        {
            Card card = new Card();
            Goods goods = new Goods();
            Member member = new Member();

            //再次运行时先删掉上次的示例数据
            member.XfxxDel("XF0001");
            member.DeleteMember("M0001");
            goods.DeleteSpxx("SP01");
            goods.DeleteSpxx("SP02");
            goods.Deletelb("LB01");
            card.DeleteCardZkk("ZK01");

            card.CardZkkAdd("ZK01", "金卡", "0.9", "0", "1000");
            goods.SpLbAdd("LB01", "饮料", "YL", "1");
            goods.SpXxAdd("SP01", "可乐", "KL", "LB01", "3", "2", "50", "1", "0", "0", "瓶");
            goods.SpXxAdd("SP02", "矿泉水", "KQS", "LB01", "2", "1", "80", "1", "0", "0", "瓶");
            member.AddMember("M0001", "张三", "ZS", "男", "1990-01-01", "", "13800000000", "", "", "身份证", "", "", "",
                "金卡", "0", "0", "100", "0", "1", "折扣卡", "2026-12-13");

            //一笔消费：可乐 2 瓶、矿泉水 3 瓶，合计 12 元，九折后 10.8 元从卡内余额扣除，得 10 积分
            member.XfxxAdd("XF0001", "M0001", "12", "10.8", "", "2026-12-13", 10, "10.8", "admin", "10", "", "10.8", "0", "10.8", "0", "0");
            goods.XfspAdd("XF0001", "M0001", "SP01", "3", "2", "6", "5.4", "0.9");
            goods.UpdateSpslSub("SP01", "2");
            goods.XfspAdd("XF0001", "M0001", "SP02", "2", "3", "6", "5.4", "0.9");
            goods.UpdateSpslSub("SP02", "3");
            member.UpdateHyxx("M0001", "10.8", "10.8", "10", "");

            DataRow hy = member.GetMemberById("M0001").Tables[0].Rows[0];
            Console.WriteLine("会员 {0}{1}：{2}，积分 {3}，累计消费 {4}，卡内余额 {5}",
                hy["hykh"], hy["hyxm"], hy["kmc"], hy["hyjf"], hy["hyje"], hy["knje"]);
            foreach (DataRow xf in member.GetXfxxByKh("M0001").Tables[0].Rows)
            {
                Console.WriteLine("消费 {0}（{1}）：{2} 元，折后 {3} 元", xf["id"], xf["xfrq"], xf["xfje"], xf["dzhje"]);
                foreach (DataRow sp in member.GetXfspById(xf["id"].ToString()).Tables[0].Rows)
                    Console.WriteLine("  {0} {1} x {2} = {3}", sp["spid"], sp["spmc"], sp["sl"], sp["hjje"]);
            }
            Console.WriteLine("库存：可乐 {0}，矿泉水 {1}", goods.GetSpCount("SP01"), goods.GetSpCount("SP02"));
        }
    }
}
