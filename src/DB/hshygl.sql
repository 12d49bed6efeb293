-- 数据文件 hshygl.mdb 的表结构（SQLite）：首次打开时由此建库
-- 文本列按 RTRIM 比较（与 Jet 一样忽略末尾空格）；SQL 里参与计算或比较大小的列为数值列
create table zkk (id text collate rtrim, kmc text collate rtrim, zkl text collate rtrim, sx real, xx real);
create table czk (id text collate rtrim, kmc text collate rtrim, yhzl text collate rtrim, yhl text collate rtrim, ljxf text collate rtrim, zhje text collate rtrim, yhsm text collate rtrim, yhzlid text collate rtrim);
create table lb (id text collate rtrim, lbmc text collate rtrim, jm text collate rtrim, lbzk text collate rtrim);
create table sp (id text collate rtrim, spmc text collate rtrim, jm text collate rtrim, lbid text collate rtrim, dj text collate rtrim, jhdj text collate rtrim, sl integer, dzl text collate rtrim, cx text collate rtrim, cxsp text collate rtrim, dw text collate rtrim);
create table dhsp (id text collate rtrim, spmc text collate rtrim, jm text collate rtrim, dhjf text collate rtrim, sl text collate rtrim);
create table xfsp (xfid text collate rtrim, hykh text collate rtrim, spid text collate rtrim, dj text collate rtrim, sl text collate rtrim, hjje text collate rtrim, zhje text collate rtrim, dzl text collate rtrim);
create table hyxx (hykh text collate rtrim, hyxm text collate rtrim, xmjm text collate rtrim, xb text collate rtrim, csrq text collate rtrim, dwzy text collate rtrim, yddh text collate rtrim, gddh text collate rtrim, dzyj text collate rtrim, zjlx text collate rtrim, zjhm text collate rtrim, lxdz text collate rtrim, qtxx text collate rtrim, kmc text collate rtrim, hyjf real, hyje real, knje real, zxzt integer, klx text collate rtrim, klxmc text collate rtrim, jrrq text collate rtrim);
create table smsmember (id integer primary key, xm text collate rtrim, sjhm text collate rtrim, zjhm text collate rtrim, xb text collate rtrim, sr text collate rtrim, zw text collate rtrim);
create table sms (id integer primary key, messagecontent text collate rtrim, rq text collate rtrim, sjhm text collate rtrim, type text collate rtrim);
create table version (id integer primary key, myknow text collate rtrim);
create table xfxx (id text collate rtrim, hykh text collate rtrim, xfje text collate rtrim, dzhje text collate rtrim, bz text collate rtrim, xfrq text collate rtrim, sdjf text collate rtrim, sdje text collate rtrim, czy text collate rtrim, jsrjf text collate rtrim, fdid text collate rtrim, je text collate rtrim, xj text collate rtrim, czk text collate rtrim, xyk text collate rtrim, djq text collate rtrim);
create table gly (id text collate rtrim, glymc text collate rtrim, mm text collate rtrim, xm text collate rtrim, zw text collate rtrim);
create table qx (glyid text collate rtrim, zjxf text collate rtrim, scxf text collate rtrim, dhsp text collate rtrim, zjhy text collate rtrim, xghy text collate rtrim, schy text collate rtrim, hykxf text collate rtrim, hykgs text collate rtrim, hykqxgs text collate rtrim, hyksz text collate rtrim, spsz text collate rtrim, czysz text collate rtrim);
create table rz (rznr text collate rtrim, sj text collate rtrim);
create table hyjf (hykh text collate rtrim, jfje text collate rtrim, yhje text collate rtrim, jfrq text collate rtrim, czy text collate rtrim, qtbz text collate rtrim, sjjf text collate rtrim, xj text collate rtrim);
create table dhspjl (hykh text collate rtrim, spbh text collate rtrim, sl text collate rtrim, dhjf text collate rtrim, dhrq text collate rtrim);
create table hyczk (hykh text collate rtrim, kid text collate rtrim, kzt text collate rtrim, khrq text collate rtrim, mm text collate rtrim, dqje text collate rtrim, jzrq text collate rtrim, zdsj text collate rtrim);
create table hyzkk (hykh text collate rtrim, kid text collate rtrim, kzt text collate rtrim, khrq text collate rtrim, jf text collate rtrim, ljje real, zdsj text collate rtrim, bz text collate rtrim, jzzt text collate rtrim, jzrq text collate rtrim);
create table jf (id integer, jf text collate rtrim, mr text collate rtrim);
insert into jf (id) values (1);
