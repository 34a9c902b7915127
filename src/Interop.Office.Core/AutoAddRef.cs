/*
 * Transforms model files in place by XOR with a key derived from a configured string, marking
 * transformed files with a fixed ASCII header. It also unpacks .mddat SQLite packages back into
 * folders under TNInfoWeb.strBasePath. The MD5 hash taken in the constructor feeds mXor, which
 * EncOneFile and DecOneFile share because applying it twice restores the bytes. The directory
 * walks go down to iMaxLevel and report through ref counters and strings.
 */
using System;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Interop.Office.Core
{
    //模型文件的加密解密，和 .mddat 模型包的解包。
    //加密的文件以 "MDENC1:" 开头，其后是用 strKey（app.cfg 中的 mStrs）变换过的原内容，同样的 strKey 能还原
    internal class AutoAddRef
    {
        private static readonly byte[] bHead = Encoding.ASCII.GetBytes("MDENC1:");
        private static readonly string[] strModelExts = { ".sldprt", ".sldasm", ".prtdot", ".asmdot", ".x_b" };
        private bool bAlert;
        private int iMaxLevel;
        private byte[] bKey;

        internal AutoAddRef(bool bAlert, int iMaxLevel, string strKey)
        {
            this.bAlert = bAlert;
            this.iMaxLevel = iMaxLevel;
            // MD5 of the UTF-8 key gives 16 bytes, so mXor cycles a 16-byte pattern whatever the
            // length of strKey.
            bKey = new MD5CryptoServiceProvider().ComputeHash(Encoding.UTF8.GetBytes(strKey));
        }

        //文件是不是加密过的
        internal bool bHasEnced(string fullPath)
        {
            if (!File.Exists(fullPath)) return false;
            byte[] bs = new byte[bHead.Length];
            using (FileStream fs = File.OpenRead(fullPath))
            {
                if (fs.Read(bs, 0, bs.Length) < bs.Length) return false;
            }
            return Encoding.ASCII.GetString(bs) == Encoding.ASCII.GetString(bHead);
        }

        //把加密的文件解密为 outPath（可以是原文件），bDeleteOld 时删除原文件
        internal void DecOneFile(string fullPath, string outPath, bool bDeleteOld)
        {
            byte[] bs = File.ReadAllBytes(fullPath);
            // An unencoded file is copied unchanged, so decoding twice is harmless; an encoded one
            // has the header dropped before the XOR.
            File.WriteAllBytes(outPath, bHasEnced(fullPath) ? mXor(bs, bHead.Length) : bs);
            if (bDeleteOld && outPath != fullPath) File.Delete(fullPath);
        }

        private void EncOneFile(string fullPath)
        {
            // The whole file is read before File.Create truncates it, which lets the result
            // overwrite the source; no header check is made here, so callers test bHasEnced first.
            byte[] bs = mXor(File.ReadAllBytes(fullPath), 0);
            using (FileStream fs = File.Create(fullPath))
            {
                fs.Write(bHead, 0, bHead.Length);
                fs.Write(bs, 0, bs.Length);
            }
        }

        private byte[] mXor(byte[] bs, int iStart)
        {
            byte[] res = new byte[bs.Length - iStart];
            // Each byte is XORed with key byte i mod 16 and with i div 16 cut to a byte. Example:
            // at i = 17 the mask is bKey[1] ^ 1, and at i = 4096 the second term wraps back to 0.
            for (int i = 0; i < res.Length; i++) res[i] = (byte)(bs[i + iStart] ^ bKey[i % bKey.Length] ^ (byte)(i / bKey.Length));
            return res;
        }

        //加密（bEncry）或解密目录下 iMaxLevel 层以内的模型文件，做过的文件写入 sInfo（bOnlyDat 时注明加密或解密）。
        //bOnlyDat 时按每个模型的 dat 决定：dat 是只有注册用户能用的形式（mAdd2）就加密，否则解密，没有 dat 的不动。
        //零件、装配体的 dat 是“文件名.tb.dat”，模板 dot.prtdot 的是所在目录的 tb.dat（ddd 目录中是各个 *.tb.dat）
        internal void AutoAddFilesRef(DirectoryInfo di, ref string sInfo, ref int iCount, bool bEncry, bool bOnlyDat)
        {
            AutoAddFilesRef(di, ref sInfo, ref iCount, bEncry, bOnlyDat, 0);
        }

        private void AutoAddFilesRef(DirectoryInfo di, ref string sInfo, ref int iCount, bool bEncry, bool bOnlyDat, int iLevel)
        {
            backMethod bm = new backMethod();
            foreach (FileInfo fi in di.GetFiles())
            {
                string ext = fi.Extension.ToLower();
                // Extensions are compared in lower case, so .SLDPRT counts as well.
                if (Array.IndexOf(strModelExts, ext) == -1) continue;
                bool bEnc = bEncry;
                if (bOnlyDat)
                {
                    string[] dats = { fi.FullName + ".tb.dat" };
                    // When the file's own dat is missing, a .prtdot falls back to every *tb.dat in
                    // its folder, and any other type is skipped.
                    if (!File.Exists(dats[0])) dats = ext == ".prtdot" ? Directory.GetFiles(di.FullName, "*tb.dat") : new string[0];
                    if (dats.Length == 0) continue;
                    // One qualifying dat is enough for the file to be encoded.
                    bEnc = Array.Exists(dats, bm.bAdd2);
                }
                // Files already in the wanted state are skipped and not counted, so a repeated run
                // reports only changes.
                if (bHasEnced(fi.FullName) == bEnc) continue;
                if (bEnc) EncOneFile(fi.FullName);
                else DecOneFile(fi.FullName, fi.FullName, false);
                sInfo += (bOnlyDat ? (bEnc ? "加密 " : "解密 ") : "") + fi.FullName + "\n";
                iCount++;
            }
            // Level 0 is the starting folder; with iMaxLevel 1, the walk covers it and its direct
            // subfolders.
            if (iLevel >= iMaxLevel) return;
            foreach (DirectoryInfo d in di.GetDirectories())
            {
                AutoAddFilesRef(d, ref sInfo, ref iCount, bEncry, bOnlyDat, iLevel + 1);
            }
        }

        //解包目录下 iMaxLevel 层以内的全部 .mddat 文件
        internal void OpenMddatPkgs(string strPath, bool bDeleteOld, ref int iSuc, ref int iErr)
        {
            OpenMddatPkgs(new DirectoryInfo(strPath), bDeleteOld, ref iSuc, ref iErr, 0);
        }

        private void OpenMddatPkgs(DirectoryInfo di, bool bDeleteOld, ref int iSuc, ref int iErr, int iLevel)
        {
            foreach (FileInfo fi in di.GetFiles())
            {
                if (fi.Extension.ToLower() == ".mddat") OpenOneMddatFile(fi.FullName, bDeleteOld, ref iSuc, ref iErr);
            }
            if (iLevel >= iMaxLevel) return;
            foreach (DirectoryInfo d in di.GetDirectories())
            {
                OpenMddatPkgs(d, bDeleteOld, ref iSuc, ref iErr, iLevel + 1);
            }
        }

        //模型包（打包为mdpkgs 写的 SQLite 文件）：[info] 的 type、comp 是模型库中的企业目录，
        //[image] 是文件在企业目录中的路径、内容和时间。把文件写回模型库，成功或失败计入 iSuc、iErr
        internal void OpenOneMddatFile(string fullPath, bool bDeleteOld, ref int iSuc, ref int iErr)
        {
            try
            {
                DBMethod dbm = new DBMethod();
                dbm.Connstr = "Data Source=" + fullPath;
                string compPath = TNInfoWeb.strBasePath + dbm.FirstValue("select [value] from [info] where [name]='type'", null, null).ToString()
                    + "\\" + dbm.FirstValue("select [value] from [info] where [name]='comp'", null, null).ToString() + "\\";
                foreach (DataRow dr in dbm.DBTable("select * from [image]").Rows)
                {
                    string file = compPath + dr["path"].ToString().TrimStart('\\', '/');
                    // Each row's path below strBasePath is split on both slash kinds. Any ..
                    // segment throws, which aborts the whole package, leaves rows already written
                    // in place and counts one error.
                    if (Array.IndexOf(file.Substring(TNInfoWeb.strBasePath.Length).Split('\\', '/'), "..") != -1) throw new Exception("文件不在模型库的企业目录中：" + file);
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.WriteAllBytes(file, dr["obj"] as byte[] ?? new byte[0]);
                    File.SetCreationTime(file, DateTime.Parse(dr["CreationTime"].ToString()));
                    File.SetLastWriteTime(file, DateTime.Parse(dr["LastWriteTime"].ToString()));
                }
            }
            catch (Exception ex)
            {
                // On failure the package file is kept, even when bDeleteOld is set.
                iErr++;
                if (bAlert) StringOperate.Alert("模型包解包出错：" + fullPath + "\n" + ex.Message);
                return;
            }
            iSuc++;
            if (bDeleteOld) File.Delete(fullPath);
        }
    }
}
