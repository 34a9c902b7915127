//门户替身的用户网络服务 asmx/MDTool.asmx：登录用户收藏企业
using System.Web.Services;

namespace Portal
{
    [WebService(Namespace = "http://tempuri.org/")]
    public class MDTool : WebService
    {
        [WebMethod]
        public string addCollectComp(int loginID, int compID, string strDesc, int iType)
        {
            if (Records.Value("select count(*) from AComp where CompID=@p0", compID) == 0) return "没有这个企业！";
            if (Records.Excute("insert or ignore into CollectComp values(@p0,@p1,@p2,@p3)", loginID, compID, strDesc, iType) == 0)
                return "您已经收藏过这个企业了！";
            return "收藏成功！";
        }
    }
}
