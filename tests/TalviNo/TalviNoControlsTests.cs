/*
 * Tests TalviNo's combo boxes and small user controls by hosting each one in a shown form and
 * driving it through its own members. The tests reach WndProc and OnDrawItem through reflection,
 * click buttons, and call ValidateChildren so bound values are written back. The subscript test
 * renders into a bitmap and compares the ink extents of three renderings, so it relies on relative
 * sizes rather than exact font metrics.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using TalviNo;
using TalviNo.UserControls;
using Xunit;

namespace AsDim.Tests
{
    /// <summary>TalviNo's combo boxes and user controls, shown in a form and driven through their own handlers.</summary>
    public class TalviNoControlsTests
    {
        /// <summary>
        /// Pumps messages once after Show so handles and bindings exist before a test reads
        /// SelectedIndex or SelectedValue.
        /// </summary>
        static Form Show(Control c)
        {
            var form = new Form();
            form.Controls.Add(c);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Finds public or non-public instance fields visible on the runtime type; a private field
        /// declared on a base class is not found.
        /// </summary>
        static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        /// <summary>
        /// Without EnableMouseWheel the wheel message leaves index 1 selected; once the property is
        /// set, the same message changes the selection.
        /// </summary>
        [Fact]
        public void ComboBoxExIgnoresTheMouseWheelUnlessEnabled()
        {
            var combo = new ObratorComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList };
            combo.Items.AddRange(new object[] { "a", "b", "c" });
            using (Show(combo))
            {
                combo.SelectedIndex = 1;
                var wndProc = typeof(ObratorComboBoxEx).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
                // 0x20A is the Win32 mouse-wheel message, and the high word of wParam carries
                // -120, one notch toward the user; calling WndProc directly needs no real mouse
                // input.
                Action wheelDown = () => wndProc.Invoke(combo, new object[] { Message.Create(combo.Handle, 0x20A, (IntPtr)(-120 << 16), IntPtr.Zero) });

                wheelDown();
                Assert.Equal(1, combo.SelectedIndex);

                combo.EnableMouseWheel = true;
                wheelDown();
                Assert.NotEqual(1, combo.SelectedIndex);
            }
        }

        /// <summary>
        /// Runs twice, once with the options wrapped in a BindingSource and once as a bare
        /// DataTable. Both passes expect the same result: FID 3 selects drei, picking index 1
        /// writes 2 back on validation, and the reset button clears the selection, writes DBNull
        /// and raises AfterResetButtonClicked once.
        /// </summary>
        [Fact]
        public void NullableComboBindsSelectedValueToTheRowAndResetClearsIt()
        {
            var options = new DataTable();
            options.Columns.Add("ID", typeof(long));
            options.Columns.Add("Name", typeof(string));
            options.Rows.Add(1L, "eins");
            options.Rows.Add(2L, "zwei");
            options.Rows.Add(3L, "drei");
            var records = new DataTable();
            records.Columns.Add("FID", typeof(long));
            records.Rows.Add(1L);
            records.Rows.Add(0L);

            foreach (bool viaBindingSource in new[] { true, false })
            {
                // Puts 3 back at the start of each pass, because the previous pass leaves the row
                // holding DBNull.
                records.Rows[1]["FID"] = 3L;
                var combo = new ObratorComboBoxXNullable();
                // Position 1 binds the combo to the second record; row 0, holding FID 1, must stay
                // untouched throughout.
                var bsRecord = new BindingSource { DataSource = records, Position = 1 };
                using (var form = Show(combo))
                {
                    if (viaBindingSource) combo.SetComboBoxDataSource(new BindingSource(options, null), "Name", "ID", "FID", bsRecord);
                    else combo.SetComboBoxDataSource(options, "Name", "ID", "FID", bsRecord);
                    Application.DoEvents();
                    Assert.Equal(3L, combo.DataComboBox.SelectedValue);
                    Assert.Equal("drei", combo.DataComboBox.Text);

                    combo.DataComboBox.SelectedIndex = 1;
                    // The new selection reaches the row only on validation, which ValidateChildren
                    // triggers here.
                    form.ValidateChildren();
                    Assert.Equal(2L, records.Rows[1]["FID"]);

                    int raised = 0;
                    // The handler checks that the selection is already cleared by the time the
                    // event is raised.
                    combo.AfterResetButtonClicked += (s, e) => { raised++; Assert.Equal(-1, combo.DataComboBox.SelectedIndex); };
                    combo.ResetButton.PerformClick();
                    form.ValidateChildren();
                    Assert.Equal(1, raised);
                    Assert.Equal(-1, combo.DataComboBox.SelectedIndex);
                    Assert.Equal("", combo.DataComboBox.Text);
                    Assert.Equal(DBNull.Value, records.Rows[1]["FID"]);
                    Assert.Equal(1L, records.Rows[0]["FID"]);
                }
            }
        }

        /// <summary>Draws the single item through the combo's draw handler; returns the rows and columns that got ink.</summary>
        static (int top, int bottom, int right) Draw(ObratorSubScriptComboBoxEx combo, string text)
        {
            // Keeping a single item makes it index 0, the index passed in the draw arguments.
            combo.Items.Clear();
            combo.Items.Add(text);
            using (var bmp = new Bitmap(120, 30))
            {
                using (var g = Graphics.FromImage(bmp))
                {
                    var e = new DrawItemEventArgs(g, combo.Font, new Rectangle(0, 0, 120, 30), 0, DrawItemState.None, Color.Black, Color.White);
                    // OnDrawItem is looked up on ComboBox, but invoking it through reflection
                    // still dispatches to the combo's override.
                    typeof(ComboBox).GetMethod("OnDrawItem", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(combo, new object[] { e });
                }
                // Any pixel darker than half brightness counts as ink; a bitmap with no ink
                // returns top = int.MaxValue and bottom = right = -1.
                int top = int.MaxValue, bottom = -1, right = -1;
                for (int x = 0; x < bmp.Width; x++)
                    for (int y = 0; y < bmp.Height; y++)
                        if (bmp.GetPixel(x, y).GetBrightness() < 0.5f) { top = Math.Min(top, y); bottom = Math.Max(bottom, y); right = Math.Max(right, x); }
                return (top, bottom, right);
            }
        }

        /// <summary>
        /// Three renderings of the same combo are compared, so only relative extents matter: the
        /// marked text against plain ε6x for depth, and against ε#6# for width.
        /// </summary>
        [Fact]
        public void SubScriptComboDrawsTheMarkedRunAsSubscriptAndKeepsWhatFollows()
        {
            using (var combo = new ObratorSubScriptComboBoxEx())
            {
                combo.ForeColor = Color.Black;
                var marked = Draw(combo, "ε#6#x");
                var plain = Draw(combo, "ε6x");
                var withoutX = Draw(combo, "ε#6#");

                // The "6" is drawn in the subscript font, centred on the baseline, so it reaches lower than plain text.
                Assert.True(marked.bottom > plain.bottom, $"subscript bottom {marked.bottom}, plain bottom {plain.bottom}");
                // The "x" after the closing marker is drawn.
                Assert.True(marked.right > withoutX.right + 2, $"right edge {marked.right}, without x {withoutX.right}");
            }
        }

        /// <summary>
        /// Clicking the inner ButtonX must raise BtnOpenListClick with the user control as sender,
        /// not the button.
        /// </summary>
        [Fact]
        public void ListButtonComboRaisesBtnOpenListClickWithItselfAsSender()
        {
            var control = new ObratorListButtonComboBox();
            object sender = null;
            control.BtnOpenListClick += (s, e) => sender = s;
            using (Show(control))
                control.Controls.OfType<ButtonX>().Single().PerformClick();
            Assert.Same(control, sender);
        }

        /// <summary>
        /// X is given min 50 and max 10, and clicking OK must swap them before SetClicked, so the
        /// handler reads 10 and 50, while Y's 2 and 8 stay as they are. Turning off the X interval
        /// disables only diXInterval, and a minimum below XAxisMinMinVal is raised to it, so 2
        /// becomes 5.
        /// </summary>
        [Fact]
        public void ChartAxisControlOrdersReversedRangesBeforeSetClickedAndPassesSettingsToTheInputs()
        {
            var axis = new ChartAxisControl();
            using (Show(axis))
            {
                axis.XAxisMin = 50;
                axis.XAxisMax = 10;
                axis.YAxisMin = 2;
                axis.YAxisMax = 8;
                double[] seen = null;
                axis.SetClicked += (s, e) => seen = new[] { axis.XAxisMin, axis.XAxisMax, axis.YAxisMin, axis.YAxisMax };
                Field<ButtonX>(axis, "btnOK").PerformClick();
                Assert.Equal(new double[] { 10, 50, 2, 8 }, seen);

                axis.XAxisIntervalEnabled = false;
                Assert.False(Field<DoubleInput>(axis, "diXInterval").Enabled);
                Assert.True(Field<DoubleInput>(axis, "diYInterval").Enabled);

                axis.XAxisMinMinVal = 5;
                axis.XAxisMin = 2;
                Assert.Equal(5, axis.XAxisMin);
                Assert.Equal(5, axis.XAxisMinMinVal);
            }
        }
    }
}
