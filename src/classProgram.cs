/*
 * A settings form keeps its page panels, navigation picture boxes and status label in one shared
 * instance reached through I. The form must pass its controls to Initialise before Pages or
 * SetPageIndexLoad is used; until then those members point at placeholder controls created with
 * the fields. Pages shows one panel, hides the rest and says whether changes apply at once or
 * after log off. The StringService overloads gather control values into a Hashtable that the
 * caller supplies, and StringFromHashTable turns it into one "key|value," string.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.Windows.Forms;

namespace RallaTix
{
    public sealed class classProgram
    {
        /// <summary>
        /// Returns the single instance that the static readonly field creates, so every caller
        /// shares the same controls and the same changePart flags.
        /// </summary>
        public static classProgram I
        {
            get
            {
                return classProgram.instance;
            }
        }

        /// <summary>
        /// Both arrays need at least eight elements, or indexing throws IndexOutOfRangeException.
        /// Slots 0 to 7 line up with Pages cases 0 to 7 for the panels. btn[4] goes to
        /// btnContextMenu because btnControlPanel takes no array slot.
        /// </summary>
        public void Initialise(Panel[] pnl, PictureBox[] btn, Label lbl, Form form)
        {
            this.pnlTaskBar = pnl[0];
            this.pnlLogon = pnl[1];
            this.pnlWindowsExplorer = pnl[2];
            this.pnlMyComputer = pnl[3];
            this.pnlContextMenu = pnl[4];
            this.pnlKeyboard = pnl[5];
            this.pnlSecurity = pnl[6];
            this.pnlSystem = pnl[7];
            this.btnTaskBar = btn[0];
            this.btnLogon = btn[1];
            this.btnWindowsExplorer = btn[2];
            this.btnMyComputer = btn[3];
            // btnControlPanel keeps its placeholder PictureBox and is disabled here, so
            // SetPageIndexLoad skips it unless code elsewhere enables it.
            this.btnControlPanel.Enabled = false;
            this.btnContextMenu = btn[4];
            this.btnKeyboard = btn[5];
            this.btnSecurity = btn[6];
            this.btnSystem = btn[7];
            this.lbl = lbl;
            this.frm = form;
        }

        /// <summary>
        /// Checks the buttons in a fixed order and sets the changePart flag of the first enabled
        /// one only. Flag indexes follow this order, not the Pages index. For example,
        /// btnMyComputer sets changePart[4], while its panel is Pages case 3. If no button is
        /// enabled, nothing changes. Nothing here clears a flag that an earlier call has set.
        /// </summary>
        public void SetPageIndexLoad()
        {
            if (this.btnTaskBar.Enabled)
            {
                this.changePart[0] = true;
                return;
            }
            else
            {
                if (this.btnLogon.Enabled)
                {
                    this.changePart[1] = true;
                    return;
                }
                else if (this.btnWindowsExplorer.Enabled)
                {
                    this.changePart[2] = true;
                    return;
                }
                else if (this.btnControlPanel.Enabled)
                {
                    this.changePart[3] = true;
                    return;
                }
                else if (this.btnMyComputer.Enabled)
                {
                    this.changePart[4] = true;
                    return;
                }
                else if (this.btnContextMenu.Enabled)
                {
                    this.changePart[5] = true;
                    return;
                }
                else if (this.btnKeyboard.Enabled)
                {
                    this.changePart[6] = true;
                    return;
                }
                else if (this.btnSecurity.Enabled)
                {
                    this.changePart[7] = true;
                    return;
                }
                else if (this.btnSystem.Enabled)
                {
                    this.changePart[8] = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Each case shows at most one panel and hides the others. Case 10 hides all eight panels.
        /// Any index without a case changes neither the panels nor the label text.
        /// </summary>
        public void Pages(int index)
        {
            switch (index)
            {
                case 0:
                    this.pnlTaskBar.Visible = true;
                    this.pnlLogon.Visible = false;
                    this.pnlWindowsExplorer.Visible = false;
                    this.pnlMyComputer.Visible = false;
                    this.pnlContextMenu.Visible = false;
                    this.pnlKeyboard.Visible = false;
                    this.pnlSecurity.Visible = false;
                    this.pnlSystem.Visible = false;
                    this.lbl.Text = "The changes will be available after log off.";
                    break;
                case 1:
                    this.pnlTaskBar.Visible = false;
                    this.pnlLogon.Visible = true;
                    this.pnlWindowsExplorer.Visible = false;
                    this.pnlMyComputer.Visible = false;
                    this.pnlContextMenu.Visible = false;
                    this.pnlKeyboard.Visible = false;
                    this.pnlSecurity.Visible = false;
                    this.pnlSystem.Visible = false;
                    this.lbl.Text = "The changes will be available after log off.";
                    break;
                case 2:
                    this.pnlTaskBar.Visible = false;
                    this.pnlLogon.Visible = false;
                    this.pnlWindowsExplorer.Visible = true;
                    this.pnlMyComputer.Visible = false;
                    this.pnlContextMenu.Visible = false;
                    this.pnlKeyboard.Visible = false;
                    this.pnlSecurity.Visible = false;
                    this.pnlSystem.Visible = false;
                    this.lbl.Text = "The changes will be available immediately.";
                    break;
                case 10:
                    this.pnlTaskBar.Visible = false;
                    this.pnlLogon.Visible = false;
                    this.pnlWindowsExplorer.Visible = false;
                    this.pnlMyComputer.Visible = false;
                    this.pnlContextMenu.Visible = false;
                    this.pnlKeyboard.Visible = false;
                    this.pnlSecurity.Visible = false;
                    this.pnlSystem.Visible = false;
                    this.lbl.Text = "The changes will be available after log off.";
                    break;
                case 3:
                    this.pnlTaskBar.Visible = false;
                    this.pnlLogon.Visible = false;
                    this.pnlWindowsExplorer.Visible = false;
                    this.pnlMyComputer.Visible = true;
                    this.pnlContextMenu.Visible = false;
                    this.pnlKeyboard.Visible = false;
                    this.pnlSecurity.Visible = false;
                    this.pnlSystem.Visible = false;
                    this.lbl.Text = "The changes will be available immediately.";
                    break;
                case 4:
                    this.pnlTaskBar.Visible = false;
                    this.pnlLogon.Visible = false;
                    this.pnlWindowsExplorer.Visible = false;
                    this.pnlMyComputer.Visible = false;
                    this.pnlContextMenu.Visible = true;
                    this.pnlKeyboard.Visible = false;
                    this.pnlSecurity.Visible = false;
                    this.pnlSystem.Visible = false;
                    this.lbl.Text = "The changes will be available immediately.";
                    break;
                case 5:
                    this.pnlTaskBar.Visible = false;
                    this.pnlLogon.Visible = false;
                    this.pnlWindowsExplorer.Visible = false;
                    this.pnlMyComputer.Visible = false;
                    this.pnlContextMenu.Visible = false;
                    this.pnlKeyboard.Visible = true;
                    this.pnlSecurity.Visible = false;
                    this.pnlSystem.Visible = false;
                    this.lbl.Text = "The changes will be available after log off.";
                    break;
                case 6:
                    this.pnlTaskBar.Visible = false;
                    this.pnlLogon.Visible = false;
                    this.pnlWindowsExplorer.Visible = false;
                    this.pnlMyComputer.Visible = false;
                    this.pnlContextMenu.Visible = false;
                    this.pnlKeyboard.Visible = false;
                    this.pnlSecurity.Visible = true;
                    this.pnlSystem.Visible = false;
                    this.lbl.Text = "The changes will be available after log off.";
                    break;
                case 7:
                    this.pnlTaskBar.Visible = false;
                    this.pnlLogon.Visible = false;
                    this.pnlWindowsExplorer.Visible = false;
                    this.pnlMyComputer.Visible = false;
                    this.pnlContextMenu.Visible = false;
                    this.pnlKeyboard.Visible = false;
                    this.pnlSecurity.Visible = false;
                    this.pnlSystem.Visible = true;
                    this.lbl.Text = "The changes will be available immediately.";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Reads the default value of HKEY_CLASSES_ROOT\htmlfile\shell\open\command read-only. It
        /// returns the text between the first pair of double quotes. For example, "C:\b\b.exe" --
        /// "%1" splits on the quote into "", C:\b\b.exe, " -- ", %1 and "", and element 1 is
        /// C:\b\b.exe. A missing key leaves registryKey null and throws NullReferenceException. A
        /// value with no quote throws IndexOutOfRangeException.
        /// </summary>
        private static string GetDefaultBrowserPath()
        {
            RegistryKey registryKey = Registry.ClassesRoot.OpenSubKey("htmlfile\\shell\\open\\command", false);
            return ((string)registryKey.GetValue(null, null)).Split(new char[]
			{
				'"'
			})[1];
        }

        /// <summary>
        /// Keys each entry by the control's Name and stores its decimal Value. Hashtable.Add throws
        /// ArgumentException on a duplicate name, and also when a key added by an earlier call is
        /// already there. The same table object is changed in place and returned.
        /// </summary>
        public Hashtable StringService(ref NumericUpDown[] nud, ref Hashtable ht)
        {
            for (int i = 0; i < nud.Length; i++)
            {
                ht.Add(nud[i].Name, nud[i].Value);
            }
            return ht;
        }

        /// <summary>
        /// Stores Checked as 1 or 0 through Convert.ToInt32, so a checked box gives 1.
        /// </summary>
        public Hashtable StringService(ref CheckBox[] chb, ref Hashtable ht)
        {
            for (int i = 0; i < chb.Length; i++)
            {
                ht.Add(chb[i].Name, Convert.ToInt32(chb[i].Checked));
            }
            return ht;
        }

        /// <summary>
        /// Stores every item, checked or not, under the keys item0, item1 and so on, in list order.
        /// The string loop variable throws InvalidCastException when an item is not a string.
        /// </summary>
        public Hashtable StringService(ref CheckedListBox chblst, ref Hashtable ht)
        {
            int index = 0;
            foreach (string text in chblst.Items)
            {
                ht.Add("item" + index.ToString(), text);
                index++;
            }
            return ht;
        }

        /// <summary>
        /// Records only the index of the first checked button under the fixed key "rbtn", or -1
        /// when none is checked. For example, a checked button at position 2 of 3 stores rbtn = 2.
        /// Because the key is fixed, a second call with the same table throws on Add.
        /// </summary>
        public Hashtable StringService(ref RadioButton[] rbtn, ref Hashtable ht)
        {
            int checkedIndex = -1;
            for (int i = 0; i < rbtn.Length; i++)
            {
                if (rbtn[i].Checked)
                {
                    checkedIndex = i;
                    break;
                }
            }
            ht.Add("rbtn", checkedIndex);
            return ht;
        }

        /// <summary>
        /// Appends "key|value," for each entry, in the Hashtable's own enumeration order, which is
        /// not the order entries were added. For example, nudA = 5 and chkB = 1 give
        /// "nudA|5,chkB|1," or the same pairs swapped. A null value throws on ToString.
        /// </summary>
        public string StringFromHashTable(ref Hashtable ht)
        {
            string text = null;
            foreach (DictionaryEntry dictionaryEntry in ht)
            {
                text = text + dictionaryEntry.Key + "|" + dictionaryEntry.Value.ToString() + ",";
            }
            // The replacement applies to keys and values alike, so "a b" becomes "a@b". With an
            // empty table, text is still null here and Replace throws NullReferenceException.
            text = text.Replace(" ", "@");
            return text;
        }

        private static readonly classProgram instance = new classProgram();

        /// <summary>
        /// These placeholders stay in place until Initialise replaces them with the form's real
        /// panels.
        /// </summary>
        private Panel pnlTaskBar = new Panel();

        private Panel pnlLogon = new Panel();

        private Panel pnlWindowsExplorer = new Panel();

        private Panel pnlMyComputer = new Panel();

        private Panel pnlContextMenu = new Panel();

        private Panel pnlKeyboard = new Panel();

        private Panel pnlSecurity = new Panel();

        private Panel pnlSystem = new Panel();

        /// <summary>
        /// These placeholder buttons are replaced in Initialise too, except btnControlPanel, which
        /// keeps its own instance.
        /// </summary>
        private PictureBox btnTaskBar = new PictureBox();

        private PictureBox btnLogon = new PictureBox();

        private PictureBox btnWindowsExplorer = new PictureBox();

        private PictureBox btnMyComputer = new PictureBox();

        private PictureBox btnControlPanel = new PictureBox();

        private PictureBox btnContextMenu = new PictureBox();

        private PictureBox btnKeyboard = new PictureBox();

        private PictureBox btnSecurity = new PictureBox();

        private PictureBox btnSystem = new PictureBox();

        /// <summary>
        /// Holds nine flags, one for each button checked by SetPageIndexLoad, in that method's
        /// order, from btnTaskBar at 0 to btnSystem at 8.
        /// </summary>
        public bool[] changePart = new bool[9];

        private Form frm = new Form();

        private Label lbl = new Label();

        public int page_index;
    }
}
