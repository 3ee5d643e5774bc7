/*
 * Drives a numeric text box, a completing combo box and a checkable list view through typed keys
 * or checked rows, and asserts the text, value and selection each control ends with. Type sends
 * each character through the control's own WndProc, so the control's key handling decides what is
 * kept; each control is disposed after its test.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PellaNex.Tests
{
    // The control library (017) as 013's forms use it. Keys go in as WM_CHAR messages, the way a
    // user's typing reaches the control.
    public class ControlLibraryTests
    {
        static void Type(Control c, string keys)
        {
            // WndProc is protected on Control, so it is reached by reflection; reading c.Handle
            // creates the window if the control has none yet.
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char k in keys)
                wndProc.Invoke(c, new object[] { Message.Create(c.Handle, 0x102, (IntPtr)k, IntPtr.Zero) });
        }

        [Fact]
        public void NumericTextBoxTakesOnlyANumber()
        {
            using (var t = new NumericTextBox { AllowNegative = false, MaxDecimalPlaces = 2, RangeMin = 0 })
            {
                // The expected 12.53: '-' is refused while AllowNegative is false, 'a' is not a
                // digit, the second '.' is refused, and '3' fills the second decimal place
                // MaxDecimalPlaces allows.
                Type(t, "-1a2.5.3");
                Assert.Equal("12.53", t.Text);
                Assert.Equal(12.53, t.Double);
                // Select(0, 0) puts the caret at the start so the next '-' becomes a leading sign;
                // RangeMin is lowered too so -12.53 is in range.
                t.AllowNegative = true; t.RangeMin = double.MinValue; t.Select(0, 0);
                Type(t, "-");
                Assert.Equal(-12.53, t.Double);
                t.DecimalPoint = ','; t.Double = 3.456;
                // Setting Double formats with the current DecimalPoint and two places, so 3.456
                // shows as 3,46.
                Assert.Equal("3,46", t.Text);
            }
        }

        [Fact]
        public void LookupComboBoxCompletesTypedText()
        {
            using (var c = new LookupComboBox())
            {
                c.Items.AddRange(new object[] { "Austria", "Australia", "Belgium" });
                // The 'x' matching no item is expected not to stay in the text, since the box
                // still reads Austria.
                Type(c, "Ausx");
                Assert.Equal("Austria", c.Text);
                Type(c, "tra");
                Assert.Equal(1, c.SelectedIndex);
                Assert.Equal("lia", c.SelectedText);
                c.AllowTypeAllSymbols = true; c.Text = "";
                Type(c, "Zu");
                Assert.Equal("Zu", c.Text);
            }
        }

        [Fact]
        public void ListViewCheckBoxReportsCheckedRows()
        {
            using (var l = new ListViewCheckBox())
            {
                l.Items.Add("Paris"); l.Items.Add("Rome"); l.Items.Add("Oslo");
                l.Items[0].Checked = l.Items[2].Checked = true;
                Assert.Equal(new[] { 0, 2 }, new[] { l.CheckedIndices[0], l.CheckedIndices[1] });
                Assert.Equal("Oslo", l.CheckedItems[1].Text);
            }
        }
    }
}
