/*
 * Builds a small source folder, has the backup form write a file list for it, then changes one
 * file, adds another and runs a backup against that list. The assertions check that the backup
 * lands in one new sibling folder holding only the changed and new files, with their subfolder
 * kept.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Interop.Office.Core;
using Xunit;

namespace Interop.Office.Core.Tests
{
    public class MDBackFilesTests
    {
        [Fact]
        public void ListThenBackupCopiesOnlyNewAndChangedFiles()
        {
            string dir = Path.Combine(TestHelper.NewDir("bak"), "正本");
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "a.txt"), "a");
            File.WriteAllText(Path.Combine(dir, "sub", "b.txt"), "b");
            File.WriteAllText(Path.Combine(dir, "sub", "c.txt"), "c");

            using (MDBackFiles frm = new MDBackFiles())
            {
                frm.Show();
                ((TextBox)TestHelper.Get(frm, "txtNewPath")).Text = dir;
                TestHelper.WithAlerts(() => ((Button)TestHelper.Get(frm, "btnCreateNewList")).PerformClick());
                string list = Path.Combine(dir, "fileBackList.txt");
                // The list is read as GB2312, and c.txt, still unchanged at this point, is listed
                // with the [same] mark.
                Assert.Contains("[same]c.txt", File.ReadAllText(list, System.Text.Encoding.GetEncoding("GB2312")));

                File.WriteAllText(Path.Combine(dir, "sub", "c.txt"), "c2");
                // The hour shift keeps c.txt's time apart from the one recorded in the list, even
                // if the rewrite falls within the same timestamp tick.
                File.SetLastWriteTime(Path.Combine(dir, "sub", "c.txt"), DateTime.Now.AddHours(1));
                File.WriteAllText(Path.Combine(dir, "sub", "d.txt"), "d");
                ((TextBox)TestHelper.Get(frm, "txtSelOldFile")).Text = list;
                TestHelper.WithAlerts(() => ((Button)TestHelper.Get(frm, "btnStartBak")).PerformClick());
            }
            string[] outDirs = Directory.GetDirectories(Path.GetDirectoryName(dir), "正本_New_*");
            Assert.Single(outDirs);
            Assert.Equal("c2", File.ReadAllText(Path.Combine(outDirs[0], "sub", "c.txt")));
            Assert.True(File.Exists(Path.Combine(outDirs[0], "sub", "d.txt")));
            Assert.False(File.Exists(Path.Combine(outDirs[0], "a.txt")));
            Assert.False(File.Exists(Path.Combine(outDirs[0], "sub", "b.txt")));
            // Three files in all: c.txt and d.txt plus one more that is neither a.txt nor b.txt.
            Assert.Equal(3, Directory.GetFiles(outDirs[0], "*", SearchOption.AllDirectories).Length);
        }
    }
}
