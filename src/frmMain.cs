/*
 * Builds a settings window with one picture-box button and one panel for each entry of parts, and
 * hands the panels, buttons and label to classProgram.I. Clicking a button stores its index in
 * classProgram.I.page_index and asks classProgram.I to show that page. Apply reads the current
 * panel's controls into a Hashtable, turns the table into text, and writes each name and value
 * under HKCU\Software\RallaTix\<part>.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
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
            // Buttons stack down the left edge 44 px apart, so part 2 sits at y=96. Every panel
            // has the same bounds on the right, so only visibility tells the pages apart.
            for (int i = 0; i < frmMain.parts.Length; i++)
            {
                // The lambda captures this per-iteration copy; capturing i would give every
                // handler the final value, parts.Length.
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
            this.AddControls(0, new CheckBox { Name = "chbHideClock", Text = "Hide the clock" }, new CheckBox { Name = "chbLockTaskBar", Text = "Lock the taskbar" });
            this.AddControls(1, new RadioButton { Name = "rbtnWelcome", Text = "Welcome screen" }, new RadioButton { Name = "rbtnClassic", Text = "Classic logon" });
            this.AddControls(2, new CheckBox { Name = "chbShowHidden", Text = "Show hidden files" }, new CheckBox { Name = "chbShowExtensions", Text = "Show file extensions" });
            this.AddControls(3, new CheckBox { Name = "chbShowControlPanel", Text = "Show Control Panel" }, new CheckBox { Name = "chbShowRecycleBin", Text = "Show the Recycle Bin" });
            CheckedListBox chblstContextMenu = new CheckedListBox { Name = "chblstContextMenu" };
            chblstContextMenu.Items.AddRange(new object[] { "Open with Notepad", "Copy to folder", "Move to folder" });
            this.AddControls(4, chblstContextMenu);
            // Minimum stays at its default of 0, so the delay runs from 0 to 3 and the speed from
            // 0 to 31.
            this.AddControls(5, new NumericUpDown { Name = "nudKeyboardDelay", Maximum = 3 }, new NumericUpDown { Name = "nudKeyboardSpeed", Maximum = 31 });
            this.AddControls(6, new CheckBox { Name = "chbDisableTaskMgr", Text = "Disable Task Manager" }, new CheckBox { Name = "chbDisableRegistryTools", Text = "Disable registry editing" });
            this.AddControls(7, new NumericUpDown { Name = "nudMenuShowDelay", Maximum = 4000 }, new CheckBox { Name = "chbAutoEndTasks", Text = "End hung programs automatically" });
            this.lbl.Name = "lbl";
            this.lbl.SetBounds(8, 366, 400, 24);
            this.btnApply.Name = "btnApply";
            this.btnApply.Text = "Apply";
            this.btnApply.SetBounds(452, 362, 80, 28);
            this.btnApply.Click += this.btnApply_Click;
            this.Controls.Add(this.lbl);
            this.Controls.Add(this.btnApply);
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
                // \B skips the first capital, so "WindowsExplorer" is drawn as "Windows Explorer".
                graphics.DrawString(Regex.Replace(part, "\\B([A-Z])", " $1"), SystemFonts.DefaultFont, Brushes.Black, 8, 12);
            }
            return image;
        }

        private void AddControls(int part, params Control[] controls)
        {
            for (int i = 0; i < controls.Length; i++)
            {
                // Positions are panel coordinates, 30 px apart, so a second control sits at (8,
                // 38).
                controls[i].Location = new Point(8, 8 + i * 30);
                controls[i].Width = 300;
                this.pnl[part].Controls.Add(controls[i]);
            }
        }

        private void ShowPage(int index)
        {
            // btnApply_Click reads page_index to choose which panel to save, so it is stored
            // before Pages runs.
            classProgram.I.page_index = index;
            classProgram.I.Pages(index);
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // The lookup maps the first true position in changePart to a page: positions 0 to 2
            // keep their number, and from 4 on each drops by one, so 4 becomes page 3
            // (MyComputer).
            classProgram.I.SetPageIndexLoad();
            // changePart[3] is the Control Panel, which has no button or panel here: Pages(10) hides them all.
            this.ShowPage(new int[] { 0, 1, 2, 10, 3, 4, 5, 6, 7 }[Array.IndexOf(classProgram.I.changePart, true)]);
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // A page_index past the last panel, such as 10, returns before any panel or registry
            // key is read.
            if (classProgram.I.page_index >= this.pnl.Length)
            {
                return;
            }
            Control.ControlCollection controls = this.pnl[classProgram.I.page_index].Controls;
            Hashtable ht = new Hashtable();
            // OfType sees only the panel's direct children. Each control kind goes through its own
            // StringService overload, and all of them fill one Hashtable.
            NumericUpDown[] nud = controls.OfType<NumericUpDown>().ToArray();
            CheckBox[] chb = controls.OfType<CheckBox>().ToArray();
            RadioButton[] rbtn = controls.OfType<RadioButton>().ToArray();
            classProgram.I.StringService(ref nud, ref ht);
            classProgram.I.StringService(ref chb, ref ht);
            // Of these panels, only the Logon page has radio buttons.
            if (rbtn.Length > 0)
            {
                classProgram.I.StringService(ref rbtn, ref ht);
            }
            foreach (CheckedListBox item in controls.OfType<CheckedListBox>())
            {
                // A foreach iteration variable cannot be passed by ref, so each list box is copied
                // to a local first.
                CheckedListBox chblst = item;
                classProgram.I.StringService(ref chblst, ref ht);
            }
            string text = classProgram.I.StringFromHashTable(ref ht);
            // CreateSubKey opens or creates the part's key, e.g. Software\RallaTix\Keyboard for
            // page 5.
            using (RegistryKey registryKey = Registry.CurrentUser.CreateSubKey("Software\\RallaTix\\" + frmMain.parts[classProgram.I.page_index]))
            {
                // Empty entries are dropped, so a trailing comma adds no pair. For
                // "item0|Open@with@Notepad," the one pair gives name item0 and value "Open with
                // Notepad".
                foreach (string pair in text.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] setting = pair.Replace("@", " ").Split('|');
                    // Values are written as strings, so numbers read back as "2" rather than 2.
                    registryKey.SetValue(setting[0], setting[1]);
                }
            }
        }

        private static readonly string[] parts = new string[] { "TaskBar", "Logon", "WindowsExplorer", "MyComputer", "ContextMenu", "Keyboard", "Security", "System" };

        private Panel[] pnl = new Panel[frmMain.parts.Length];

        private PictureBox[] btn = new PictureBox[frmMain.parts.Length];

        private Label lbl = new Label();

        private Button btnApply = new Button();
    }
}
