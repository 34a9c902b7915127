/*
 * Reads and writes key=value lines in a UTF-8 text file, which is app.cfg in the program folder
 * unless strFile is changed. Lines starting with ; and lines with no = after the first character
 * are skipped, and keys and values are trimmed.
 */
using System.IO;
using System.Text;

namespace Interop.Office.Core
{
    //配置文件：每行 key=value，以 ; 开头的行是注释。默认是程序目录下的 app.cfg
    internal class cfgInfo
    {
        internal string strFile = AllData.StartUpPath + "\\app.cfg";

        internal string getValue(string key)
        {
            if (!File.Exists(strFile)) return "";
            foreach (string line in File.ReadAllLines(strFile, Encoding.UTF8))
            {
                // The first matching line wins; a missing file, a missing key and an empty value
                // all give an empty string.
                if (line.StartsWith(";") || line.IndexOf('=') <= 0) continue;
                if (line.Substring(0, line.IndexOf('=')).Trim() == key)
                    return line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return "";
        }

        //把 key=value 写入指定的文件，已有的 key 就替换那一行
        internal void setValue(string key, string value, string fileName)
        {
            string[] lines = File.Exists(fileName) ? File.ReadAllLines(fileName, Encoding.UTF8) : new string[0];
            StringBuilder sb = new StringBuilder();
            bool bFind = false;
            foreach (string line in lines)
            {
                // Only the first line with the key is replaced, later lines with the same key are
                // dropped, and every other line, including comments, is copied. A new key is added
                // at the end.
                if (!line.StartsWith(";") && line.IndexOf('=') > 0 && line.Substring(0, line.IndexOf('=')).Trim() == key)
                {
                    if (bFind) continue;
                    sb.AppendLine(key + "=" + value);
                    bFind = true;
                }
                else sb.AppendLine(line);
            }
            if (!bFind) sb.AppendLine(key + "=" + value);
            // The whole file is rewritten, without a byte-order mark.
            File.WriteAllText(fileName, sb.ToString(), new UTF8Encoding(false));
        }
    }
}
