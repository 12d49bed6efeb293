/*
 * Handles data access for goods: the category table lb, the goods table sp, the redeemable goods
 * table dhsp and the table xfsp. Each method prepares SQL text with positional ? placeholders and
 * hands it to SQLHelper, reading through GetDataSet and writing through GetCommand. Every call
 * therefore opens and closes its own connection, and no state is shared between calls. The stock
 * quantity in sp.sl is changed inside the database by UpdateSpslAdd and UpdateSpslSub and read
 * back with GetSpCount, while XfspAdd inserts one row into xfsp.
 */
using System.Text;
using System.Data.OleDb;
using System.Data;

namespace DAL
{
    //sp商品类
    public class Goods
    {
        /// <summary>
        /// 商品类别打印数据集(商品类别列表列表打印)
        /// </summary>
        public DataSet GetGoodsInfo(string type)
        {
            // The sp query left-joins lb on the category id, so each goods row carries its
            // category name lbmc. A goods row whose lbid matches no category still appears, with
            // lbmc null.
            string shangpinleibie = "select *from lb";
            string shangpinxinxi = "select a.*,b.lbmc from sp as a left join lb as b on b.id=a.lbid";
            string dhsp = "select *from dhsp ";

            // An unrecognised type leaves this DataSet empty, with no tables, so callers indexing
            // Tables[0] on it fail.
            DataSet ds = new DataSet();
            switch (type)
            {
                case "lb":
                    ds = SQLHelper.GetDataSet(shangpinleibie, "lb");
                    break;
                case "sp":
                    ds = SQLHelper.GetDataSet(shangpinxinxi, "sp");
                    break;
                case "dhsp":
                    ds = SQLHelper.GetDataSet(dhsp, "dhsp");
                    break;
            }
            return ds;
        }

        //根据类别编号查询商品
        public DataSet Getspbylb(string lbid)
        {
            // Uses an exact match on lbid; a category with no goods gives a table named sp with
            // zero rows.
            string sp = "select * from sp where lbid=?";
            OleDbParameter[] parames = { SQLHelper.CreateParameter("@lbid", lbid) };
            return SQLHelper.GetDataSet(sp, "sp", parames);
        }

        /// <summary>
        /// 添加商品类别列表
        /// </summary>
        public void SpLbAdd(string id, string lbmc, string jm, string zkl)
        {
            // The four columns are bound in the order id, lbmc, jm, lbzk, and the zkl argument
            // feeds the lbzk column.
            string sql = "insert into lb(id,lbmc,jm,lbzk) values(?,?,?,?)";
            OleDbParameter[] parames =
            {
                SQLHelper.CreateParameter("@id", id + " "),
                SQLHelper.CreateParameter("@lbmc", lbmc + " "),
                SQLHelper.CreateParameter("@jm", jm + " "),
                SQLHelper.CreateParameter("@lbzk", zkl)
            };
            SQLHelper.GetCommand(sql, parames);
        }

        //更新商品类别列表
        public void SplbUpdate(string id, string lbmc, string jm, string zkl)
        {
            // The id placeholder is last in the SQL, so @id stays last in the array below; OLE DB
            // ignores the @ names and binds by position.
            string sql = "update lb set lbmc=?,jm=?,lbzk=? where id=?";
            OleDbParameter[] parames =
            {
                SQLHelper.CreateParameter("@lbmc", lbmc + " "),
                SQLHelper.CreateParameter("@jm", jm + " "),
                SQLHelper.CreateParameter("@lbzk", zkl),
                SQLHelper.CreateParameter("@id", id + " ")
            };
            SQLHelper.GetCommand(sql, parames);
        }

        //更新兑换商品列表
        public void SpdhUpdate(string id, string spmc, string jm, string dhjf, string sl)
        {
            // Uses the same layout as SplbUpdate: the set values in column order, then the key.
            string sql = "update dhsp set spmc=?,jm=?,dhjf=?,sl=? where id=?";
            OleDbParameter[] parames =
            {
                SQLHelper.CreateParameter("@spmc", spmc + " "),
                SQLHelper.CreateParameter("@jm", jm + " "),
                SQLHelper.CreateParameter("@dhjf", dhjf + " "),
                SQLHelper.CreateParameter("@sl", sl),
                SQLHelper.CreateParameter("@id", id + " ")
            };
            SQLHelper.GetCommand(sql, parames);
        }
        //更新商品信息
        public void SpUpdate(string id, string spmc, string jm, string lbid, string dj, string jhdj, string sl, string dzl, string cx, string cxsp, string dw)
        {
            // There are eleven placeholders: ten set values in the listed column order, followed
            // by the key. The array must match that order exactly, since binding is positional.
            string sql = "update sp set spmc=?,jm=?,lbid=?,dj=?,jhdj=?,sl=?,dzl=?,cx=?,cxsp=?,dw=? where id=?";
            OleDbParameter[] parames =
            {
                SQLHelper.CreateParameter("@spmc", spmc + " "),
                SQLHelper.CreateParameter("@jm", jm + " "),
                SQLHelper.CreateParameter("@lbid", lbid + " "),
                SQLHelper.CreateParameter("@dj", dj + " "),
                SQLHelper.CreateParameter("@jhdj", jhdj + " "),
                SQLHelper.CreateParameter("@sl", sl + " "),
                SQLHelper.CreateParameter("@dzl", dzl + " "),
                SQLHelper.CreateParameter("@cx", cx + " "),
                SQLHelper.CreateParameter("@cxsp", cxsp + " "),
                SQLHelper.CreateParameter("@dw", dw),
                SQLHelper.CreateParameter("@id", id + " ")
            };
            SQLHelper.GetCommand(sql, parames);
        }

