/*
 * Builds one or two SQL statements per method for an OleDb database and passes them to SQLHelper:
 * queries go through GetDataSet and come back as a DataSet whose table carries the given name, and
 * other statements go through GetCommand with no result. The class keeps no state, so each call
 * stands alone and the calls can come in any order. Search methods start from "where 1=1" so that
 * any mix of optional filters can be added as " and ..." clauses. Where "?" placeholders are used,
 * OleDb binds parameters by position, not by name, so the order of the parameter list must match
 * the order of the placeholders. A few methods change two tables or two columns in one call: a
 * consumption insert plus a balance update, a pair of balance updates, or a pair of deletes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Text;
namespace DAL
{
	/// <summary>
	/// 数据访问类:Member
	/// </summary>
	public class Member
	{
		public Member()
		{}
		#region  BasicMethod
        #region sms
        /// <summary>
        /// Searches hyxx using up to four optional filters, and each filter is skipped when its
        /// argument holds the "no filter" value. For example, xm "Li", kh "", klxmc "所有类型" and sr
        /// set to today's date add only the hyxm clause, so there is one parameter, "%Li%".
        /// </summary>
        public DataSet GetSmsMemberBymore(string xm, string kh, string klxmc, string sr)
        {
            StringBuilder strSql = new StringBuilder();
            List<OleDbParameter> parames = new List<OleDbParameter>();
            // The constant "1=1" condition lets every filter below begin with " and " whether or
            // not any filter before it was added.
            strSql.Append("select *from hyxx where 1=1");
            // An empty name means no name filter. Otherwise the value is wrapped in % so that it
            // matches anywhere inside hyxm.
            if (xm != "")
            {
                strSql.Append(" and hyxm like ?");
                parames.Add(SQLHelper.CreateParameter("hyxm", "%" + xm + "%"));
            }
            // Each Append sits next to its matching parameter Add, so the parameter order always
            // follows the placeholder order, whichever filters are present.
            if (kh != "")
            {
                strSql.Append(" and hykh like ?");
                parames.Add(SQLHelper.CreateParameter("hykh", "%" + kh + "%"));
            }
            // Only the literal "所有类型" turns off the card-type filter, and any other text must
            // equal klxmc exactly.
            if (klxmc != "所有类型")
            {
                strSql.Append(" and klxmc=?");
                parames.Add(SQLHelper.CreateParameter("klxmc", klxmc));
            }
            // A birthday equal to today's date, as formatted by ToShortDateString under the
            // current culture, counts as no filter. Any other value is matched as a substring of
            // csrq, so it has to use the same text format as the stored values.
            if (sr != DateTime.Now.ToShortDateString())
            {
                strSql.Append(" and csrq like ?");
                parames.Add(SQLHelper.CreateParameter("csrq", "%" + sr + "%"));
            }
            return SQLHelper.GetDataSet(strSql.ToString(), "hyxx", parames.ToArray());
        }
        /// <summary>
        /// Inserts one smsmember row, with each argument placed inside quotes in the column order
        /// xm, sjhm, zjhm, xb, sr, zw.
        /// </summary>
        public void SmsMemberAdd(string xm, string sjhm, string zjhm, string xb, string sr, string zw)
        {
            StringBuilder str = new StringBuilder();
            str.Append("insert into smsmember(xm,sjhm,zjhm,xb,sr,zw)values('");
            str.Append(xm);
            str.Append("','");
            str.Append(sjhm);
            str.Append("','");
            str.Append(zjhm);
            str.Append("','");
            str.Append(xb);
            str.Append("','");
            str.Append(sr);
            str.Append("','");
            str.Append(zw);
            str.Append("')");
            SQLHelper.GetCommand(str.ToString());
        }
        /// <summary>
        /// Returns every smsmember row in a DataSet table named "smsmember".
        /// </summary>
        public DataSet GetSmsMember()
        {
            string str = "select *  from Smsmember";
            return SQLHelper.GetDataSet(str, "smsmember");
        }
        /// <summary>
        /// Deletes the smsmember row with the given id. The id is appended without quotes, so it
        /// must be numeric text.
        /// </summary>
        public void DelMember(string id)
        {
            StringBuilder str = new StringBuilder();
            str.Append("delete from smsmember where id=");
            str.Append(id);
            SQLHelper.GetCommand(str.ToString());
        }
        /// <summary>
        /// Deletes the sms row with the given id. As in DelMember, the id is appended unquoted and
        /// must be numeric text.
        /// </summary>
        public void DelSms(string id)
        {
            StringBuilder str = new StringBuilder();
            str.Append("delete from sms where id=");
            str.Append(id);
            SQLHelper.GetCommand(str.ToString());
        }
        /// <summary>
        /// The argument order is not the column order: id comes third in the signature but is used
        /// only in the trailing where clause. The SET list writes xm, sjhm, xb, zjhm, sr, zw in
        /// that order, so callers must pass each value to the matching named argument.
        /// </summary>
        public void UpdateSmsMember(string xm, string sjhm, string id, string xb, string zjhm, string sr, string zw)
        {
            StringBuilder str = new StringBuilder();
            str.Append("update smsmember set xm='");
            str.Append(xm);
            str.Append("'");
            str.Append(",");
            str.Append("sjhm='");
            str.Append(sjhm);
            str.Append("'");
            str.Append(",");
            str.Append("xb='");
            str.Append(xb);
            str.Append("'");
            str.Append(",");
            str.Append("zjhm='");
            str.Append(zjhm);
            str.Append("'");
            str.Append(",");
            str.Append("sr='");
            str.Append(sr);
            str.Append("'");
            str.Append(",");
            str.Append("zw='");
            str.Append(zw);
            str.Append("'");
            str.Append(" where id=");
            str.Append(id);
            SQLHelper.GetCommand(str.ToString());
        }
        /// <summary>
        /// Returns the sms rows whose type equals the given text exactly, in a table named "sms".
        /// </summary>
        public DataSet GetSms(string type)
        {
            string str = "select *  from Sms where type='" + type + "'";
            return SQLHelper.GetDataSet(str, "sms");
        }
        /// <summary>
        /// Inserts one sms row, with the content stored in the messagecontent column and every
        /// value quoted as text.
        /// </summary>
        public void SmsAdd(string smscontent, string sjhm, string rq, string type)
        {
            StringBuilder str = new StringBuilder();
            str.Append("insert into sms(messagecontent,sjhm,rq,type)values('");
            str.Append(smscontent);
            str.Append("','");
            str.Append(sjhm);
            str.Append("','");
            str.Append(rq);
            str.Append("','");
            str.Append(type);
            str.Append("')");
            SQLHelper.GetCommand(str.ToString());
        }
        #endregion
        #region version
        /// <summary>
        /// Removes every row from version, since the statement has no where clause.
        /// </summary>
        public void DelVersion()
        {
            StringBuilder stb = new StringBuilder();
            stb.Append("delete from version");
            SQLHelper.GetCommand(stb.ToString());

        }
        /// <summary>
        /// Returns at most one row: the myknow value of the version row with the highest id. The
        /// result is empty when the table has no rows.
        /// </summary>
        public DataSet GetVersion()
        {
            string str = "select top 1 myknow from version order by id desc";
            return SQLHelper.GetDataSet(str, "version");
        }
        /// <summary>
        /// Returns one row with a single unnamed count column holding the number of version rows.
        /// Callers read it by position.
        /// </summary>
        public DataSet GetVersionDay()
        {
            string str = "select count(*)  from version";
            return SQLHelper.GetDataSet(str, "version");
        }
        /// <summary>
        /// Appends a version row with only myknow set. GetVersion then returns this value if the
        /// new row gets the highest id.
        /// </summary>
        public void VersionAdd(string version)
        {
            StringBuilder str = new StringBuilder();
            str.Append("insert into version(myknow)values('");
            str.Append(version);
            str.Append("')");
            SQLHelper.GetCommand(str.ToString());
        }
        #endregion

        #region glyxfquxian
        /// <summary>
        /// Returns the xfxx row with the highest id. The DataTable is named "gly", not "xfxx", so
        /// callers must look it up under that name.
        /// </summary>
        public DataSet GetCurrentFid()
        {
            StringBuilder str = new StringBuilder();
            str.Append("select top 1 * from xfxx order by id desc");
            return SQLHelper.GetDataSet(str.ToString(), "gly");
        }
        /// <summary>
        /// The left join keeps a gly row even when it has no qx row, and the qx columns then come
        /// back null. If one administrator has several qx rows, the result holds one row per qx
        /// row.
        /// </summary>
        public DataSet GetGlyBy(string id)
        {
            StringBuilder str = new StringBuilder();
            str.Append("select *from gly as a left join qx as b on a.id=b.glyid where a.id=?");
            return SQLHelper.GetDataSet(str.ToString(), "gly", new OleDbParameter[] { SQLHelper.CreateParameter("id", id) });
        }
        /// <summary>
        /// Deletes every xfxx row for the card number, with no change to xfsp or to hyxx balances.
        /// </summary>
        public void XfxxDelByHykh(string hykh)
        {
            StringBuilder str = new StringBuilder();
            str.Append("delete from xfxx where hykh=?");
            SQLHelper.GetCommand(str.ToString(), new OleDbParameter[] { SQLHelper.CreateParameter("hykh", hykh) });
        }
        /// <summary>
        /// The id is supplied by the caller rather than generated. The five parameters follow the
        /// column order id, glymc, mm, xm, zw.
        /// </summary>
        public void GlyAdd(string id, string glymc, string mm, string xm, string zw)
        {
            StringBuilder str = new StringBuilder();
            str.Append("insert into gly(id,glymc,mm,xm,zw)values(?,?,?,?,?)");
            SQLHelper.GetCommand(str.ToString(), new OleDbParameter[] { SQLHelper.CreateParameter("id", id),
                SQLHelper.CreateParameter("glymc", glymc), SQLHelper.CreateParameter("mm", mm),
                SQLHelper.CreateParameter("xm", xm), SQLHelper.CreateParameter("zw", zw) });
        }
        /// <summary>
        /// Always updates glymc, mm and xm. glymc is trimmed before saving, while the other values
        /// are stored as passed.
        /// </summary>
        public void GlyUpdate(string id, string glymc, string mm, string xm, string zw)
        {
            StringBuilder str = new StringBuilder();
            List<OleDbParameter> parames = new List<OleDbParameter>();
            str.Append("update gly set glymc=?,mm=?,xm=?");
            parames.Add(SQLHelper.CreateParameter("glymc", glymc.Trim()));
            parames.Add(SQLHelper.CreateParameter("mm", mm));
            parames.Add(SQLHelper.CreateParameter("xm", xm));
            // An empty zw leaves the stored zw unchanged instead of blanking it. The optional
            // clause is added before the where clause so that the id parameter stays last.
            if (zw != "")
            {
                str.Append(",zw=?");
                parames.Add(SQLHelper.CreateParameter("zw", zw));
            }
            str.Append(" where id=?");
            parames.Add(SQLHelper.CreateParameter("id", id));
            SQLHelper.GetCommand(str.ToString(), parames.ToArray());
        }
        /// <summary>
        /// Only glyid is bound as a parameter, to the single "?" that comes first in the values
        /// list. The twelve permission values after it are written into the statement as quoted
        /// text, in the same order as the column list.
        /// </summary>
        public void GlyQxAdd(string glyid, string zjxf, string scxf, string dhsp, string zjhy, string xghy, string schy, string hykxf, string hykgs, string hykqxgs, string hyksz, string spsz, string czysz)
        {
            StringBuilder str = new StringBuilder();
            str.Append("insert into qx(glyid,zjxf,scxf,dhsp,zjhy,xghy,schy,hykxf,hykgs,hykqxgs,hyksz,spsz,czysz) values(?,'");
            str.Append(zjxf);
            str.Append("','");
            str.Append(scxf);
            str.Append("','");
            str.Append(dhsp);
            str.Append("','");
            str.Append(zjhy);
            str.Append("','");
            str.Append(xghy);
            str.Append("','");
            str.Append(schy);
            str.Append("','");
            str.Append(hykxf);
            str.Append("','");
            str.Append(hykgs);
            str.Append("','");
            str.Append(hykqxgs);
            str.Append("','");
            str.Append(hyksz);
            str.Append("','");
            str.Append(spsz);
            str.Append("','");
            str.Append(czysz);
            str.Append("')");
            SQLHelper.GetCommand(str.ToString(), new OleDbParameter[] { SQLHelper.CreateParameter("glyid", glyid) });
        }
        /// <summary>
        /// Rewrites all twelve permission columns on every qx row with this glyid. The only
        /// placeholder is in the trailing where clause, so the single parameter binds to it.
        /// </summary>
        public void GlyQxUpdate(string glyid, string zjxf, string scxf, string dhsp, string zjhy, string xghy, string schy, string hykxf, string hykgs, string hykqxgs, string hyksz, string spsz, string czysz)
        {
            StringBuilder str = new StringBuilder();
            str.Append("update qx set zjxf='");
            str.Append(zjxf);
            str.Append("',scxf='");
            str.Append(scxf);
            str.Append("',dhsp='");
            str.Append(dhsp);
            str.Append("',zjhy='");
            str.Append(zjhy);
            str.Append("',xghy='");
            str.Append(xghy);
            str.Append("',schy='");
            str.Append(schy);
            str.Append("',hykxf='");
            str.Append(hykxf);
            str.Append("',hykgs='");
            str.Append(hykgs);
            str.Append("',hykqxgs='");
            str.Append(hykqxgs);
            str.Append("',hyksz='");
            str.Append(hyksz);
            str.Append("',spsz='");
            str.Append(spsz);
            str.Append("',czysz='");
            str.Append(czysz);
            str.Append("' where glyid=?");
            SQLHelper.GetCommand(str.ToString(), new OleDbParameter[] { SQLHelper.CreateParameter("glyid", glyid) });
        }
        /// <summary>
        /// Removes the administrator and then that administrator's permission rows, using the same
        /// id for gly.id and qx.glyid. The "delete * from" form is the Access/Jet syntax.
        /// </summary>
        public void GlyDel(string id)
        {
            string str = "delete *from gly where id=?";
            SQLHelper.GetCommand(str, new OleDbParameter[] { SQLHelper.CreateParameter("id", id) });
            string str1 = "delete *from qx where glyid=?";
            SQLHelper.GetCommand(str1, new OleDbParameter[] { SQLHelper.CreateParameter("glyid", id) });
        }
        #endregion
        #region rz
        /// <summary>
        /// Deletes the log rows whose sj exactly equals the given text, so the caller must pass sj
        /// in the form RzAdd stored it.
        /// </summary>
        public void RzDel(string sj)
        {
            string str = "delete from rz where sj='" + sj + "'";
            SQLHelper.GetCommand(str);
        }
        /// <summary>
        /// The time bounds are always applied and are inclusive on both ends. The keyword is an
        /// optional substring match on rznr. Parameter order: begintime, endtime, then rznr when
        /// present. The result table is named "xfxx".
        /// </summary>
        public DataSet GetRZ(string key, string begintime, string endtime)
        {
            StringBuilder strSql = new StringBuilder();
            List<OleDbParameter> parames = new List<OleDbParameter>();
            strSql.Append("select *from rz where 1=1");
            strSql.Append(" and sj>=?");
            strSql.Append(" and sj<=?");
            parames.Add(SQLHelper.CreateParameter("begintime", begintime));
            parames.Add(SQLHelper.CreateParameter("endtime", endtime));
            if (key != "")
            {
                strSql.Append(" and rznr like ?");
                parames.Add(SQLHelper.CreateParameter("rznr", "%" + key + "%"));
            }
            return SQLHelper.GetDataSet(strSql.ToString(), "xfxx", parames.ToArray());
        }
        #endregion
        #region
        /// <summary>
        /// Returns consumption detail rows, one per xfsp line of each xfxx record, with product and
        /// member columns joined on. Access needs the nested joins wrapped in parentheses as
        /// written.
        /// </summary>
        public DataSet GetXfmxMore(string spmc, string begintime, string endtime, string lb, string czy, string hykh)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select *From ((xfxx as a left join xfsp as b on a.id=b.xfid) left join sp as c on b.spid=c.id ) left join hyxx as d on d.hykh=a.hykh where 1=1");
            // The date bounds are always applied, compare xfrq inclusively, and are written into
            // the statement as quoted text.
            strSql.Append(" and xfrq>='" + begintime + "'");
            strSql.Append(" and xfrq<='" + endtime + "'");
            if (spmc != "")
            {
                strSql.Append(" and spmc='" + spmc + "'");
            }

            // "所有类型" disables the card-type filter, and "所有营业员" disables the operator filter. Any
            // other value must match exactly.
            if (lb != "所有类型")
            {
                strSql.Append(" and klxmc='" + lb + "'");
            }
            if (czy != "所有营业员")
            {
                strSql.Append(" and czy='" + czy + "'");
            }
            // hykh is qualified with "a." because both xfxx and hyxx are in the join and both have
            // a hykh column.
            if (hykh != "")
            {
                strSql.Append(" and a.hykh='" + hykh + "'");
            }
            return SQLHelper.GetDataSet(strSql.ToString(), "xfxx");
        }
        /// <summary>
        /// Same consumption join as GetXfmxMore, but it joins lb through the product's lbid instead
        /// of hyxx, and it has no card filter.
        /// </summary>
        public DataSet GetSpxfMore(string spmc, string begintime, string endtime, string lb, string czy)
        {
            StringBuilder strSql = new StringBuilder();

            strSql.Append("select *From ((xfxx as a left join xfsp as b on a.id=b.xfid) left join sp as c on b.spid=c.id ) left join lb as d on d.id=c.lbid where 1=1");
            strSql.Append(" and xfrq>='" + begintime + "'");
            strSql.Append(" and xfrq<='" + endtime + "'");
            if (spmc != "")
            {
                strSql.Append(" and spmc='" + spmc + "'");
            }

            // The category filter uses its own "no filter" literal, "所有类别", and matches lbmc
            // exactly.
            if (lb != "所有类别")
            {
                strSql.Append(" and lbmc='" + lb + "'");
            }
            if (czy != "所有营业员")
            {
                strSql.Append(" and czy='" + czy + "'");
            }
            return SQLHelper.GetDataSet(strSql.ToString(), "xfxx");
        }
        /// <summary>
        /// Lists hyjf records joined to the member row within an inclusive jfrq range. The card
        /// filter is optional, and the operator filter is skipped for "所有营业员".
        /// </summary>
        public DataSet GetHyjfMore(string kh, string begintime, string endtime, string czy)
        {
            StringBuilder strSql = new StringBuilder();

            strSql.Append("select *from hyjf as a left join hyxx as b on a.hykh=b.hykh where 1=1");
            strSql.Append(" and jfrq>='" + begintime + "'");
            strSql.Append(" and jfrq<='" + endtime + "'");
            if (kh != "")
            {
                strSql.Append(" and a.hykh='" + kh + "'");
            }
            if (czy != "所有营业员")
            {
                strSql.Append(" and czy='" + czy + "'");
            }
            return SQLHelper.GetDataSet(strSql.ToString(), "xfxx");
        }
        /// <summary>
        /// Filters members by join date jrrq within an inclusive range. Card number, card type and
        /// card name are optional, and each is skipped for the empty string or its own "所有…"
        /// literal.
        /// </summary>
        public DataSet GetHyxxByMore(string kh, string begintime, string endtime, string klxmc, string kmc)
        {
            StringBuilder strSql = new StringBuilder();

            strSql.Append("select *from hyxx where 1=1");
            strSql.Append(" and jrrq>='" + begintime + "'");
            strSql.Append(" and jrrq<='" + endtime + "'");
            if (kh != "")
            {
                strSql.Append(" and hykh='" + kh + "'");
            }
            if (klxmc != "所有类型")
            {
                strSql.Append(" and klxmc='" + klxmc + "'");
            }
            if (kmc != "所有名称")
            {
                strSql.Append(" and kmc='" + kmc + "'");
            }
            return SQLHelper.GetDataSet(strSql.ToString(), "xfxx");
        }
        /// <summary>
        /// Lists dhspjl records with the member row and the dhsp item, linked through spbh =
        /// dhsp.id, within an inclusive dhrq range.
        /// </summary>
        public DataSet GetDhspjlByMore(string kh, string begintime, string endtime)
        {
            StringBuilder strSql = new StringBuilder();

            strSql.Append("select *from (dhspjl as a left join hyxx as b on a.hykh=b.hykh) left join dhsp as c on a.spbh=c.id where 1=1");
            strSql.Append(" and a.dhrq>='" + begintime + "'");
            strSql.Append(" and a.dhrq<='" + endtime + "'");
            if (kh != "")
            {
                strSql.Append(" and a.hykh='" + kh + "'");
            }

            return SQLHelper.GetDataSet(strSql.ToString(), "xfxx");
        }

        /// <summary>
        /// Same range and filter pattern as the other "More" searches, over xfxx joined to hyxx.
        /// Columns are qualified with "a." or "b." because both tables share hykh.
        /// </summary>
        public DataSet GetXfxxByMore(string kh, string klx, string czy, string begintime, string endtime)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select *from xfxx as a left join hyxx as b on a.hykh=b.hykh where 1=1");
            strSql.Append(" and a.xfrq>='" + begintime + "'");
            strSql.Append(" and a.xfrq<='" + endtime + "'");
            if (kh != "")
            {
                strSql.Append(" and a.hykh='" + kh + "'");
            }
            if (czy != "所有营业员")
            {
                strSql.Append(" and a.czy='" + czy + "'");
            }
            if (klx != "所有类型")
            {
                strSql.Append(" and b.klxmc='" + klx + "'");
            }
            return SQLHelper.GetDataSet(strSql.ToString(), "xfxx");
        }
        /// <summary>
        /// Subtracts jf from the member's hyjf. For example, hyjf 500 with jf "120" gives 380, and
        /// a negative jf adds points. The parameter order is jf, then hykh, matching the two
        /// placeholders.
        /// </summary>
        public void UpdateHyjf(string hykh, string jf)
        {
            string str = "update hyxx set hyjf=hyjf-? where hykh=?";
            SQLHelper.GetCommand(str, new OleDbParameter[] { SQLHelper.CreateParameter("jf", jf), SQLHelper.CreateParameter("hykh", hykh) });
        }
        /// <summary>
        /// Only records the dhspjl row. Deducting the points is a separate call to UpdateHyjf.
        /// </summary>
        public void DhjlAdd(string hykh, string spbh, string sl, string dhjf, string dhrq)
        {
            StringBuilder str = new StringBuilder();
            str.Append("insert into dhspjl(hykh,spbh,sl,dhjf,dhrq)values('");
            str.Append(hykh);
            str.Append("','");
            str.Append(spbh);
            str.Append("','");
            str.Append(sl);
            str.Append("','");
            str.Append(dhjf);
            str.Append("','");
            str.Append(dhrq);
            str.Append("')");
            SQLHelper.GetCommand(str.ToString());
        }
        /// <summary>
        /// The comma join is an inner join, so a dhspjl row whose spbh has no matching dhsp id is
        /// left out of the result.
        /// </summary>
        public DataSet GetDhjl(string hykh)
        {
            return SQLHelper.GetDataSet("select * from dhspjl as a,dhsp as b where hykh=? and a.spbh=b.id", "dhsp", new OleDbParameter[] { SQLHelper.CreateParameter("hykh", hykh) });
        }
        /// <summary>
        /// Reads hyczk rows for one card, into a DataTable named "hyczk".
        /// </summary>
        public DataSet GetHyZzk(string hykh)
        {
            return SQLHelper.GetDataSet("select * from hyczk where hykh=?", "hyczk", new OleDbParameter[] { SQLHelper.CreateParameter("hykh", hykh) });
        }
        public DataSet GetGly()
        {
            return SQLHelper.GetDataSet("select *from gly", "gly");
        }
        #region member方法
        public DataSet GetMember()
        {
            return SQLHelper.GetDataSet("select *from hyxx", "hyxx");
        }
        /// <summary>
        /// Runs the same hyczk query as GetHyZzk, but names the DataTable "hyxx".
        /// </summary>
        public DataSet GetCardLx(string hykh)
        {
            return SQLHelper.GetDataSet("select *from hyczk where hykh=?", "hyxx", new OleDbParameter[] { SQLHelper.CreateParameter("hykh", hykh) });
        }
        /// <summary>
        /// Inserts a full hyxx row. The yhdh argument is written to the yddh column. hyjf, hyje,
        /// knje, zxzt and klx are placed without quotes, so they must be numeric text, and the
        /// other values are quoted.
        /// </summary>
        public void AddMember(string hykh, string hyxm, string xmjm, string xb, string csrq, string dwzy, string yhdh,
            string gddh, string dzyj, string zjlx, string zjhm, string lxdz, string qtxx, string kmc,
            string hyjf, string hyje, string knje, string zxzt, string klx, string klxmc, string jrrq)
        {
            string strSql = "insert into hyxx(hykh,hyxm,xmjm,xb,csrq,dwzy,yddh,gddh,dzyj,zjlx,zjhm,lxdz,qtxx,kmc,hyjf,hyje, knje,zxzt,klx,klxmc,jrrq) values('";
            strSql += hykh + " ','";
            strSql += hyxm + " ','";
            strSql += xmjm + " ','";
            strSql += xb + " ','";
            strSql += csrq + " ','";
            strSql += dwzy + " ' ,'";
            strSql += yhdh + " ','";
            strSql += gddh + " ','";
            strSql += dzyj + " ','";
            strSql += zjlx + "' ,'";
            strSql += zjhm + "' ,'";
            strSql += lxdz + "' ,'";
            strSql += qtxx + " ','";
            strSql += kmc + " ',";
            strSql += hyjf + " ,";
            strSql += hyje + " ,";
            strSql += knje + " ,";
            strSql += zxzt + " ,";
            strSql += klx + " ,'";
            strSql += klxmc + " ','";
            strSql += jrrq + "'  )";
            SQLHelper.GetCommand(strSql);

        }
        /// <summary>
        /// Removes every hyzkk row for the card number.
        /// </summary>
        public void HyzkkDelete(string hykh)
        {
            string str = "delete from hyzkk where hykh=?";
            SQLHelper.GetCommand(str, new OleDbParameter[] { SQLHelper.CreateParameter("hykh", hykh) });
        }
        /// <summary>
        /// Inserts one hyzkk row. jf is written unquoted and must be numeric text, and every other
        /// value is quoted.
        /// </summary>
        public void HyzkkAdd(string hykh, string kid, string kzt, string khrq, string jf, string ljje, string zdsj,
            string bz, string jzzt, string jzrq)
        {
            string str = "insert into hyzkk(hykh, kid, kzt,  khrq, jf, ljje, zdsj, bz, jzzt,  jzrq) values('";
            str += hykh + " ','";
            str += kid + " ','";
            str += kzt + " ','";
            str += khrq + " ',";
            str += jf + " ,'";
            str += ljje + " ' ,'";
            str += zdsj + " ','";
            str += bz + "' ,'";
            str += jzzt + "' ,'";
            str += jzrq + " ' )";
            SQLHelper.GetCommand(str);
        }
        /// <summary>
        /// Removes every hyczk row for the card number.
        /// </summary>
        public void HyCzkDelete(string hykh)
        {
            string str = "delete from hyczk where hykh=?";
            SQLHelper.GetCommand(str, new OleDbParameter[] { SQLHelper.CreateParameter("hykh", hykh) });
        }
        /// <summary>
        /// Inserts one hyczk row, with all eight values quoted as text.
        /// </summary>
        public void HyCzkAdd(string hykh, string kid, string kzt, string khrq, string mm, string dqje, string jzrq, string zdsj)
        {
            string str = "insert into hyczk(hykh, kid, kzt,  khrq, mm,dqje, jzrq,zdsj) values('";
            str += hykh + " ','";
            str += kid + " ','";
            str += kzt + " ','";
            str += khrq + " ','";
            str += mm + " ' ,'";
            str += dqje + " ' ,'";
            str += jzrq + " ','";
            str += zdsj + " ' )";
            SQLHelper.GetCommand(str);
        }
        /// <summary>
        /// Rewrites the member's profile and totals, matched by hykh. yhdh goes to yddh, and hyjf
        /// is unquoted, so it must be numeric text. zxzt, klx, klxmc and jrrq are not touched.
        /// </summary>
        public void UpdateMember(string hykh, string hyxm, string xmjm, string xb, string csrq, string dwzy, string yhdh,
            string gddh, string dzyj, string zjlx, string zjhm, string lxdz, string qtxx, string kmc,
            string hyjf, string hyje, string knje)
        {
            string str = "update hyxx set hyxm='";
            str += hyxm + " ',xmjm='";
            str += xmjm + " ',xb='";
            str += xb + " ',csrq='";
            str += csrq + " ',dwzy='";
            str += dwzy + " ' ,yddh='";
            str += yhdh + " ',gddh='";
            str += gddh + " ',dzyj='";
            str += dzyj + " ',zjlx='";
            str += zjlx + "' ,zjhm='";
            str += zjhm + "' ,lxdz='";
            str += lxdz + "' ,qtxx='";
            str += qtxx + " ',kmc='";
            str += kmc + " ',hyjf=";
            str += hyjf + " ,hyje='";
            str += hyje + " ',knje='";
            str += knje + "' where hykh='";
            str += hykh + " '";
            SQLHelper.GetCommand(str);
        }
        /// <summary>
        /// Updates jf and mr on the jf row with the given integer id. The id is appended through
        /// string concatenation of an int.
        /// </summary>
        public void UPdateJfsz(int id, string jf, string mr)
        {
            string str = "update jf set jf='";
            str += jf + " ',mr='";
            str += mr + "' where id=";
            str += id;
            SQLHelper.GetCommand(str);
        }
        /// <summary>
        /// Returns every jf settings row in a DataTable named "jfsz".
        /// </summary>
        public DataSet GetJfsz()
        {
            StringBuilder str = new StringBuilder();
            str.Append("select *from jf ");
            return SQLHelper.GetDataSet(str.ToString(), "jfsz");
        }

        /// <summary>
        /// The id argument is matched against hykh, not an id column. Only the hyxx row is removed.
        /// </summary>
        public void DeleteMember(string id)
        {
            string str = "delete from hyxx where hykh=?";
            SQLHelper.GetCommand(str, new OleDbParameter[] { SQLHelper.CreateParameter("hykh", id) });
        }
        /// <summary>
        /// Returns the member row plus num, the count of that card's xfxx records; num is null when
        /// the card has none. An empty card number returns null instead of a DataSet, so callers
        /// must check for null.
        /// </summary>
        public DataSet GetMemberByNoName(string num)
        {
            StringBuilder str = new StringBuilder();
            str.Append("select *from hyxx  as a left join");
            str.Append("(select hykh,count(*) as num from xfxx group by hykh)");
            str.Append("as b on a.hykh=b.hykh");
            if (num != "")
            {
                str.Append(" where a.hykh=?");
                return SQLHelper.GetDataSet(str.ToString(), "hyxx", new OleDbParameter[] { SQLHelper.CreateParameter("hykh", num) });
            }
            else
            {
                return null;
            }

        }
        /// <summary>
        /// Despite its name, this looks members up by hykh, not by an id column.
        /// </summary>
        public DataSet GetMemberById(string id)
        {
            StringBuilder str = new StringBuilder();
            str.Append("select *from hyxx  where hykh=?");

            return SQLHelper.GetDataSet(str.ToString(), "hyxx", new OleDbParameter[] { SQLHelper.CreateParameter("hykh", id) });

        }
        public DataSet GetXfxxByKh(string kh)
        {
            return SQLHelper.GetDataSet("select *from xfxx where hykh=?", "xfxx", new OleDbParameter[] { SQLHelper.CreateParameter("hykh", kh) });
        }
        /// <summary>
        /// Returns the xfsp lines of one xfxx record, joined to sp for product details. The xfid is
        /// compared as quoted text.
        /// </summary>
        public DataSet GetXfspById(string id)
        {
            return SQLHelper.GetDataSet("select *From xfsp as a left join sp as b on a.spid=b.id where xfid='" + id + "'", "xfsp");
        }
        /// <summary>
        /// Inserts the consumption record and then moves the same amount from knje to hyje. For
        /// example, knje 300, hyje 1000 and xfje "50" end as knje 250 and hyje 1050. The second
        /// statement's parameters follow the order knje, hyje, hykh.
        /// </summary>
        public void XfxxJckAdd(string id, string kh, string xfje, string bz, string xfrq)
        {
            StringBuilder str = new StringBuilder();
            str.Append("insert into xfxx(id,hykh,xfje,bz,xfrq)values(?,?,?,?,?)");
            SQLHelper.GetCommand(str.ToString(), new OleDbParameter[] { SQLHelper.CreateParameter("id", id),
                SQLHelper.CreateParameter("hykh", kh), SQLHelper.CreateParameter("xfje", xfje),
                SQLHelper.CreateParameter("bz", bz), SQLHelper.CreateParameter("xfrq", xfrq) });
            StringBuilder str1 = new StringBuilder();
            str1.Append("update hyxx set knje=knje-? ,hyje=hyje+? where hykh=?");
            SQLHelper.GetCommand(str1.ToString(), new OleDbParameter[] { SQLHelper.CreateParameter("knje", xfje),
                SQLHelper.CreateParameter("hyje", xfje), SQLHelper.CreateParameter("hykh", kh) });
        }
        /// <summary>
        /// Inserts one hyjf record with all eight values quoted. GetHyjfMore reads these rows back
        /// by jfrq.
        /// </summary>
        public void YhkczjlAdd(string hykh, string jfje, string yhje, string jfrq, string czy, string qtbz, string sjjf, string xj)
        {
            StringBuilder str = new StringBuilder();
            str.Append("insert into hyjf (hykh, jfje,yhje,  jfrq,  czy,  qtbz, sjjf, xj)values('");
            str.Append(hykh);
            str.Append("','");
            str.Append(jfje);
            str.Append("','");
            str.Append(yhje);
            str.Append("','");
            str.Append(jfrq);
            str.Append("','");
            str.Append(czy);
            str.Append("','");
            str.Append(qtbz);
            str.Append("','");
            str.Append(sjjf);
            str.Append("','");
            str.Append(xj);
            str.Append("')");
            SQLHelper.GetCommand(str.ToString());
        }
        /// <summary>
        /// Inserts a full xfxx row for the caller-supplied id. sdjf is an int written without
        /// quotes, and the other fifteen values are quoted text.
        /// </summary>
        public void XfxxAdd(string id, string kh, string xfje, string dzhje, string bz, string xfrq, int sdjf,
            string sdje, string czy, string jsrjf, string fdid, string je, string xj, string czk, string xyk, string djq)
        {
            StringBuilder str = new StringBuilder();
            str.Append("insert into xfxx(id, hykh,xfje, dzhje,bz, xfrq, sdjf, sdje,czy, jsrjf,fdid,  je, xj, czk,  xyk, djq)values('");
            str.Append(id);
            str.Append("','");
            str.Append(kh);
            str.Append("','");
            str.Append(xfje);
            str.Append("','");
            str.Append(dzhje);
            str.Append("','");
            str.Append(bz);
            str.Append("','");
            str.Append(xfrq);
            str.Append("',");
            str.Append(sdjf);
            str.Append(",'");
            str.Append(sdje);
            str.Append("','");
            str.Append(czy);
            str.Append("','");
            str.Append(jsrjf);
            str.Append("','");
            str.Append(fdid);
            str.Append("','");
            str.Append(je);
            str.Append("','");
            str.Append(xj);
            str.Append("','");
            str.Append(czk);
            str.Append("','");
            str.Append(xyk);
            str.Append("','");
            str.Append(djq);
            str.Append("')");
            SQLHelper.GetCommand(str.ToString());
        }
        /// <summary>
        /// Adds xfje to hyje and jf to hyjf and sets kmc on the member, then adds the same xfje to
        /// hyzkk.ljje and sets kid. For example, hyje 1000, hyjf 200, xfje "80" and jf "8" give
        /// hyje 1080, hyjf 208, and ljje rises by 80.
        /// </summary>
        public void ZkkxfUpdate(string hykh, string xfje, string jf, string kid, string kmc)
        {
            StringBuilder str = new StringBuilder();
            str.Append("update hyxx set hyje=hyje+?,hyjf=hyjf+?,kmc=? where hykh=?");
            SQLHelper.GetCommand(str.ToString(), new OleDbParameter[] { SQLHelper.CreateParameter("hyje", xfje),
                SQLHelper.CreateParameter("hyjf", jf), SQLHelper.CreateParameter("kmc", kmc), SQLHelper.CreateParameter("hykh", hykh) });
            StringBuilder str1 = new StringBuilder();
            str1.Append("update hyzkk set ljje=ljje+?,kid=? where hykh=?");
            SQLHelper.GetCommand(str1.ToString(), new OleDbParameter[] { SQLHelper.CreateParameter("ljje", xfje),
                SQLHelper.CreateParameter("kid", kid), SQLHelper.CreateParameter("hykh", hykh) });
        }
        /// <summary>
        /// Binds the same jf value to both placeholders, so it returns the zkk rows whose sx is at
        /// or below jf and whose xx is at or above it. For example, jf 800 matches a row with sx
        /// 500 and xx 999. The result can have no rows, or several if the ranges overlap.
        /// </summary>
        public DataSet GetDj(string jf)
        {
            StringBuilder str = new StringBuilder();
            str.Append("select * from zkk where sx<=? and xx>=?");
            return SQLHelper.GetDataSet(str.ToString(), "dj", new OleDbParameter[] { SQLHelper.CreateParameter("sx", jf), SQLHelper.CreateParameter("xx", jf) });
        }
        /// <summary>
        /// Adds hyje to hyje, subtracts knje from knje and adds jf to hyjf. kmc is set only when it
        /// is non-empty, and its clause comes before the where clause so that hykh stays the last
        /// parameter. For example, with hyje "50", knje "50" and jf "5", a member at 1000/300/200
        /// ends at 1050/250/205.
        /// </summary>
        public void UpdateHyxx(string hykh, string hyje, string knje, string jf, string kmc)
        {
            StringBuilder str = new StringBuilder();
            List<OleDbParameter> parames = new List<OleDbParameter>();
            str.Append("update hyxx set hyje=hyje+?,knje=knje-?,hyjf=hyjf+?");
            parames.Add(SQLHelper.CreateParameter("hyje", hyje));
            parames.Add(SQLHelper.CreateParameter("knje", knje));
            parames.Add(SQLHelper.CreateParameter("hyjf", jf));
            if (kmc != "")
            {
                str.Append(",kmc=?");
                parames.Add(SQLHelper.CreateParameter("kmc", kmc));
            }
            str.Append(" where hykh=?");
            parames.Add(SQLHelper.CreateParameter("hykh", hykh));
            SQLHelper.GetCommand(str.ToString(), parames.ToArray());
        }



        #endregion
        /// <summary>
        /// With no column list, the values fill rz's columns in table order: the log text first,
        /// then the current time from DateTime.Now.ToString(), formatted under the current culture.
        /// RzDel needs this exact text, and GetRZ compares sj against its bounds.
        /// </summary>
        public void RzAdd(string rznr)
        {
            StringBuilder str = new StringBuilder();
            str.Append("insert into rz values('");
            str.Append(rznr);
            str.Append("','");
            str.Append(DateTime.Now.ToString());
            str.Append("')");
            SQLHelper.GetCommand(str.ToString());
        }


        #endregion
        /// <summary>
        /// Deletes the xfxx record and then its xfsp lines. The same id is quoted both as xfxx.id
        /// and as xfsp.xfid. Member balances are not adjusted.
        /// </summary>
        public void XfxxDel(string id)
        {
            string str = "delete *from xfxx where id='" + id + "'";
            SQLHelper.GetCommand(str);
            string str1 = "delete *from xfsp where xfid='" + id + "'";
            SQLHelper.GetCommand(str1);
        }
        /// <summary>
        /// Adds je to the member's knje, and a negative je subtracts it. For example, knje 250 with
        /// je "100" gives 350.
        /// </summary>
        public void MemberUpdateJe(string hykh, string je)
        {
            StringBuilder str = new StringBuilder();
            str.Append("update hyxx set knje=knje+? where hykh=?");
            SQLHelper.GetCommand(str.ToString(), new OleDbParameter[] { SQLHelper.CreateParameter("knje", je), SQLHelper.CreateParameter("hykh", hykh) });
        }
        /// <summary>
        /// Sets zxzt to the integer zt, written directly into the statement. Only hykh is bound as
        /// a parameter.
        /// </summary>
        public void MemberCardGs(string hykh, int zt)
        {
            StringBuilder str = new StringBuilder();
            str.Append("update hyxx set zxzt=");
            str.Append(zt);
            str.Append(" where hykh=?");
            SQLHelper.GetCommand(str.ToString(), new OleDbParameter[] { SQLHelper.CreateParameter("hykh", hykh) });
        }
		#endregion  

    }
}
