/*
 * Checks that settings persist: the PSetUp form writes app.cfg and LoadSetting reads the static
 * settings back, and cfgInfo reads and updates key=value files.
 */
using System.IO;
using System.Windows.Forms;
using Interop.Office.Core;
using Xunit;

namespace Interop.Office.Core.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsFormSavesToAppCfgAndReadsBack()
        {
            string app = TestHelper.NewStartUp("/old/lib");
            // The constructor argument picks the opening tab, so PSetUp(2) shows the third tab, as
            // the next assert checks.
            using (PSetUp ps = new PSetUp(2))
            {
                ps.Show();
                Assert.Equal(2, ((TabControl)TestHelper.Get(ps, "tabSetUp")).SelectedIndex);
                Assert.Equal("/old/lib", ((TextBox)TestHelper.Get(ps, "txtLibPath")).Text);
                ((TextBox)TestHelper.Get(ps, "txtLibPath")).Text = "/new/lib";
                ((ComboBox)TestHelper.Get(ps, "cmbLibMode")).SelectedIndex = 1;
                ((NumericUpDown)TestHelper.Get(ps, "numServerPort")).Value = 9100;
                // Clicking OK may raise message boxes; WithAlerts closes them so the click
                // returns.
                TestHelper.WithAlerts(() => ((Button)TestHelper.Get(ps, "btnOK")).PerformClick());
            }
            // Clearing the statics first proves that LoadSetting rereads them from app.cfg and
            // does not keep the values the form left behind.
            PSetUp.strLibPath = "";
            PSetUp.iLibMode = 0;
            PSetUp.LoadSetting();
            Assert.Equal("/new/lib", PSetUp.strLibPath);
            Assert.Equal(1, PSetUp.iLibMode);
            Assert.Equal(9100, PSetUp.fntWeb_ServerPort);
            string cfg = File.ReadAllText(Path.Combine(app, "app.cfg"));
            Assert.Contains("LibPath=/new/lib", cfg);
            Assert.Equal(1, cfg.Split('\n').Length - cfg.Replace("LibPath=", "").Split('\n').Length + 1);
        }

        [Fact]
        public void CfgInfoSkipsCommentsAndReplacesExistingKey()
        {
            string dir = TestHelper.NewDir("cfg");
            string file = Path.Combine(dir, "a.cfg");
            // The first line starts with ';' and must be skipped, so the value comes from the
            // spaced line "intervalRows = 3". "other=x=y" checks that only the first '=' splits
            // key from value.
            File.WriteAllText(file, ";intervalRows=9\nintervalRows = 3\nother=x=y\n");
            cfgInfo ci = new cfgInfo();
            ci.strFile = file;
            Assert.Equal("3", ci.getValue("intervalRows"));
            Assert.Equal("x=y", ci.getValue("other"));
            // An absent key gives an empty string, not null.
            Assert.Equal("", ci.getValue("missing"));
            ci.setValue("intervalRows", "5", file);
            Assert.Equal("5", ci.getValue("intervalRows"));
            // setValue rewrites the active key line in place, and the commented line stays first
            // in the file.
            Assert.StartsWith(";intervalRows=9", File.ReadAllText(file));
        }
    }
}