        /// <summary>
        /// 根据ID返回商品类别数据集
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataSet GetlbByid(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select *from lb where id=?");
            OleDbParameter[] parames = { SQLHelper.CreateParameter("@id", id) };
            // The three lookups by id in this file share the table name hyxx, so a caller reading
            // by name needs hyxx whichever table was queried.
            return SQLHelper.GetDataSet(strSql.ToString(), "hyxx", parames);
        }

        /// <summary>
        /// 根据编号返回兑换商品数据集
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataSet GetSpdhByid(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select *from dhsp where id=?");
            OleDbParameter[] parames = { SQLHelper.CreateParameter("@id", id) };
            return SQLHelper.GetDataSet(strSql.ToString(), "hyxx", parames);
        }

        /// <summary>
        /// 根据编号返回商品数据集
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataSet GetSpByid(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select *from sp where id=?");
            OleDbParameter[] parames = { SQLHelper.CreateParameter("@id", id) };
            return SQLHelper.GetDataSet(strSql.ToString(), "hyxx", parames);
        }

        /// <summary>
        /// 商品信息表的添加操作
        /// </summary>
        /// <param name="id"></param>
        /// <param name="spmc"></param>
        /// <param name="lbid"></param>
        /// <param name="dj"></param>
        /// <param name="sl"></param>
        /// <param name="dzl"></param>
        /// <param name="cx"></param>
        /// <param name="cxsp"></param>
        /// <param name="dw"></param>
        public void SpXxAdd(string id, string spmc, string jm, string lbid, string dj, string jhdj, string sl, string dzl, string cx, string cxsp, string dw)
        {
            // The column list mirrors SpUpdate's but puts id first, so both lists must be kept in
            // step when a column is added to sp.
            string sql = "insert into sp(id,spmc,jm,lbid,dj,jhdj,sl,dzl,cx,cxsp,dw) values(?,?,?,?,?,?,?,?,?,?,?)";
            OleDbParameter[] parames =
            {
                SQLHelper.CreateParameter("@id", id + " "),
                SQLHelper.CreateParameter("@spmc", spmc + " "),
                SQLHelper.CreateParameter("@jm", jm + " "),
                SQLHelper.CreateParameter("@lbid", lbid + " "),
                SQLHelper.CreateParameter("@dj", dj + " "),
                SQLHelper.CreateParameter("@jhdj", jhdj + " "),
                SQLHelper.CreateParameter("@sl", sl + " "),
                SQLHelper.CreateParameter("@dzl", dzl + " "),
                SQLHelper.CreateParameter("@cx", cx + " "),
                SQLHelper.CreateParameter("@cxsp", cxsp + " "),
                SQLHelper.CreateParameter("@dw", dw)
            };
            SQLHelper.GetCommand(sql, parames);
        }

        /// <summary>
        /// 兑换商品表的添加操作
        /// </summary>
        /// <param name="id"></param>
        /// <param name="spmc"></param>
        /// <param name="jm"></param>
        /// <param name="dhjf"></param>
        /// <param name="sl"></param>
        public void SpdhAdd(string id, string spmc, string jm, string dhjf, string sl)
        {
            // The values are bound by position, so the array order id, spmc, jm, dhjf, sl must
            // stay aligned with the column list.
            string sql = "insert into dhsp(id,spmc,jm,dhjf,sl) values(?,?,?,?,?)";
            OleDbParameter[] parames =
            {
                SQLHelper.CreateParameter("@id", id + " "),
                SQLHelper.CreateParameter("@spmc", spmc + " "),
                SQLHelper.CreateParameter("@jm", jm + " "),
                SQLHelper.CreateParameter("@dhjf", dhjf + " "),
                SQLHelper.CreateParameter("@sl", sl)
            };
            SQLHelper.GetCommand(sql, parames);
        }

        /// <summary>
        /// 删除商品类别表
        /// </summary>
        /// <param name="id"></param>
        public void Deletelb(string id)
        {
            // Removes only the lb row. Goods in sp that point to this category through lbid are
            // not touched, and the sp listing in GetGoodsInfo then shows them with a null lbmc.
            string sql = "delete from lb where id=?";
            OleDbParameter[] parames = { SQLHelper.CreateParameter("@id", id) };
            SQLHelper.GetCommand(sql, parames);
        }
        /// <summary>
        /// 删除商品信息表
        /// </summary>
        /// <param name="id"></param>
        public void DeleteSpxx(string id)
        {
            string sql = "delete from sp where id=?";
            OleDbParameter[] parames = { SQLHelper.CreateParameter("@id", id) };
            SQLHelper.GetCommand(sql, parames);
        }

