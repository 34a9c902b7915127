//门户替身的管理网络服务 asmx/Mgr.asmx：发布模型库时插件调用的方法，在记录上做实际的工作；
//带密码参数的方法核对密码（启动参数中的网络服务密码），不对时返回 -1
using System;
using System.Web.Services;

namespace Portal
{
    [WebService(Namespace = "http://tempuri.org/")]
    public class Mgr : WebService
    {
        [WebMethod]
        public int getCompIDByName(string compName)
        {
            return Records.Value("select CompID from AComp where name=@p0", compName);
        }

        [WebMethod]
        public int getTypeIDByTypeName(string typeName, string pwd)
        {
            if (pwd != Program.strPwd) return -1;
            return Records.Value("select TID from AType where name=@p0", typeName);
        }

        //企业的产品包（企业下的一个目录）：没有就登记；返回 {包ID, 类别ID, 子类别ID}
        [WebMethod]
        public int[] getPkgInfo(int compID, string title, string pwd)
        {
            if (pwd != Program.strPwd) return new int[] { -1, -1, -1 };
            if (Records.Value("select count(*) from AProductPkg where CompID=@p0 and title=@p1", compID, title) == 0)
                Records.Excute("insert into AProductPkg(CompID,title,typeid,typesubid) select @p0,@p1,TID,0 from AComp where CompID=@p0", compID, title);
            string where = " from AProductPkg where CompID=@p0 and title=@p1";
            return new int[] { Records.Value("select id" + where, compID, title),
                Records.Value("select typeid" + where, compID, title), Records.Value("select typesubid" + where, compID, title) };
        }

        //加入或更新一个产品：MXID 已有时更新并返回 MXID+0.1，否则加入并返回新的 MXID；MXID 属于别的企业时返回 0
        [WebMethod]
        public double AddAProductMX(int MXID, int compID, int pkgID, string nodPath, string nodName, string picName, string sldName,
            string htmName, string propList, string picList, int typeID, int typeSubID, string pwd)
        {
            if (pwd != Program.strPwd) return -1;
            object[] vals = { MXID > 0 ? (object)MXID : DBNull.Value, compID, pkgID, nodPath, nodName, picName, sldName, htmName, propList, picList, typeID, typeSubID };
            int iComp = Records.Value("select CompID from AProductMX where id=@p0", MXID);
            if (iComp != 0 && iComp != compID) return 0;
            if (iComp == compID)
            {
                Records.Excute("update AProductMX set pkgid=@p2,NodPath=@p3,NodName=@p4,PicName=@p5,SldName=@p6,HtmName=@p7,GuiGeList=@p8,"
                    + "IMGList=@p9,typeid=@p10,typesubid=@p11 where id=@p0", vals);
                return MXID + 0.1;
            }
            return Records.Value("insert into AProductMX values(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11); select last_insert_rowid()", vals);
        }

        //清空企业的产品，返回清掉的条数
        [WebMethod]
        public int setAProductMXListNull(int compID, string pwd)
        {
            if (pwd != Program.strPwd) return -1;
            return Records.Excute("delete from AProductMX where CompID=@p0", compID);
        }

        //产品更新后刷新企业的目录树：记下时间，返回企业的产品数
        [WebMethod]
        public int refreshCompTree(int compID, string pwd)
        {
            if (pwd != Program.strPwd) return -1;
            Records.Excute("update AComp set TreeTime=@p1 where CompID=@p0", compID, DateTime.Now.ToString("s"));
            return Records.Value("select count(*) from AProductMX where CompID=@p0", compID);
        }

        //企业模型包（md/mdrar/ 下的文件）的名称和大小
        [WebMethod]
        public int createCompMDrar(int compID, string fileName, string fileSize, string pwd)
        {
            if (pwd != Program.strPwd) return -1;
            return Records.Excute("insert or replace into CompMDrar values(@p0,@p1,@p2,@p3)", compID, fileName, fileSize, DateTime.Now.ToString("s"));
        }

        //插件生成一个规格后的在线记录，返回记录的ID
        [WebMethod]
        public int AddGeneratedRecord(int MXID, string mdt, int loginID, string code, string style, string pwd)
        {
            if (pwd != Program.strPwd) return -1;
            return Records.Value("insert into GeneratedRecord(MXID,Mdt,LoginID,Code,Style,AddTime) values(@p0,@p1,@p2,@p3,@p4,@p5); select last_insert_rowid()",
                MXID, mdt, loginID, code, style, DateTime.Now.ToString("s"));
        }
    }
}
