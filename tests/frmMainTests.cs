/*
 * Drives real frmMain instances: it shows them, clicks their buttons, and checks which panel is
 * visible and what Apply stores under HKCU\Software\RallaTix. Showing a form raises Load, so any
 * setup that affects the first page, such as disabling buttons, has to come before Show.
 */
using Microsoft.Win32;
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RallaTix.Tests
{
    public class frmMainTests
    {
        private static T Find<T>(Form frm, string name) where T : Control
        {
            // The search takes in nested children, which reaches controls inside the panels.
            // Indexing [0] throws if no control has that name.
            return (T)frm.Controls.Find(name, true)[0];
        }

        private static void Click(Control control)
        {
            // PictureBox has no PerformClick, so the protected OnClick is invoked by reflection to
            // raise the Click handlers.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void LoadShowsTaskBarAndEachButtonShowsItsPage()
        {
            using (frmMain frm = new frmMain())
            {
                frm.Show();
                Assert.True(Find<Panel>(frm, "pnlTaskBar").Visible);
                Assert.False(Find<Panel>(frm, "pnlWindowsExplorer").Visible);
                Click(Find<PictureBox>(frm, "btnWindowsExplorer"));
                Assert.True(Find<Panel>(frm, "pnlWindowsExplorer").Visible);
                Assert.False(Find<Panel>(frm, "pnlTaskBar").Visible);
                Assert.Equal("The changes will be available immediately.", Find<Label>(frm, "lbl").Text);
            }
            // changePart is reset to all false before the second form. With the first three
            // buttons disabled before Show, the expected first page is MyComputer.
            classProgram.I.changePart = new bool[9];
            using (frmMain frm = new frmMain())
            {
                Find<PictureBox>(frm, "btnTaskBar").Enabled = false;
                Find<PictureBox>(frm, "btnLogon").Enabled = false;
                Find<PictureBox>(frm, "btnWindowsExplorer").Enabled = false;
                frm.Show();
                Assert.True(Find<Panel>(frm, "pnlMyComputer").Visible);
            }
        }

        [Fact]
        public void ApplyWritesThePageSettingsToTheRegistry()
        {
            // Passing false makes the delete a no-op when the key is absent, so every run starts
            // without leftover values.
            Registry.CurrentUser.DeleteSubKeyTree("Software\\RallaTix", false);
            using (frmMain frm = new frmMain())
            {
                frm.Show();
                Click(Find<PictureBox>(frm, "btnKeyboard"));
                Find<NumericUpDown>(frm, "nudKeyboardDelay").Value = 2;
                Find<NumericUpDown>(frm, "nudKeyboardSpeed").Value = 17;
                Find<Button>(frm, "btnApply").PerformClick();
                Click(Find<PictureBox>(frm, "btnContextMenu"));
                Find<Button>(frm, "btnApply").PerformClick();
                // A page_index of 10 is past the last panel, so this Apply must write nothing and
                // not throw.
                classProgram.I.page_index = 10;
                Find<Button>(frm, "btnApply").PerformClick();
            }
            using (RegistryKey keyboard = Registry.CurrentUser.OpenSubKey("Software\\RallaTix\\Keyboard"))
            {
                Assert.Equal("2", keyboard.GetValue("nudKeyboardDelay"));
                Assert.Equal("17", keyboard.GetValue("nudKeyboardSpeed"));
            }
            using (RegistryKey contextMenu = Registry.CurrentUser.OpenSubKey("Software\\RallaTix\\ContextMenu"))
            {
                // The ContextMenu items were never checked, yet their texts are expected, with the
                // spaces restored.
                Assert.Equal("Open with Notepad", contextMenu.GetValue("item0"));
                Assert.Equal("Move to folder", contextMenu.GetValue("item2"));
            }
        }
    }
}
