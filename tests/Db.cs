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
            return Assert.Single(ds.Tables[0].Rows.Cast<DataRow>(), r => r["id"].ToString().TrimEnd() == id);
        }

        public static string Text(DataRow row, string column)
        {
            return row[column].ToString().TrimEnd();
        }
    }
}
