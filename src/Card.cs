/*
 * Reads and writes two card tables, zkk and czk, through SQLHelper. Each method builds fixed SQL
 * text with positional ? placeholders and wraps its arguments with SQLHelper.CreateParameter. It
 * then either runs the statement through GetCommand or returns the rows through GetDataSet. No
 * state is kept between calls, and each call opens and closes its own connection inside SQLHelper.
 */
using System.Text;
using System.Data.OleDb;
using System.Data;

namespace DAL
{
    //卡类
    public class Card
    {
        /// <summary>
        /// 折扣卡打印数据集(卡类别列表打印)
        /// </summary>
        public DataSet GetCardInfo(string type)
        {
            // The three queries split card data three ways: type 1 reads all of zkk, type 2 reads
            // the czk rows whose yhzl equals the literal, and type 3 reads the other czk rows.
            // Under SQL comparison rules, a czk row with a null yhzl matches neither type 2 nor
            // type 3.
            string strSql = "select *from zkk";
            string jck = "select *from czk where yhzl='计次卡'";
            string yhk = "select *from czk where yhzl<>'计次卡'";

            // For a type other than "1", "2" or "3", no case runs and this empty DataSet is
            // returned with no tables at all, so indexing Tables[0] on it throws.
            DataSet ds = new DataSet();
            switch (type)
            {
                case "1":
                    ds = SQLHelper.GetDataSet(strSql, "zkk");
                    break;
                case "2":
                    ds = SQLHelper.GetDataSet(jck, "jck");
                    break;
                case "3":
                    ds = SQLHelper.GetDataSet(yhk, "yhk");
                    break;
            }
            return ds;
        }


        #region  卡类别操作
        /// <summary>
        /// 折扣卡的添加操作
        /// </summary>
        public void CardZkkAdd(string id, string kmc, string zkl, string sx, string xx)
        {
            // OLE DB binds ? placeholders by position, not by the @ names, so the array below must
            // list its values in the same order as the column list.
            string sql = "insert into zkk(id,kmc,zkl,sx,xx) values(?,?,?,?,?)";
            OleDbParameter[] parames =
            {
                SQLHelper.CreateParameter("@id", id + " "),
                SQLHelper.CreateParameter("@kmc", kmc + " "),
                SQLHelper.CreateParameter("@zkl", zkl + " "),
                SQLHelper.CreateParameter("@sx", sx),
                SQLHelper.CreateParameter("@xx", xx)
            };
            SQLHelper.GetCommand(sql, parames);
        }
        //优惠卡的添加操作
        public void CardYhkAdd(string id, string kmc, string yhzl, string yhl, string ljxf, string zhje, string sm, string yhzlid)
        {
            string sql = "insert into czk(id,kmc,yhzl,yhl,ljxf,zhje,yhsm,yhzlid) values(?,?,?,?,?,?,?,?)";
            OleDbParameter[] parames =
            {
                SQLHelper.CreateParameter("@id", id + " "),
                SQLHelper.CreateParameter("@kmc", kmc + " "),
                SQLHelper.CreateParameter("@yhzl", yhzl + " "),
                SQLHelper.CreateParameter("@yhl", yhl),
                SQLHelper.CreateParameter("@ljxf", ljxf + " "),
                SQLHelper.CreateParameter("@zhje", zhje),
                SQLHelper.CreateParameter("@yhsm", sm),
                SQLHelper.CreateParameter("@yhzlid", yhzlid)
            };
            SQLHelper.GetCommand(sql, parames);
        }
        //优惠卡类别更新 
        public void YhkUpdate(string id, string kmc, string yhzl, string yhl, string ljxf, string zhje, string sm, string yhzlid)
        {
            // The key comes last in this SQL, so @id must stay the last element of the array;
            // moving it to the front would bind the id value to kmc.
            string sql = "update czk set kmc=?,yhzl=?,yhl=?,ljxf=?,zhje=?,yhsm=?,yhzlid=?  where id=?";
            OleDbParameter[] parames =
            {
                SQLHelper.CreateParameter("@kmc", kmc + " "),
                SQLHelper.CreateParameter("@yhzl", yhzl + " "),
                SQLHelper.CreateParameter("@yhl", yhl + " "),
                SQLHelper.CreateParameter("@ljxf", ljxf + " "),
                SQLHelper.CreateParameter("@zhje", zhje + " "),
                SQLHelper.CreateParameter("@yhsm", sm + " "),
                SQLHelper.CreateParameter("@yhzlid", yhzlid),
                SQLHelper.CreateParameter("@id", id + " ")
            };
            SQLHelper.GetCommand(sql, parames);
        }
        //折扣卡类别的更新操作
        public void ZkkUpdate(string id, string kmc, string zkl, string sx, string xx)
        {
            // The same positional rule as YhkUpdate applies: the four set values come first, then
            // the id for the where clause.
            string sql = "update zkk set kmc=?,zkl=?,sx=?,xx=? where id=?";
            OleDbParameter[] parames =
            {
                SQLHelper.CreateParameter("@kmc", kmc + " "),
                SQLHelper.CreateParameter("@zkl", zkl + " "),
                SQLHelper.CreateParameter("@sx", sx + " "),
                SQLHelper.CreateParameter("@xx", xx),
                SQLHelper.CreateParameter("@id", id + " ")
            };
            SQLHelper.GetCommand(sql, parames);
        }

        //折扣卡类别的删除操作
        public void DeleteCardZkk(string id)
        {
            string sql = "delete from zkk where id=?";
            // Nothing is returned, and the affected row count from GetCommand is dropped, so
            // deleting an id that has no row passes silently.
            OleDbParameter[] parames = { SQLHelper.CreateParameter("@id", id) };
            SQLHelper.GetCommand(sql, parames);
        }
        //优惠卡的删除操作
        public void DeleteCardYJ(string id)
        {
            string sql = "delete from czk where id=?";
            OleDbParameter[] parames = { SQLHelper.CreateParameter("@id", id) };
            SQLHelper.GetCommand(sql, parames);
        }
        //返回ZKK的DATASET
        public DataSet GetZkk(string name)
        {
            // Matches on the name column kmc rather than on the id, and every matching row lands
            // in a table named zkk.
            string strSql = "select *From zkk where kmc=?";
            OleDbParameter[] parames = { SQLHelper.CreateParameter("@kmc", name) };
            return SQLHelper.GetDataSet(strSql, "zkk", parames);
        }

        //根据编号返回优惠卡资料
        public DataSet GetCardYJ(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select *from czk where id=?");
            OleDbParameter[] parames = { SQLHelper.CreateParameter("@id", id) };
            // The result table is named hyxx, not czk, so callers that read it by name must use
            // hyxx; GetCardZkk below and the Goods lookups by id use the same name.
            return SQLHelper.GetDataSet(strSql.ToString(), "hyxx", parames);
        }

        //根据编号返回折扣卡资料
        public DataSet GetCardZkk(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select *from zkk where id=?");
            OleDbParameter[] parames = { SQLHelper.CreateParameter("@id", id) };
            return SQLHelper.GetDataSet(strSql.ToString(), "hyxx", parames);
        }
        #endregion
    }
}
