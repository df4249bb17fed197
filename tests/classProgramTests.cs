/*
 * Pins what the StringService overloads put into a Hashtable for each control kind, and the text
 * StringFromHashTable builds from that table. This is the format btnApply_Click splits before
 * writing to the registry.
 */
using System.Collections;
using System.Windows.Forms;
using Xunit;

namespace RallaTix.Tests
{
    public class classProgramTests
    {
        [Fact]
        public void SettingsTextIsNameBarValueCommaWithSpacesAsAt()
        {
            Hashtable ht = new Hashtable { { "item0", "Open with Notepad" } };
            Assert.Equal("item0|Open@with@Notepad,", classProgram.I.StringFromHashTable(ref ht));
        }

        [Fact]
        public void CheckBoxGivesOneOrZero()
        {
            CheckBox[] chb = { new CheckBox { Name = "chbOn", Checked = true }, new CheckBox { Name = "chbOff" } };
            Hashtable ht = new Hashtable();
            classProgram.I.StringService(ref chb, ref ht);
            // Assert.Equal compares boxed values here, so the entries must be the integers 1 and
            // 0, not strings or booleans.
            Assert.Equal(1, ht["chbOn"]);
            Assert.Equal(0, ht["chbOff"]);
        }

        [Theory]
        [InlineData(1)]
        [InlineData(-1)]
        public void RadioButtonsGiveCheckedIndexOrMinusOne(int checkedIndex)
        {
            // These buttons have no Name. The test expects one key, "rbtn", holding the checked
            // index, or -1 when none is checked.
            RadioButton[] rbtn = { new RadioButton(), new RadioButton(), new RadioButton() };
            if (checkedIndex >= 0)
            {
                rbtn[checkedIndex].Checked = true;
            }
            Hashtable ht = new Hashtable();
            classProgram.I.StringService(ref rbtn, ref ht);
            Assert.Equal(checkedIndex, ht["rbtn"]);
        }

        [Fact]
        public void CheckedListBoxGivesEachItemText()
        {
            CheckedListBox chblst = new CheckedListBox();
            chblst.Items.AddRange(new object[] { "Copy to folder", "Move to folder" });
            Hashtable ht = new Hashtable();
            classProgram.I.StringService(ref chblst, ref ht);
            // No item is checked, yet each text is still expected, keyed by its position.
            Assert.Equal("Copy to folder", ht["item0"]);
            Assert.Equal("Move to folder", ht["item1"]);
        }
    }
}
