// Plain stand-in for SolidWorks and its interop assemblies (not the real API), for running the
// add-in on Linux/Mono. This file: the application object (`new SldWorks()`), the log, and small
// helpers. Documents are text files (see Document.cs for their form).
//
// Log: every call that changes a model (and every open, new, activate, save and close) writes one
// line, to Console.Out and appended to a log file: the path in the environment variable
// SW_STUB_LOG if set, else "sw-stub.log" in the current directory. A line reads
//     [sw-stub] <who>: <Call>(<arguments>)[ -> <result>]
// where <who> is "SldWorks" for the application or the title of the document, strings are quoted,
// numbers are written with '.' as decimal point; e.g.
//     [sw-stub] SldWorks: OpenDoc("C:\lib\a.sldprt", 1) -> a.sldprt
//     [sw-stub] a.sldprt: SetSystemValue2("D1@草图1", 0.025, 1) -> D1@草图1=25

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using SolidWorks.Interop.swconst;

namespace SolidWorks.Interop.sldworks
{
    /// <summary>The application. Keeps the open documents; the last opened or activated one is ActiveDoc.</summary>
    public class SldWorks : ISldWorks
    {
        private readonly List<Document> docs = new List<Document>();
        private Document active;
        private readonly MathUtilityObject mathUtility = new MathUtilityObject();
        private readonly Dictionary<int, int> newDocCount = new Dictionary<int, int>();

        /// <summary>The active document (a ModelDoc2), or null when none is open.</summary>
        public object ActiveDoc
        {
            get { return active; }
        }

        /// <summary>Opens a document file (or returns it if already open) and makes it active; null if the
        /// file is missing or Type (swDocumentTypes_e) does not fit its extension.</summary>
        public object OpenDoc(string FileName, int Type)
        {
            string call = "OpenDoc(" + StubLog.Args(FileName, Type) + ")";
            Document open = Find(FileName);
            if (open != null)
            {
                active = open;
                StubLog.Write("SldWorks", call + " -> " + open.Title + " (already open)");
                return open;
            }
            int kind = Document.KindOfFile(FileName, Type);
            if (kind != Type)
            {
                StubLog.Write("SldWorks", call + " -> null (the file is a " + ((swDocumentTypes_e)kind) + ")");
                return null;
            }
            if (!File.Exists(StubPath.Local(FileName)))
            {
                StubLog.Write("SldWorks", call + " -> null (no such file)");
                return null;
            }
            Document doc = TryLoad(FileName, kind, false, call);
            if (doc == null) return null;
            doc.PathName = FileName;
            doc.Title = Path.GetFileName(StubPath.Local(FileName));
            Register(doc);
            StubLog.Write("SldWorks", call + " -> " + doc.Title);
            return doc;
        }

        /// <summary>New unsaved document from a template file: its content is copied; the title is
        /// 零件N / 装配体N / 工程图N as SolidWorks (Chinese) names new documents.</summary>
        public object NewDocument(string TemplateName, int PaperSize, double Width, double Height)
        {
            string call = "NewDocument(" + StubLog.Args(TemplateName, PaperSize, Width, Height) + ")";
            if (string.IsNullOrEmpty(TemplateName) || !File.Exists(StubPath.Local(TemplateName)))
            {
                StubLog.Write("SldWorks", call + " -> null (no such template)");
                return null;
            }
            int kind = Document.KindOfFile(TemplateName, (int)swDocumentTypes_e.swDocPART);
            Document doc = TryLoad(TemplateName, kind, false, call);
            if (doc == null) return null;
            doc.PathName = "";
            doc.Title = NewTitle(kind);
            Register(doc);
            StubLog.Write("SldWorks", call + " -> " + doc.Title);
            return doc;
        }

        /// <summary>Imports a foreign file (e.g. Parasolid .x_b) as a new unsaved document: only the lines of
        /// this stand-in's document form are taken from it; with comp: lines it is an assembly, else a part.</summary>
        public object LoadFile2(string FileName, string ArgString)
        {
            string call = "LoadFile2(" + StubLog.Args(FileName, ArgString) + ")";
            if (string.IsNullOrEmpty(FileName) || !File.Exists(StubPath.Local(FileName)))
            {
                StubLog.Write("SldWorks", call + " -> null (no such file)");
                return null;
            }
            Document doc = TryLoad(FileName, 0, true, call);
            if (doc == null) return null;
            doc.PathName = "";
            doc.Title = Path.GetFileNameWithoutExtension(StubPath.Local(FileName));
            Register(doc);
            StubLog.Write("SldWorks", call + " -> " + doc.Title);
            return doc;
        }

        /// <summary>Makes the open document with this title (or path or file name) active; returns it or null.</summary>
        public object ActivateDoc(string Name)
        {
            Document doc = Find(Name);
            if (doc != null) active = doc;
            StubLog.Write("SldWorks", "ActivateDoc(" + StubLog.Args(Name) + ")" + (doc == null ? " -> null (not open)" : ""));
            return doc;
        }

