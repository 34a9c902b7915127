/*
 * Calls a SOAP web service without a prebuilt proxy: it downloads the service's WSDL, turns it
 * into C# proxy source with ServiceDescriptionImporter, and compiles that source into an in-memory
 * assembly. It then creates the proxy class by reflection and invokes the named method. Nothing is
 * cached, so each call repeats the download and the compilation. The string-array overload runs
 * the same method once per argument and collects the results in order, and when no class name is
 * given, GetClassName takes it from the last segment of the URL.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Web.Services.Description;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Reflection;

using Microsoft.CSharp;

namespace PipeFittings.Tools
{
    class WebServiceRef
    {
        /// <summary>
        /// Service endpoints; when no class name is passed, GetClassName derives "Mgr" and "MDTool"
        /// from them.
        /// </summary>
        internal static string url_Mgr = "http://www.catalog-host.example/asmx/Mgr.asmx";
        internal static string url_MDTool = "http://www.catalog-host.example/asmx/MDTool.asmx";

        #region 根据 WSDL URl 动态调用Web服务
        /// <summary>
        /// 动态调用web服务
        /// </summary>
        /// <param name="url">WSDL服务地址</param>
        /// <param name="methodname">方法名</param>
        /// <param name="args">参数</param>
        /// <returns>返回</returns>
        internal object InvokeWebService(string url, string classname, string methodname, object[] args)
        {
            // Namespace given to the generated proxy; it must match the prefix used in the GetType
            // lookup below.
            string @namespace = "ServiceBase.WebService.DynamicWebLoad";
            if (classname == null || classname == "")
            { classname = GetClassName(url); }
            System.Net.WebClient wc = new WebClient();
            // Appending "?WSDL" fetches the service description, so url must be the bare service
            // address without its own query string.
            Stream stream = wc.OpenRead(url + "?WSDL");
            ServiceDescription sd = ServiceDescription.Read(stream);
            stream.Close();
            wc.Dispose();
            ServiceDescriptionImporter sdi = new ServiceDescriptionImporter();
            sdi.AddServiceDescription(sd, "", "");
            CodeNamespace cn = new CodeNamespace(@namespace);

            //生成客户端代理类代码
            CodeCompileUnit ccu = new CodeCompileUnit();
            ccu.Namespaces.Add(cn);
            sdi.Import(cn, ccu);
            CSharpCodeProvider csc = new CSharpCodeProvider();
            ICodeCompiler icc = csc.CreateCompiler();

            //设定编译参数
            CompilerParameters cplist = new CompilerParameters();
            cplist.GenerateExecutable = false;
            cplist.GenerateInMemory = true;
            cplist.ReferencedAssemblies.Add("System.dll");
            cplist.ReferencedAssemblies.Add("System.Xml.dll");
            cplist.ReferencedAssemblies.Add("System.Web.Services.dll");
            cplist.ReferencedAssemblies.Add("System.Data.dll");
            //编译代理类
            CompilerResults cr = icc.CompileAssemblyFromDom(cplist, ccu);
            // Any compile error aborts the call with one Exception whose message lists every error
            // on its own line.
            if (cr.Errors.HasErrors)
            {
                System.Text.StringBuilder sb = new StringBuilder();
                foreach (CompilerError ce in cr.Errors)
                {
                    sb.Append(ce.ToString());
                    sb.Append(System.Environment.NewLine);
                }
                throw new Exception(sb.ToString());
            }

            //生成代理实例，并调用方法
            System.Reflection.Assembly assembly = cr.CompiledAssembly;
            // The lookup ignores case and throws if the type is missing, so a derived name such as
            // "mgr" still matches a proxy class named "Mgr".
            Type t = assembly.GetType(@namespace + "." + classname, true, true);
            object obj = Activator.CreateInstance(t);
            // GetMethod returns null for an unknown method name, and Invoke then throws; args must
            // match the web method's parameters in number and order.
            System.Reflection.MethodInfo mi = t.GetMethod(methodname);
            return mi.Invoke(obj, args);
        }
        internal object[] InvokeWebService(string url, string classname, string methodname, string[] args)
        {
            string @namespace = "ServiceBase.WebService.DynamicWebLoad";
            if (classname == null || classname == "")
            { classname = GetClassName(url); }
            System.Net.WebClient wc = new WebClient();
            Stream stream = wc.OpenRead(url + "?WSDL");
            ServiceDescription sd = ServiceDescription.Read(stream);
            stream.Close();
            wc.Dispose();
            ServiceDescriptionImporter sdi = new ServiceDescriptionImporter();
            sdi.AddServiceDescription(sd, "", "");
            CodeNamespace cn = new CodeNamespace(@namespace);

            //生成客户端代理类代码
            CodeCompileUnit ccu = new CodeCompileUnit();
            ccu.Namespaces.Add(cn);
            sdi.Import(cn, ccu);
            CSharpCodeProvider csc = new CSharpCodeProvider();
            ICodeCompiler icc = csc.CreateCompiler();

            //设定编译参数
            CompilerParameters cplist = new CompilerParameters();
            cplist.GenerateExecutable = false;
            cplist.GenerateInMemory = true;
            cplist.ReferencedAssemblies.Add("System.dll");
            cplist.ReferencedAssemblies.Add("System.Xml.dll");
            cplist.ReferencedAssemblies.Add("System.Web.Services.dll");
            cplist.ReferencedAssemblies.Add("System.Data.dll");
            //编译代理类
            CompilerResults cr = icc.CompileAssemblyFromDom(cplist, ccu);
            if (cr.Errors.HasErrors)
            {
                System.Text.StringBuilder sb = new StringBuilder();
                foreach (CompilerError ce in cr.Errors)
                {
                    sb.Append(ce.ToString());
                    sb.Append(System.Environment.NewLine);
                }
                throw new Exception(sb.ToString());
            }

            //生成代理实例，并调用方法
            System.Reflection.Assembly assembly = cr.CompiledAssembly;
            Type t = assembly.GetType(@namespace + "." + classname, true, true);
            object obj = Activator.CreateInstance(t);
            System.Reflection.MethodInfo mi = t.GetMethod(methodname);
            // Each string is passed as the only argument of its own call, so args {"a","b"} gives
            // {method("a"), method("b")}. An empty array returns an empty result but still
            // downloads and compiles.
            object[] s = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
            {
                s[i] = mi.Invoke(obj, new object[] { args[i] });
            }
            return s;
        }
        private string GetClassName(string url)
        {
            // Takes the last '/' segment and keeps the text before its first '.', so a URL ending
            // in "/MDTool.asmx" gives "MDTool"; a URL without any '/' uses the whole string.
            string[] parts = url.Split('/');
            string[] pps = parts[parts.Length - 1].Split('.');

            return pps[0];
        }
        #endregion
    }
}
