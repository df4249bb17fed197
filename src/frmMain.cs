using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RallaTix
{
    public class frmMain : Form
    {
        public frmMain()
        {
            this.Text = "RallaTix";
            this.ClientSize = new Size(540, 400);
            for (int i = 0; i < frmMain.parts.Length; i++)
            {
                int index = i;
                this.btn[i] = new PictureBox();
                this.btn[i].Name = "btn" + frmMain.parts[i];
                this.btn[i].SetBounds(8, 8 + i * 44, 140, 40);
                this.btn[i].Image = frmMain.DrawButton(frmMain.parts[i]);
                this.btn[i].Click += (sender, e) => this.ShowPage(index);
                this.pnl[i] = new Panel();
                this.pnl[i].Name = "pnl" + frmMain.parts[i];
                this.pnl[i].SetBounds(156, 8, 376, 348);
                this.Controls.Add(this.btn[i]);
                this.Controls.Add(this.pnl[i]);
            }
            this.lbl.Name = "lbl";
            this.lbl.SetBounds(8, 366, 400, 24);
            this.Controls.Add(this.lbl);
            this.Load += this.frmMain_Load;
            classProgram.I.Initialise(this.pnl, this.btn, this.lbl, this);
        }

        // The buttons' art is missing: each one is a blank placeholder with its part's name written on it.
        private static Image DrawButton(string part)
        {
            Bitmap image = new Bitmap(140, 40);
            using (Graphics graphics = Graphics.FromImage(image))
            {
                graphics.Clear(Color.Gainsboro);
                graphics.DrawString(Regex.Replace(part, "\\B([A-Z])", " $1"), SystemFonts.DefaultFont, Brushes.Black, 8, 12);
            }
            return image;
        }

        private void ShowPage(int index)
        {
            classProgram.I.page_index = index;
            classProgram.I.Pages(index);
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            classProgram.I.SetPageIndexLoad();
            // changePart also flags the Control Panel (3), which has no panel here: Pages(10) hides them all.
            this.ShowPage(new int[] { 0, 1, 2, 10, 3, 4, 5, 6, 7 }[Array.IndexOf(classProgram.I.changePart, true)]);
        }

        private static readonly string[] parts = new string[] { "TaskBar", "Logon", "WindowsExplorer", "MyComputer", "ContextMenu", "Keyboard", "Security", "System" };

        private Panel[] pnl = new Panel[8];

        private PictureBox[] btn = new PictureBox[8];

        private Label lbl = new Label();
    }
}
