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
            return (T)frm.Controls.Find(name, true)[0];
        }

        private static void Click(Control control)
        {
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
        }
    }
}
