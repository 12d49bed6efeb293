using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DAL.Tests
{
    //测试共用一个数据文件：运行开始时删掉旧文件，首次打开时按 DB\hshygl.sql 重建
    static class Db
    {
        [ModuleInitializer]
        internal static void Fresh()
        {
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DB", "hshygl.mdb"));
        }

        //数据集第一张表某列的值（去掉末尾空格，排好序）
        public static string[] Col(DataSet ds, string column = "id")
        {
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => r[column].ToString().TrimEnd()).OrderBy(s => s).ToArray();
        }

        public static DataRow Row(DataSet ds)
        {
            return Assert.Single(ds.Tables[0].Rows.Cast<DataRow>());
        }

        public static DataRow Row(DataSet ds, string id)
        {
            return Row(ds, r => Text(r, "id") == id);
        }

        public static DataRow Row(DataSet ds, Predicate<DataRow> match)
        {
            return Assert.Single(ds.Tables[0].Rows.Cast<DataRow>(), match);
        }

        //加一个会员：积分 hyjf，累计消费 0，卡内余额 100
        public static void AddMember(string hykh, string hyxm, string klxmc, string kmc, string csrq, string jrrq, string hyjf = "0")
        {
            new Member().AddMember(hykh, hyxm, "", "男", csrq, "", "13800000000", "", "", "身份证", "", "", "", kmc,
                hyjf, "0", "100", "0", "1", klxmc, jrrq);
        }

        //记一笔消费：折后金额、储值卡支付都等于 xfje
        public static void AddXfxx(string id, string hykh, string xfje, string xfrq, string czy)
        {
            new Member().XfxxAdd(id, hykh, xfje, xfje, "", xfrq, 1, xfje, czy, "1", "", xfje, "0", xfje, "0", "0");
        }

        public static string Text(DataRow row, string column)
        {
            return row[column].ToString().TrimEnd();
        }
    }
}