        /// <summary>
        /// 删除兑换商品信息表
        /// </summary>
        /// <param name="id"></param>
        public void DeleteSpdh(string id)
        {
            string sql = "delete from dhsp where id=?";
            OleDbParameter[] parames = { SQLHelper.CreateParameter("@id", id) };
            SQLHelper.GetCommand(sql, parames);
        }
        /// <summary>
        /// 消费时使用，返回商品资料表结构
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataSet GetGoodById(string id)
        {
            // Runs the same query as GetSpByid, but the result table is named goods, which is the
            // name GetSpCount also uses.
            string str = "select * from sp  where id=?";
            OleDbParameter[] parames = { SQLHelper.CreateParameter("@id", id) };
            return SQLHelper.GetDataSet(str, "goods", parames);
        }
        /// <summary>
        /// 改变商品的数量
        /// </summary>
        /// <param name="spbh"></param>
        /// <param name="sl"></param>
        public void UpdateSpslAdd(string spbh, string sl)
        {
            StringBuilder strSql = new StringBuilder();
            // The new value is computed from the stored one inside the update statement rather
            // than read first in code. For example, sl=5 on a row holding 10 leaves 15.
            strSql.Append("update sp set sl=sl+?");
            strSql.Append(" where id=?");
            OleDbParameter[] parames =
            {
                SQLHelper.CreateParameter("@sl", sl),
                SQLHelper.CreateParameter("@id", spbh)
            };
            SQLHelper.GetCommand(strSql.ToString(), parames);
        }
        /// <summary>
        /// 消费时改变商品的数量（执行减的操作）
        /// </summary>
        /// <param name="spbh"></param>
        /// <param name="sl"></param>
        public void UpdateSpslSub(string spbh, string sl)
        {
            StringBuilder strSql = new StringBuilder();
            // Mirrors UpdateSpslAdd with subtraction: sl=5 on a row holding 10 leaves 5, and the
            // matching row is chosen by id just the same.
            strSql.Append("update sp set sl=sl-?");
            strSql.Append(" where id=?");
            OleDbParameter[] parames =
            {
                SQLHelper.CreateParameter("@sl", sl),
                SQLHelper.CreateParameter("@id", spbh)
            };
            SQLHelper.GetCommand(strSql.ToString(), parames);
        }
        /// <summary>
        /// 根据商品的编号返回商品的数量，没有该商品时返回0
        /// </summary>
        /// <param name="spbh"></param>
        /// <returns></returns>
        public int GetSpCount(string spbh)
        {
            string strSql = "select * from sp  where id=?";
            OleDbParameter[] parames = { SQLHelper.CreateParameter("@id", spbh) };
            // Fill creates the goods table even when no row matches, so Tables[0] exists and the
            // row count alone decides the result.
            DataSet ds = SQLHelper.GetDataSet(strSql, "goods", parames);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Reads the first matching row's sl through its text form; int.Parse throws
                // FormatException if that text is not a whole number, including the empty text of
                // a null column.
                return int.Parse(ds.Tables[0].Rows[0]["sl"].ToString());
            }
            // A missing row gives 0, the same result as an existing goods row whose stock is zero.
            return 0;
        }
        /// <summary>
        /// 向消费商品表里添加数据
        /// </summary>
        /// <param name="xfid"></param>
        /// <param name="hykh"></param>
        /// <param name="spid"></param>
        /// <param name="dj"></param>
        /// <param name="sl"></param>
        /// <param name="hjje"></param>
        /// <param name="zhje"></param>
        /// <param name="dzl"></param>
        public void XfspAdd(string xfid, string hykh, string spid, string dj, string sl, string hjje, string zhje, string dzl)
        {
            StringBuilder str = new StringBuilder();
            // The eight values are bound by position in the column order. A null argument is
            // stored as an empty string because CreateParameter replaces null.
            str.Append("insert into xfsp(xfid, hykh,spid, dj,sl, hjje,zhje, dzl)values(?,?,?,?,?,?,?,?)");
            OleDbParameter[] parames =
            {
                SQLHelper.CreateParameter("@xfid", xfid),
                SQLHelper.CreateParameter("@hykh", hykh),
                SQLHelper.CreateParameter("@spid", spid),
                SQLHelper.CreateParameter("@dj", dj),
                SQLHelper.CreateParameter("@sl", sl),
                SQLHelper.CreateParameter("@hjje", hjje),
                SQLHelper.CreateParameter("@zhje", zhje),
                SQLHelper.CreateParameter("@dzl", dzl)
            };

            SQLHelper.GetCommand(str.ToString(), parames);
        }

    }
}