        /// <summary>Closes the open document with this title (or path) without saving it.</summary>
        public void CloseDoc(string Name)
        {
            Document doc = Find(Name);
            StubLog.Write("SldWorks", "CloseDoc(" + StubLog.Args(Name) + ")" + (doc == null ? " -> not open" : ""));
            if (doc == null) return;
            docs.Remove(doc);
            if (active == doc) active = docs.Count > 0 ? docs[docs.Count - 1] : null;
        }

        public object GetMathUtility()
        {
            return mathUtility;
        }

        /// <summary>"17.0.0" (SolidWorks 2009), or the value of the environment variable SW_STUB_REVISION.</summary>
        public string RevisionNumber()
        {
            string rev = Environment.GetEnvironmentVariable("SW_STUB_REVISION");
            return string.IsNullOrEmpty(rev) ? "17.0.0" : rev;
        }

        /// <summary>"chinese-simplified" (a Chinese SolidWorks), or the value of the environment variable SW_STUB_LANGUAGE.</summary>
        public string GetCurrentLanguage()
        {
            string lang = Environment.GetEnvironmentVariable("SW_STUB_LANGUAGE");
            return string.IsNullOrEmpty(lang) ? "chinese-simplified" : lang;
        }

        /// <summary>The stand-in has no VBA engine: the macro is not run (logged) and false is returned.</summary>
        public bool RunMacro(string FilePathName, string ModuleName, string ProcedureName)
        {
            StubLog.Write("SldWorks", "RunMacro(" + StubLog.Args(FilePathName, ModuleName, ProcedureName) + ") -> false (no macro engine in the stand-in)");
            return false;
        }

        // ---- used by the documents ----

        internal Document FindOpenByPath(string path)
        {
            string key = StubPath.Key(path);
            foreach (Document d in docs)
                if (d.PathName.Length > 0 && StubPath.Key(d.PathName) == key) return d;
            return null;
        }

        private Document Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            Document d = FindOpenByPath(name);
            if (d != null) return d;
            for (int i = docs.Count - 1; i >= 0; i--)
                if (string.Equals(docs[i].Title, name, StringComparison.OrdinalIgnoreCase)) return docs[i];
            string file = Path.GetFileName(StubPath.Local(name));
            for (int i = docs.Count - 1; i >= 0; i--)
                if (docs[i].PathName.Length > 0 &&
                    string.Equals(Path.GetFileName(StubPath.Local(docs[i].PathName)), file, StringComparison.OrdinalIgnoreCase))
                    return docs[i];
            return null;
        }

        private Document TryLoad(string file, int kind, bool knownLinesOnly, string call)
        {
            try
            {
                return Document.Load(this, file, kind, knownLinesOnly);
            }
            catch (Exception ex)
            {
                StubLog.Write("SldWorks", call + " -> null (" + ex.Message + ")");
                return null;
            }
        }

        private void Register(Document doc)
        {
            docs.Add(doc);
            active = doc;
        }

        private string NewTitle(int kind)
        {
            int n;
            newDocCount.TryGetValue(kind, out n);
            newDocCount[kind] = ++n;
            string stem = kind == (int)swDocumentTypes_e.swDocASSEMBLY ? "装配体"
                        : kind == (int)swDocumentTypes_e.swDocDRAWING ? "工程图" : "零件";
            return stem + n.ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>The log described at the top of this file.</summary>
    internal static class StubLog
    {
        private static readonly object gate = new object();

        internal static string LogPath
        {
            get
            {
                string p = Environment.GetEnvironmentVariable("SW_STUB_LOG");
                return string.IsNullOrEmpty(p) ? Path.Combine(Directory.GetCurrentDirectory(), "sw-stub.log") : p;
            }
        }

        internal static void Write(string who, string what)
        {
            string line = "[sw-stub] " + who + ": " + what;
            lock (gate)
            {
                Console.Out.WriteLine(line);
                try { File.AppendAllText(LogPath, line + Environment.NewLine, new UTF8Encoding(false)); }
                catch (Exception) { /* the log file is a convenience; the console line stands */ }
            }
        }

        internal static string Args(params object[] args)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < args.Length; i++)
            {
                if (i > 0) sb.Append(", ");
                sb.Append(Value(args[i]));
            }
            return sb.ToString();
        }

        internal static string Value(object v)
        {
            if (v == null) return "null";
            if (v is string) return "\"" + v + "\"";
            if (v is bool) return (bool)v ? "true" : "false";
            if (v is double) return Num((double)v);
            if (v is double[])
            {
                List<string> parts = new List<string>();
                foreach (double d in (double[])v) parts.Add(Num(d));
                return "[" + string.Join(", ", parts.ToArray()) + "]";
            }
            if (v is IFormattable) return ((IFormattable)v).ToString(null, CultureInfo.InvariantCulture);
            return v.ToString();
        }

        internal static string Num(double d)
        {
            return d.ToString("R", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Paths as the add-in writes them (Windows style, "\\") made usable on this machine.</summary>
    internal static class StubPath
    {
        internal static string Local(string path)
        {
            if (path == null) return null;
            return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
        }

        internal static string Key(string path)
        {
            string p = Local(path);
            try { p = Path.GetFullPath(p); } catch (Exception) { }
            return p.ToLowerInvariant();
        }
    }
}
