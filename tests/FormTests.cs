/*
 * Runs xUnit tests against a live Form1 in the same process. Each test gets its own shown form and
 * its own temp folder, calls private handlers and the save and open routines by reflection, then
 * checks grid rows, text boxes, pictures and written files. The assembly attribute turns off
 * parallel runs, so the forms and the static MouseAndKeys helpers are never used by two tests at
 * once. Round-trip tests write with one form and read back into a second new Form1, so the file
 * alone has to restore the state.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EqueSensitivityCurveXtal.Tests
{
    /// <summary>
    /// Drives the real Form1 on the Xvfb display: its Load runs as at start, and private members
    /// are reached by reflection. No test opens a dialog.
    /// </summary>
    public class FormTests : IDisposable
    {
        private readonly Form1 form = new Form1();
        /// <summary>
        /// A GUID folder under the temp path, so each test instance writes its files apart from
        /// every other test.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        /// <summary>
        /// xUnit builds a new instance for every test, so this constructor and Dispose run once per
        /// test. Show fires Load before any test body runs.
        /// </summary>
        public FormTests()
        {
            form.Show();
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            form.Dispose();
            // Deletes the folder recursively together with every file the test saved.
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Finds the method by name whether it is public or private. A missing name makes GetMethod
        /// return null and the call throw. Exceptions raised inside the method come back wrapped in
        /// TargetInvocationException.
        /// </summary>
        private static object Call(Form1 f, string name, params object[] args)
        {
            return typeof(Form1).GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(f, args);
        }

        private static FieldInfo Field(string name)
        {
            return typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
        }

        private static double Size(Form1 f, int row)
        {
            // Column 2 holds the element size. Conversion.Val reads the leading number and gives 0
            // for text that is not numeric.
            return Conversion.Val(f.DataGridView1.Rows[row].Cells[2].Value);
        }

        [Fact]
        public void StartupLoadsDefaultsAndDrawsBothPictures()
        {
            // The flag must be cleared once Load has finished.
            Assert.False((bool)Field("bStartUp").GetValue(form));
            Assert.Equal(39, form.DataGridView1.RowCount);
            Assert.NotEqual(0, Conversion.Val(form.DataGridView1.Rows[38].Cells[1].Value));
            // With the default 39 rows, the last size is expected to equal 1/39 (about 0.0256) to
            // 4 decimals.
            Assert.Equal(1d / 39, Size(form, 38), 4);
            Assert.NotNull(form.PictureBox1.Image);
            Assert.NotNull(form.PictureBox2.Image);
        }

        [Fact]
        public void WheelAndKeysStepClampAndIgnoreOtherInput()
        {
            // A wheel delta of +120 raises TextBox1 by one step, from 39 to 40, and the grid is
            // resized to match.
            Call(form, "TextBox1_MouseWheel", form.TextBox1, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
            Assert.Equal("40", form.TextBox1.Text);
            Assert.Equal(40, form.DataGridView1.RowCount);

            // Up with step 0.1 turns 2.2 into 2.3.
            Assert.Equal("2.3", MouseAndKeys.KeyUpDownChangeTextData("2.2", (int)Keys.Up, 0, 90, 0.1, 10));
            Assert.Equal("33.2", MouseAndKeys.KeyUpDownChangeTextData("33.1234", (int)Keys.Home, 0, 90, 0.001, 10, 0.1));
            // PageDown from 5 lands on the lower bound of 0.
            Assert.Equal("0", MouseAndKeys.KeyUpDownChangeTextData("5", (int)Keys.PageDown, 0, 90, 0.1, 10));
            // A wheel step up at the upper bound of 200 leaves the value at 200.
            Assert.Equal("200", MouseAndKeys.MouseWheelChangeTextData("200", 120, 10, 200, 1));
            Assert.Equal("12", MouseAndKeys.KeyUpDownChangeTextData("12", (int)Keys.End, 10, 200, 1, 10));
            // A key that is not a navigation key, and text that is not a number, are both returned
            // as given.
            Assert.Equal("1.", MouseAndKeys.KeyUpDownChangeTextData("1.", (int)Keys.D5, 10, 200, 1, 10));
            Assert.Equal("abc", MouseAndKeys.MouseWheelChangeTextData("abc", -120, 10, 200, 1));
        }

        [Fact]
        public void SettingsSaveAndOpenInAFreshWindow()
        {
            form.TextBox1.Text = "50";
            form.TextBox5.Text = "2400";
            form.TextBox6.Text = "3300";
            form.TextBox10.Text = "40";
            form.TextBox16.Text = "25";
            // Sets the private mode field directly, so the saved file records it without
            // rebuilding the grid.
            Field("DataGridViewResetMode").SetValue(form, "TRIANGLE");
            form.TextBox18.Text = "-3";
            string file = Path.Combine(dir, "a.tpds");
            Call(form, "DataSave", "SET", file);

            using (var other = new Form1())
            {
                other.Show();
                Call(other, "DataOpen", "SET", file);
                Assert.Equal(50, other.DataGridView1.RowCount);
                // TextBox3 and TextBox4 were not set here, yet they must also match after the
                // reopen.
                foreach (string box in new[] { "TextBox1", "TextBox3", "TextBox4", "TextBox5", "TextBox6", "TextBox10", "TextBox16", "TextBox18" })
                    Assert.Equal(((TextBox)form.Controls.Find(box, true)[0]).Text, ((TextBox)other.Controls.Find(box, true)[0]).Text);
                Assert.Equal("TRIANGLE", Field("DataGridViewResetMode").GetValue(other));
                for (int I = 0; I < 50; I++)
                {
                    Assert.Equal(form.DataGridView1.Rows[I].Cells[1].Value, other.DataGridView1.Rows[I].Cells[1].Value);
                    // Sizes are compared to 3 decimals only, since the saved text may round them.
                    Assert.Equal(Size(form, I), Size(other, I), 3);
                }
            }
        }

        [Fact]
        public void ElementDataOfAnotherRayCountLoadsBack()
        {
            // After this click the grid is expected to hold 77 rows instead of the default.
            form.Button8.PerformClick();
            Assert.Equal(77, form.DataGridView1.RowCount);
            string file = Path.Combine(dir, "a.csvx");
            Call(form, "DataSave", "Xtal", file);

            using (var other = new Form1())
            {
                other.Show();
                // The string array is wrapped in an object array so that it is passed as one
                // argument instead of being spread over params.
                Call(other, "SetListAndPic1", new object[] { new[] { file } });
                Assert.Equal(77, other.DataGridView1.RowCount);
                for (int I = 0; I < 77; I++)
                    Assert.Equal(Size(form, I), Size(other, I), 3);
            }
        }

        [Fact]
        public void ToolPositionsAreWrittenInBothFormats()
        {
            string csv = Path.Combine(dir, "a.csv"), nc = Path.Combine(dir, "a.nc");
            // Saved once as CSV, then again with CheckBox2 checked, which is expected to write G01
            // lines instead.
            Call(form, "DataSave", "DATA", csv);
            form.CheckBox2.Checked = true;
            Call(form, "DataSave", "DATA", nc);

            string[] DX = (string[])Field("DX").GetValue(form), DY = (string[])Field("DY").GetValue(form);
            string X = Strings.Format(Conversion.Val(DX[39]), "0.000"), Y = Strings.Format(Conversion.Val(DY[39]), "0.000");
            string[] lines = File.ReadAllLines(csv);
            Assert.Equal(new[] { "Tool Pos Data for EqueSensitivityCurveXtal", "No,X,Y" }, lines.Take(2));
            // Two header lines plus 40 rows; index 39 of DX and DY is the 40th position.
            Assert.Equal(42, lines.Length);
            Assert.Equal("40," + X + "," + Y, lines[41]);
            lines = File.ReadAllLines(nc);
            Assert.Equal(40, lines.Length);
            Assert.Equal("G01 X" + X + " Y" + Y, lines[39]);
        }

        [Fact]
        public void ClickOnTheBarGraphSetsThatElementsSize()
        {
            // Pixel height of one bar. For example, a 390-pixel box with 39 rows gives dy 10 and y
            // 55, the middle of row 5.
            float dy = (float)form.PictureBox1.Height / form.DataGridView1.RowCount;
            Call(form, "PictureBox1_MouseDown", form.PictureBox1, new MouseEventArgs(MouseButtons.Left, 1, form.PictureBox1.Width / 2, (int)(dy * 5.5), 0));
            Assert.True(Size(form, 5) > 2 * Size(form, 4));
        }

        [Fact]
        public void RefractedAnglesGiveIncidentAngles()
        {
            form.TextBox10.Text = "40";
            Assert.Equal(Strings.Format(180 / Math.PI * Math.Asin(2325d / 3200 * Math.Sin(Math.PI / 180 * 40)), "0.00"), form.TextBox3.Text);
            Assert.Equal(Conversion.Val(form.TextBox3.Text), Conversion.Val(form.DataGridView1.Rows[0].Cells[1].Value), 2);
        }

        [Fact]
        public void TwoMeasurePointsShowDistanceAndTiltAndAThirdClears()
        {
            // Two clicks 100 pixels apart on the same row are expected to read as a distance of
            // 10.0 across and 00.0 down.
            foreach (int x in new[] { 200, 300 })
                Call(form, "PictureBox2_MouseDown", form.PictureBox2, new MouseEventArgs(MouseButtons.Left, 1, x, 200, 0));
            Assert.Contains(" = (10.0 , 00.0) Tilt=", form.Label16.Text);
            // A third click starts over and clears the label.
            Call(form, "PictureBox2_MouseDown", form.PictureBox2, new MouseEventArgs(MouseButtons.Left, 1, 250, 250, 0));
            Assert.Equal("", form.Label16.Text);
        }

        [Fact]
        public void H2FromTheMaterialListFillsVelocityAndZ()
        {
            form.ListBox1.SelectedIndex = form.ListBox1.FindString("H2");
            Assert.Equal("1300", form.TextBox5.Text);
            Assert.Equal("0.0007", form.TextBox7.Text);
        }

        [Fact]
        public void PowerProfileWithXposZeroGivesSizes()
        {
            form.TextBox12.Text = "0";
            // With TextBox12 set to 0, the POWER profile must give no NaN size, and not every row
            // may have the same size.
            form.ResetDatasGridView("POWER");
            for (int I = 0; I < 39; I++)
                Assert.False(double.IsNaN(Convert.ToDouble(form.DataGridView1.Rows[I].Cells[2].Value)));
            Assert.NotEqual(Convert.ToDouble(form.DataGridView1.Rows[0].Cells[2].Value), Convert.ToDouble(form.DataGridView1.Rows[37].Cells[2].Value));
        }
    }
}
