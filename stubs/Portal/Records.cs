//门户替身的记录：一个 SQLite 文件（类别、企业、产品包、产品明细、企业模型包、生成记录、收藏）
using System;
using System.IO;
using Mono.Data.Sqlite;

namespace Portal
{
    internal static class Records
    {
        static string strConn = "";

        internal static void Open(string file)
        {
            strConn = "Data Source=" + file;
            Excute(@"create table if not exists AType(TID integer primary key, name text unique);
create table if not exists AComp(CompID integer primary key, name text unique, TID int, TreeTime text);
create table if not exists AProductPkg(id integer primary key, CompID int, title text, typeid int, typesubid int);
create table if not exists AProductMX(id integer primary key, CompID int, pkgid int, NodPath text, NodName text, PicName text,
  SldName text, HtmName text, GuiGeList text, IMGList text, typeid int, typesubid int);
create table if not exists CompMDrar(CompID integer primary key, FileName text, FileSize text, AddTime text);
create table if not exists GeneratedRecord(id integer primary key, MXID int, Mdt text, LoginID int, Code text, Style text, AddTime text);
create table if not exists CollectComp(LoginID int, CompID int, Descr text, iType int, primary key(LoginID, CompID));");
        }

        //模型库目录 NNN类别\NNN企业：登记其中的类别和企业（名称去掉3个字符的前缀）
        internal static void AddLibrary(string md3dparts)
        {
            if (!Directory.Exists(md3dparts)) return;
            foreach (DirectoryInfo dType in new DirectoryInfo(md3dparts).GetDirectories())
            {
                if (dType.Name.Length <= 3) continue;
                string typeName = dType.Name.Substring(3);
                Excute("insert or ignore into AType(name) values(@p0)", typeName);
                foreach (DirectoryInfo dComp in dType.GetDirectories())
                {
                    if (dComp.Name.Length <= 3) continue;
                    Excute("insert or ignore into AComp(name,TID) select @p0,TID from AType where name=@p1", dComp.Name.Substring(3), typeName);
                }
            }
        }

        static SqliteCommand Command(SqliteConnection conn, string sql, object[] ps)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            for (int i = 0; i < ps.Length; i++) cmd.Parameters.AddWithValue("@p" + i, ps[i]);
            return cmd;
        }

        internal static int Excute(string sql, params object[] ps)
        {
            lock (typeof(Records))
            using (SqliteConnection conn = new SqliteConnection(strConn))
            {
                conn.Open();
                return Command(conn, sql, ps).ExecuteNonQuery();
            }
        }

        //第一行第一列的值，没有时为 0
        internal static int Value(string sql, params object[] ps)
        {
            lock (typeof(Records))
            using (SqliteConnection conn = new SqliteConnection(strConn))
            {
                conn.Open();
                object o = Command(conn, sql, ps).ExecuteScalar();
                return o == null || o is DBNull ? 0 : Convert.ToInt32(o);
            }
        }
    }
}
