/*
 * Calls the addCollectComp operation of a SOAP web service. The constructor points the proxy at
 * WebServiceRef.url_MDTool, and the method sends its four arguments as a wrapped literal document
 * request and casts the first returned value to a string.
 */
using System.Web.Services;
using System.Web.Services.Protocols;
using PipeFittings.Tools;

namespace Interop.Office.Core.my3dparts
{
    //配件网 MDTool 网络服务（WebServiceRef.url_MDTool）的客户端代理，按 wsdl.exe 写出的样子，只有用到的方法
    [WebServiceBinding(Name = "MDToolSoap", Namespace = "http://tempuri.org/")]
    internal class MDTool : SoapHttpClientProtocol
    {
        internal MDTool()
        {
            this.Url = WebServiceRef.url_MDTool;
        }

        [SoapDocumentMethod("http://tempuri.org/addCollectComp", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/",
            Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string addCollectComp(int loginID, int compID, string strDesc, int iType)
        {
            // Invoke maps the object array to the method's parameters by position, so the order
            // loginID, compID, strDesc, iType must stay the same as in the signature.
            object[] results = this.Invoke("addCollectComp", new object[] { loginID, compID, strDesc, iType });
            return (string)results[0];
        }
    }
}
