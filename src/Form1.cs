/*
 * Designs a crystal profile as a chain of straight elements and shows it in two pictures. Each row
 * of DataGridView1 holds one element's angle and relative size; PictureBox1 shows the size
 * profile, and PictureBox2 shows the chain with its rays passing through a plate. Work is driven
 * by change handlers. CalcAngle turns the refracted start and stop angles into incident angles
 * with asin(V1/V2·sin θ), and ResetCells or ChangeCellAngles spread those angles across the rows.
 * Pic1Draw rescales the sizes so they sum to 1, and Pic2Draw walks the chain, traces each ray and
 * fills DX/DY with tool-centre points. The shared flag bStartUp makes handlers do nothing while
 * code is writing controls, so methods that write controls set it first and most put the caller's
 * value back afterwards. DataOpen and DataSave read and write the settings, the element table and
 * the tool path as comma-separated text.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Drawing.Drawing2D;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace EqueSensitivityCurveXtal
{
    public partial class Form1 : Form
    {
        private const bool Free = true;

        /// <summary>
        /// Window title; Form1_Load and DataOpen append the path of the file that was opened.
        /// </summary>
        private const string MeText = "Design fot X'tal Shape " + "2021/2/26" + " by K.M. of Samplecraft";

        /// <summary>
        /// Guard flag shared by the whole form. The constructor sets it so events raised during
        /// setup are ignored, and code sets it while writing into controls. Handlers that see it
        /// set return without work, which keeps one programmatic write from cascading into
        /// rebuilds. Pic1Draw sets it and then clears it whatever the caller had, so callers that
        /// need it kept save and restore their own value around that call.
        /// </summary>
        private bool bStartUp;
        /// <summary>
        /// Row count of the element grid as last read from TextBox1, or as raised by InsertCells;
        /// Pic1Draw uses it for the horizontal scale of the size bars.
        /// </summary>
        private int RayTotalNo;
        /// <summary>
        /// Horizontal scale of PictureBox1: a size of exactly 1/RayTotalNo is drawn at this
        /// fraction of the picture width. With 39 rays and a 200-pixel-wide box, 1/39 gives a bar
        /// of 0.2·39·200/39 = 40 pixels.
        /// </summary>
        private float DispXscaleFac;
        /// <summary>
        /// Number formats for cell and box text: four decimals for element sizes, three for grid
        /// angles, and two for the incident angles written into TextBox3 and TextBox4.
        /// </summary>
        private string sFormatTextElement, sFormatTextAngle3, sFormatTextAngle2;
        /// <summary>
        /// Incident start and stop angles in degrees, read from TextBox3 and TextBox4 each time the
        /// angle column is rebuilt.
        /// </summary>
        private float StartAngle, StopAngle;
        /// <summary>
        /// Set to "TextBox5" or "TextBox6" by the Delay and Material radio button handlers.
        /// </summary>
        private string CurrentItemforList1;
        /// <summary>
        /// Tool-centre coordinates in mm, stored as text, with one slot per grid row plus one for
        /// the end of the last element. Pic2Draw fills indices 0..RowCount and DataSave writes them
        /// out. The 201 slots cover the 200-row limit that the TextBox1 handlers enforce.
        /// </summary>
        private string[] DX, DY;
        /// <summary>
        /// Pixel x of the vertical reference bar in PictureBox2; the mouse readout and the measure
        /// points report x in mm measured from this bar.
        /// </summary>
        private const int VScalePos = 100;
        /// <summary>
        /// Measure-point state for PictureBox2: flag 1 is set by the first left click and flag 2 by
        /// the second.
        /// </summary>
        private bool bLastPoint1, bLastPoint2, bLastPoint3;
        /// <summary>
        /// Pixel positions of the measure points, stored as clicked; Pic2Draw converts them to mm
        /// only when it writes the labels.
        /// </summary>
        private float LastPoint1X, LastPoint1Y, LastPoint2X, LastPoint2Y, LastPoint3X, LastPoint3Y;

        /// <summary>
        /// Profile used when sizes are regenerated: "FLAT", "TRIANGLE" or "POWER", and any other
        /// text behaves as flat. It is chosen by a right click on PictureBox1, saved as the Profile
        /// line of a settings file and restored from it.
        /// </summary>
        private string DataGridViewResetMode;

        /// <summary>
        /// Startup sequence. bStartUp is still true from the constructor, so the writes made by
        /// ResetListBox1 and ResetCells do not trigger their change handlers. When the window is in
        /// normal state, FormSizePosAdjust ends in Pic1Draw, which clears the flag, so later writes
        /// in this method do reach their handlers.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            Text = MeText;
            ResetListBox1();
            ResetCells();
            PictureBox1.AllowDrop = true;
            FormSizePosAdjust();
            // Element 0 is the program path, so a count of 2 means exactly one file argument was
            // passed.
            string[] Args = Environment.GetCommandLineArgs();
            if (Args.Count() == 2)
            {
                // The extension comparison is exact, so a ".TPDS" argument is not loaded, although
                // the title below still shows it.
                if (Operators.CompareString(Path.GetExtension(Args[1]), ".tpds", false) == 0)
                    DataOpen("SET", Args[1]);

                Text = MeText + "  " + Args[1];
            }
            else if ((Args.Count()) > 2)
            {
                // With several file arguments the user picks one by its number; the default answer
                // "2" names the second file.
                string S = Interaction.InputBox("not one files!,total: " + Conversion.Str(checked(Args.Count() - 1)) + "\r\n" + "1: " + Args[1] + "\r\n" + "2: " + Args[2] + "\r\n ....., use 1st. or other?", "Select", "2");
                // Only an answer that names one of the files (1 .. count-1) opens it.
                int N = (int)Math.Round(Conversion.Val(S));
                if (Information.IsNumeric(S) && N >= 1 && N < Args.Count())
                {
                    DataOpen("SET", Args[N]);
                    Text = MeText + "  " + Args[N];
                }
            }

            PictureBox1.AllowDrop = true;
            PictureBox2.AllowDrop = true;
            // The designer starts NC3.0 checked. Unchecking it here makes tool positions save as
            // CSV until the user checks it again.
            CheckBox2.Checked = false;
            bStartUp = false;
            // Draws the geometry once. CalcAngle then recomputes TextBox3 and TextBox4 from the
            // refracted angles and velocities, rewrites the angle column and draws again. With the
            // designer defaults (42° and 63°, 2325 and 3200 m/s), the start and stop angles become
            // about 29.09° and 40.34°.
            Pic2Draw();
            CalcAngle();
        }

        /// <summary>
        /// Fills the material list with lines of the form "name : velocity m/S impedance MRayls";
        /// lines starting with "-" are section headings. SetTextBoxFromList1 depends on this
        /// layout: the first colon ends the name, the first "m" after it ends the velocity, and the
        /// first "S" and the following "M" bracket the impedance. Items are appended without
        /// clearing the list first.
        /// </summary>
        public void ResetListBox1()
        {
            ListBox1.ClearSelected();
            ListBox1.Items.Add("----X'tal/Damper----------");
            ListBox1.Items.Add("W-damper H:1400m/S 18.0MRayls");
            ListBox1.Items.Add("W-damper M:1100m/S 13.5MRayls");
            ListBox1.Items.Add("W-damper L: 850m/S 10.5MRayls");
            ListBox1.Items.Add("W-damper S:2000m/S  6.0MRayls");
            ListBox1.Items.Add("C-3 PZT 1900:4920m/S 37.4MRayls");
            ListBox1.Items.Add("M-6 Pt850:4460m/S 30.9MRayls");
            ListBox1.Items.Add("K83 650 : 5480m/S 24.7MRayls");
            ListBox1.Items.Add("C-9 PZT 25:2780m/S 21.5MRayls");
            ListBox1.Items.Add("K85 15  : 3350m/S 19.1MRayls");
            ListBox1.Items.Add("K81 15  : 3050m/S 18.9MRayls");
            ListBox1.Items.Add("F-100 20: 3260m/S 18.6MRayls");
            ListBox1.Items.Add("Crystal : 5720m/S 15.2MRayls");
            ListBox1.Items.Add("Pt0-3   : 2000m/S 10MRayls");
            ListBox1.Items.Add("PZT1-3  : 2800m/S  9.5MRayls");
            ListBox1.Items.Add("PVDF    : 1900m/S  3.4MRayls");
            ListBox1.Items.Add("PVDCN/VAC:2500m/S  3.2MRayls");
            ListBox1.Items.Add("-------- Metal -------------");
            ListBox1.Items.Add("W    \u3000 : 5460m/S 104.3MRayls");
            ListBox1.Items.Add("WC      : 6800m/S 90MRayls");
            ListBox1.Items.Add("Gold    : 3240m/S 62.5MRayls");
            ListBox1.Items.Add("Cupper  : 4700m/S 41.8MRayls");
            ListBox1.Items.Add("Silver  : 3600m/S 37.8MRayls");
            ListBox1.Items.Add("BS      : 3600m/S 30.6MRayls");
            ListBox1.Items.Add("BS  T  : 2100m/S 17.9MRayls");
            ListBox1.Items.Add("Pb      : 2160m/S 24.5MRayls");
            ListBox1.Items.Add("Tin Sn : 3364m/S 24.2MRayls");
            ListBox1.Items.Add("Tin Sn T : 1670m/S 12.2MRayls");
            ListBox1.Items.Add("Si(100) : 7492m/S 17.4MRayls");
            ListBox1.Items.Add("Tin Solder: 3200m/S 23.4MRayls");
            ListBox1.Items.Add("Na      : 2400m/S 2.2MRayls");
            ListBox1.Items.Add("Hastelloy  : 5400m/S 47MRayls");
            ListBox1.Items.Add("Hastelloy T: 3000m/S 26MRayls");
            ListBox1.Items.Add("AL2O3   : 9000m/S 33.2MRayls");
            ListBox1.Items.Add("A2017/75 : 6320m/S 17.6MRayls");
            ListBox1.Items.Add("A2017  T  : 3130m/S 8.7MRayls");
            ListBox1.Items.Add("AL      : 6420m/S 17.3MRayls");
            ListBox1.Items.Add("AL  T  : 3040m/S 8.2MRayls");
            ListBox1.Items.Add("SUS304  : 5660m/S 45MRayls");
            ListBox1.Items.Add("SUS304 T : 3120m/S 25MRayls");
            ListBox1.Items.Add("Steel   : 5920m/S 46MRayls");
            ListBox1.Items.Add("Steel T : 3200m/S 25MRayls");
            ListBox1.Items.Add("---- Plastics,Rubber -----");
            ListBox1.Items.Add("HDPS    : 2325m/S  1.21MRayls");
            ListBox1.Items.Add("PMMA  : 2730m/S  3.2MRayls");
            ListBox1.Items.Add("PEEK    : 2600m/S  3.4MRayls");
            ListBox1.Items.Add("ULTEM  : 2467m/S  3.15MRayls");
            ListBox1.Items.Add("PBI     : 2925m/S  3.8MRayls");
            ListBox1.Items.Add("U       : 2300m/S  2.76MRayls");
            ListBox1.Items.Add("Flax    : 2200m/S  2.2MRayls");
            ListBox1.Items.Add("UPE     : 2100m/S  1.05MRayls");
            ListBox1.Items.Add("EP Rubber:1500m/S  1.35MRayls");
            ListBox1.Items.Add("---Composite/Natural Material---");
            ListBox1.Items.Add("Track Bed Ballast:6200m/S 17.5MRayls");
            ListBox1.Items.Add("Marble  : 6100m/S 16MRayls");
            ListBox1.Items.Add("FlintGlass: 4260m/S 15.3MRayls");
            ListBox1.Items.Add("Sillica Glass: 5960m/S 13.2MRayls");
            ListBox1.Items.Add("Concreet H: 5400m/S 13.5MRayls");
            ListBox1.Items.Add("Mortar25%W: 4600m/S 9.2MRayls");
            ListBox1.Items.Add("Pyrex   : 5640m/S 12.6MRayls");
            ListBox1.Items.Add("Concreet : 4000m/S 9.6MRayls");
            ListBox1.Items.Add("Graphite : 2480m/S  4.2MRayls");
            ListBox1.Items.Add("SK36 Brick: 2300m/S  3.57MRayls");
            ListBox1.Items.Add("Pink Brick : 960m/S  1.5MRayls");
            ListBox1.Items.Add("Cork     :  500m/S  0.1MRayls");
            ListBox1.Items.Add("-------- Liquid -------------");
            ListBox1.Items.Add("Mercury : 1451m/S 19.7MRayls");
            ListBox1.Items.Add("HIGHZ   : 3637m/S  3.96MRayls");
            ListBox1.Items.Add("Sonycoat : 2400m/S  2.7MRayls");
            ListBox1.Items.Add("Glycerin : 1920m/S  2.5MRayls");
            ListBox1.Items.Add("Na 200degC: 2400m/S  2.35MRayls");
            ListBox1.Items.Add("SOUNDSAFE: 1650m/S  1.8MRayls");
            ListBox1.Items.Add("Water20℃: 1480m/S  1.48MRayls");
            ListBox1.Items.Add("PYLOGEL  : 1200m/S  1.32MRayls");
            ListBox1.Items.Add("Light Oil: 1324m/S  1.07MRayls");
            ListBox1.Items.Add("Silicon Oil:1000m/S  0.95MRayls");
            ListBox1.Items.Add("-------- Gas -------------");
            ListBox1.Items.Add("Cl2     : 200m/S  0.0007MRayls");
            ListBox1.Items.Add("Air     : 332m/S  0.0004MRayls");
            ListBox1.Items.Add("H2      : 1300m/S  0.0007MRayls");

            // FindString matches by prefix, and setting SelectedIndex raises SelectedIndexChanged.
            // At load bStartUp is still set, so this selection does not overwrite the velocity
            // boxes.
            ListBox1.SelectedIndex = ListBox1.FindString("ULTEM  : 2467m/S  3.15MRayls");
        }

        /// <summary>
        /// Copies the selected material into the velocity and impedance boxes of the side chosen by
        /// the radio buttons. Delay writes TextBox5 and TextBox7; Material writes TextBox6 and
        /// TextBox8. Writing TextBox5 or TextBox6 raises their change handlers, which then
        /// recompute the angles or redraw.
        /// </summary>
        public void SetTextBoxFromList1()
        {
            string s, S0, S1, S2;

            // Does nothing while bStartUp is set or when no entry is selected.
            if (!bStartUp && !ReferenceEquals(ListBox1.SelectedItem, null))
            {
                s = Convert.ToString(ListBox1.SelectedItem);
                // Section headings begin with "-" and are skipped, so clicking one changes no box.
                if (Operators.CompareString(Strings.Mid(s, 1, 1), "-", false) != 0)
                {
                    S0 = Strings.Trim(Strings.Mid(s, 1, checked(Strings.InStr(s, ":", CompareMethod.Binary) - 1)));
                    // The names "Above" and "Bellow" copy one velocity box into the other instead
                    // of parsing numbers, and they act only when the Delay radio button is
                    // checked.
                    if (Operators.CompareString(S0, "Above", false) == 0)
                    {
                        if ((RadioButton1.Checked))
                            TextBox6.Text = TextBox5.Text;
                    }
                    else if (Operators.CompareString(S0, "Bellow", false) == 0)
                    {
                        if ((RadioButton1.Checked))
                            TextBox5.Text = TextBox6.Text;
                    }
                    else
                    {
                        // Worked example for "ULTEM  : 2467m/S  3.15MRayls". After the colon the
                        // text is " 2467m/S  3.15MRayls", which gives the velocity "2467". The
                        // part after "S" is "  3.15MRayls", and the text up to "M" gives the
                        // impedance "3.15".
                        s = Strings.Mid(s, checked(Strings.InStr(s, ":", CompareMethod.Binary) + 1));
                        // The velocity runs up to the first "m" after the colon.
                        S1 = Strings.Trim(Strings.Mid(s, 1, checked(Strings.InStr(s, "m", CompareMethod.Binary) - 1)));
                        s = Strings.Mid(s, checked(Strings.InStr(s, "S", CompareMethod.Binary) + 1));
                        S2 = Strings.Trim(Strings.Mid(s, 1, checked(Strings.InStr(s, "M", CompareMethod.Binary) - 1)));
                        // Both radio buttons sit in GroupBox1, so only one of them is checked and
                        // only one of these two blocks writes.
                        if ((RadioButton1.Checked))
                        {
                            TextBox7.Text = S2;
                            TextBox5.Text = S1;
                        }

                        if ((RadioButton2.Checked))
                        {
                            TextBox8.Text = S2;
                            TextBox6.Text = S1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cell edits are not applied here. Edited values take effect at the next Pic1Draw or
        /// Pic2Draw, since both read the grid directly.
        /// </summary>
        private void DataGridView1_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if ((!bStartUp))
            {
            }
        }

        /// <summary>
        /// Normalises the size column so it sums to 1 and draws it as horizontal bars, one per row,
        /// over a set of reference lines. It sets bStartUp for its duration and clears it at the
        /// end, whatever the caller had set.
        /// </summary>
        private void Pic1Draw()
        {
            bStartUp = true;
            int I;
            float MaxT = 0;
            // The first pass sums the sizes and the second divides each by that sum and reformats
            // it. For example, sizes 1, 1 and 2 sum to 4 and become 0.2500, 0.2500 and 0.5000.
            // Because each draw starts with this step, sizes that are typed, clicked or generated
            // need not add up to 1.
            for (I = 0; I <= checked(DataGridView1.RowCount - 1); I++)
                MaxT = (float)(MaxT + Conversion.Val(DataGridView1.Rows[I].Cells[2].Value));
            for (I = 0; I <= checked(DataGridView1.RowCount - 1); I++)
                DataGridView1.Rows[I].Cells[2].Value = Strings.Format(Conversion.Val(DataGridView1.Rows[I].Cells[2].Value) / MaxT, sFormatTextElement);
            var image = new Bitmap(PictureBox1.Width, PictureBox1.Height);
            // dy is the pixel height of one row band; each bar is drawn at the vertical centre of
            // its band.
            float dy = (float)image.Height / DataGridView1.RowCount;
            float Yd = image.Width;

            float Xd = DispXscaleFac * RayTotalNo;
            var p = new Pen(Color.Black, 3f);
            // The pen width drops with row density: 3 pixels normally, 2 when a row band is under
            // 2 pixels tall, and 1 when it is under 1 pixel. A 742-pixel picture with 39 rows
            // gives about 19 pixels per row, so the 3-pixel pen is kept.
            if (image.Height < DataGridView1.RowCount)
            {
                p.Width = 1.0f;
            }
            else if (image.Height < 2f * DataGridView1.RowCount)
            {
                p.Width = 2.0f;
            }

            var p1 = new Pen(Color.LightGray, 1f);
            var p2 = new Pen(Color.Green, 1f);
            var p1X = new Pen(Color.Red, 3f);
            if (image.Height < DataGridView1.RowCount)
            {
                p1X.Width = 1.0f;
            }
            else if (image.Height < 2f * DataGridView1.RowCount)
            {
                p1X.Width = 2.0f;
            }

            Graphics g = Graphics.FromImage(image);
            g.Clear(Color.White);
            g.DrawLine(Pens.Gray, 0, 0, 0, image.Height);
            int i = 1;
            // Reference lines sit at x = √2^(6−i)·0.2·width for i = 1..14. i = 6 is the green
            // line, where a size of exactly 1/RayTotalNo ends; each step of i divides the position
            // by √2, so two steps halve it. For a width of 200, the green line is at 40 pixels, i
            // = 4 is at 80 and i = 8 is at 20, and lines past the width fall outside the image.
            do
            {
                float x = System.Convert.ToSingle(Math.Pow(Math.Sqrt(2d), checked(6 - i)) * DispXscaleFac * Yd);
                float x2 = x;
                float y = 0;
                float y2 = image.Height;
                if ((i == 6))
                {
                    g.DrawLine(p2, x, y, x2, y2);
                }
                else
                {
                    g.DrawLine(p1, x, y, x2, y2);
                }

                i = checked(i + 1);
            }
            while (i <= 14);
            int j;
            // Bar length is 0.2·RayTotalNo·width·size. Bars that reach the full width turn red:
            // the test 0.2·RayTotalNo·size ≥ 1 means size ≥ 5/RayTotalNo, which is about 0.128
            // with 39 rows.
            for (j = 0; j <= checked(DataGridView1.RowCount - 1); j++)
            {
                float x = 0;
                float x2 = (float)(Xd * Yd * Conversion.Val(DataGridView1.Rows[j].Cells[2].Value));
                float y = (float)(dy * (0.5d + j));
                float y2 = y;
                if ((Xd * Conversion.Val(DataGridView1.Rows[j].Cells[2].Value) < 1d))
                    g.DrawLine(p, x, y, x2, y2);
                else
                    g.DrawLine(p1X, x, y, x2, y2);
            }

            g.Dispose();
            p.Dispose();
            p1.Dispose();
            p2.Dispose();
            p1X.Dispose();
            // The new bitmap is assigned before the old one is disposed, so the PictureBox never
            // holds a disposed image and each redraw frees the previous bitmap.
            Image OldImage = PictureBox1.Image;
            PictureBox1.Image = image;
            if (OldImage != null)
                OldImage.Dispose();
            bStartUp = false;
        }

        /// <summary>
        /// Reset rebuilds the grid from TextBox1 with the current profile and redraws both
        /// pictures, replacing any edited sizes.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
            {
                ResetCells();
                Pic2Draw();
            }
        }

        private void Button8_Click(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                InsertCells();
        }

        /// <summary>
        /// Doubles the resolution: N rows become 2N−1. Each original row moves to index 2I, and a
        /// new midpoint row, averaging the angle and size of its neighbours, goes in between.
        /// Angles 10, 20, 30 become 10, 15, 20, 25, 30. Pic1Draw then renormalises the sizes,
        /// because the inserted rows add to the total.
        /// </summary>
        private void InsertCells()
        {
            if ((bStartUp))
                return;
            bStartUp = true;
            // Number of  Rays
            RayTotalNo = (int)Math.Round(Conversion.Val(TextBox1.Text));
            // TextBox1 is written while bStartUp is set, so TextBox1_TextChanged does not rebuild
            // the grid with reset values.
            TextBox1.Text = Convert.ToString(checked(RayTotalNo * 2 - 1));
            var SaveAng = new float[checked(RayTotalNo + 1)];
            var SaveBei = new float[checked(RayTotalNo + 1)];

            int I;
            float B2;
            float E2;
            // The old values are copied out before the row count changes, because the rows are
            // then overwritten in place.
            for (I = checked(RayTotalNo - 1); I >= 0; I += -1)
            {
                SaveAng[I] = (float)Conversion.Val(DataGridView1.Rows[I].Cells[1].Value);
                SaveBei[I] = (float)Conversion.Val(DataGridView1.Rows[I].Cells[2].Value);
            }
            DataGridView1.ColumnCount = 3;
            DataGridView1.RowCount = checked(RayTotalNo * 2 - 1);
            for (I = checked(RayTotalNo * 2 - 2); I >= 0; I += -1)
                DataGridView1.Rows[I].Cells[0].Value = checked(I + 1).ToString();
            // Each original value goes to its even slot, and each midpoint is taken from SaveAng
            // and SaveBei, not from cells that have already been rewritten.
            for (I = checked(RayTotalNo - 1); I >= 1; I += -1)
            {
                DataGridView1.Rows[checked(2 * I)].Cells[1].Value = Strings.Format(SaveAng[I], sFormatTextAngle3);
                B2 = ((SaveAng[I] + SaveAng[checked(I - 1)]) / 2f);
                DataGridView1.Rows[checked(2 * I - 1)].Cells[1].Value = Strings.Format(B2, sFormatTextAngle3);
                DataGridView1.Rows[checked(2 * I)].Cells[2].Value = Strings.Format(SaveBei[I], sFormatTextElement);
                E2 = ((SaveBei[I] + SaveBei[checked(I - 1)]) / 2f);
                DataGridView1.Rows[checked(2 * I - 1)].Cells[2].Value = Strings.Format(E2, sFormatTextElement);
            }

            // Row 0 has no lower neighbour, so its values are copied unchanged.
            DataGridView1.Rows[0].Cells[1].Value = Strings.Format(SaveAng[0], sFormatTextAngle3);
            DataGridView1.Rows[0].Cells[2].Value = Strings.Format(SaveBei[0], sFormatTextElement);
            RayTotalNo = checked(RayTotalNo * 2 - 1);
            Pic1Draw();
            Pic2Draw();
            bStartUp = false;
        }

        /// <summary>
        /// Rebuilds the grid for the ray count in TextBox1. It writes the row numbers, the linear
        /// incident angles from TextBox3 and TextBox4, and the sizes from the current profile, then
        /// redraws PictureBox1. The caller's bStartUp is restored at the end, which also undoes
        /// Pic1Draw clearing it.
        /// </summary>
        private void ResetCells()
        {
            RayTotalNo = (int)Math.Round(Conversion.Val(TextBox1.Text));
            StartAngle = (float)Conversion.Val(TextBox3.Text);
            StopAngle = (float)Conversion.Val(TextBox4.Text);
            bool bCallerStartUp = bStartUp;
            bStartUp = true;
            DataGridView1.ColumnCount = 3;
            DataGridView1.RowCount = RayTotalNo;
            DataGridView1.Columns[0].HeaderText = "No";
            DataGridView1.Columns[1].HeaderText = "E.Angle";
            DataGridView1.Columns[2].HeaderText = "Size/1";
            DataGridView1.Columns[0].Width = 30;
            DataGridView1.Columns[1].Width = 50;
            DataGridView1.Columns[2].Width = 55;
            for (int I = 0; I <= checked(RayTotalNo - 1); I++)
            {
                // Row 0 is labelled "1 X", and DataSave writes this label as that row's number.
                if ((I == 0))
                    DataGridView1.Rows[I].Cells[0].Value = "1 X";
                else
                    DataGridView1.Rows[I].Cells[0].Value = checked(I + 1).ToString();
                // Angles step by (Stop − Start)/N from Start, so the last row ends one step short
                // of Stop. With 33° to 47° and 39 rows the step is about 0.359°, and row 38 gets
                // 33 + 38·14/39 ≈ 46.641°.
                DataGridView1.Rows[I].Cells[1].Value = Strings.Format(StartAngle + I * (StopAngle - StartAngle) / RayTotalNo, sFormatTextAngle3);
            }

            ResetDatasGridView(DataGridViewResetMode);
            Pic1Draw();
            bStartUp = bCallerStartUp;
        }

        /// <summary>
        /// Rewrites only the angle column, with the same linear spread as ResetCells, and keeps the
        /// sizes. It indexes rows 0 to TextBox1−1, so the grid must already have that many rows.
        /// </summary>
        private void ChangeCellAngles()
        {
            RayTotalNo = (int)Math.Round(Conversion.Val(TextBox1.Text));
            StartAngle = (float)Conversion.Val(TextBox3.Text);
            StopAngle = (float)Conversion.Val(TextBox4.Text);
            bool bCallerStartUp = bStartUp;
            bStartUp = true;
            DataGridView1.ColumnCount = 3;
            for (int I = 0; I <= checked(RayTotalNo - 1); I++)
                DataGridView1.Rows[I].Cells[1].Value = Strings.Format(StartAngle + I * (StopAngle - StartAngle) / RayTotalNo, sFormatTextAngle3);
            Pic1Draw();
            bStartUp = bCallerStartUp;
        }

        /// <summary>
        /// Sets every size to 1/N for the ray count in TextBox1 and redraws the size graph; 39 rays
        /// give 0.0256 each.
        /// </summary>
        private void ChangeCellElementSameAll()
        {
            RayTotalNo = (int)Math.Round(Conversion.Val(TextBox1.Text));
            StartAngle = (float)Conversion.Val(TextBox3.Text);
            StopAngle = (float)Conversion.Val(TextBox4.Text);
            bool bCallerStartUp = bStartUp;
            bStartUp = true;
            for (int I = 0; I <= checked(RayTotalNo - 1); I++)
                DataGridView1.Rows[I].Cells[2].Value = Strings.Format(1d / RayTotalNo, sFormatTextElement);
            Pic1Draw();
            bStartUp = bCallerStartUp;
        }

        /// <summary>
        /// Counts outside 10–200 are ignored and the grid keeps its rows. A valid count rebuilds
        /// the grid through ResetCells, which replaces edited sizes with the current profile.
        /// </summary>
        private void TextBox1_TextChanged(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else if ((Conversion.Val(TextBox1.Text) > 200d))
            {
            }
            else if ((Conversion.Val(TextBox1.Text) < 10d))
            {
            }
            else
            {
                ResetCells();
                Pic2Draw();
            }
        }

        /// <summary>
        /// The wheel passes the range 10 to 200 with step 1 to
        /// MouseAndKeys.MouseWheelChangeTextData; the text change that results rebuilds the grid.
        /// </summary>
        private void TextBox1_MouseWheel(object sender, MouseEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                TextBox1.Text = MouseAndKeys.MouseWheelChangeTextData(TextBox1.Text, e.Delta, 10d, 200d, 1d);
        }

        /// <summary>
        /// This key handler has no bStartUp check of its own, but a write made while the flag is
        /// set still does nothing, because TextBox1_TextChanged checks it.
        /// </summary>
        private void TextBox1_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox1.Text = MouseAndKeys.KeyUpDownChangeTextData(TextBox1.Text, e.KeyValue, 10d, 200d, 1d, 10d);
        }

        /// <summary>
        /// The crystal size only scales the element chain in the drawing, so only PictureBox2 is
        /// redrawn.
        /// </summary>
        private void TextBox2_TextChanged(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                Pic2Draw();
        }

        private void TextBox2_MouseWheel(object sender, MouseEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                TextBox2.Text = MouseAndKeys.MouseWheelChangeTextData(TextBox2.Text, e.Delta, 1d, 100d, 1d);
        }

        private void TextBox2_KeyUp(object sender, KeyEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                TextBox2.Text = MouseAndKeys.KeyUpDownChangeTextData(TextBox2.Text, e.KeyValue, 1d, 100d, 1d, 10d);
        }

        /// <summary>
        /// TextBox3 is disabled in the designer, so the user cannot type here. CalcAngle writes it
        /// with bStartUp set, and this handler skips those writes.
        /// </summary>
        private void TextBox3_TextChanged(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
            {
                CalcAngle();
                Pic2Draw();
            }
        }

        /// <summary>
        /// Wheel changes to the start angle run only when the stop angle box holds a number.
        /// </summary>
        private void TextBox3_MouseWheel(object sender, MouseEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else if (!Information.IsNumeric(TextBox4.Text))
            {
            }
            else
                TextBox3.Text = MouseAndKeys.MouseWheelChangeTextData(TextBox3.Text, e.Delta, 0d, 90d, 0.1d);
        }

        /// <summary>
        /// Resizes during startup or while a file is loading are ignored.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
            {
                FormSizePosAdjust();
                Pic2Draw();
            }
        }

        /// <summary>
        /// Lays out the form, in normal window state only. It enforces a minimum size of 1000×800,
        /// places the grid, PictureBox1 and the group boxes from left to right, and lets
        /// PictureBox2 fill the rest, with the three readout labels pinned to its corners. It ends
        /// with Pic1Draw because PictureBox1's height may have changed; Form1_Resize redraws
        /// PictureBox2 afterwards.
        /// </summary>
        public void FormSizePosAdjust()
        {
            if ((WindowState != FormWindowState.Normal))
            {
            }
            else
            {
                if ((Width < 1000))
                    Width = 1000;
                if ((Height < 800))
                    Height = 800;
                DataGridView1.Left = 2;
                DataGridView1.Top = checked(TextBox1.Top + TextBox1.Height + 2);
                DataGridView1.Height = checked(Height - 28 - DataGridView1.Top - 2 + 8);
                DataGridView1.Width = 180;
                PictureBox1.Top = checked(DataGridView1.Top + 22);
                PictureBox1.Height = checked(Height - 28 - PictureBox1.Top - 8 - 8);
                PictureBox1.Left = checked(DataGridView1.Left + DataGridView1.Width + 2);
                PictureBox1.Width = 200;
                Button6.Top = checked(PictureBox1.Top - Button6.Height - 2);
                Button7.Top = Button6.Top;
                Button10.Top = Button6.Top;
                Button6.Left = PictureBox1.Left;
                Button7.Left = checked(Button6.Left + Button6.Width + 2);
                Button10.Left = checked(Button7.Left + Button7.Width + 2);
                GroupBox3.Left = checked(PictureBox1.Left + PictureBox1.Width + 2);
                GroupBox2.Left = checked(GroupBox3.Left + GroupBox3.Width + 2);
                GroupBox1.Left = GroupBox3.Left;
                GroupBox4.Left = GroupBox3.Left;
                GroupBox2.Top = GroupBox3.Top;
                GroupBox1.Top = checked(GroupBox3.Top + GroupBox3.Height + 2);
                GroupBox4.Top = checked(GroupBox1.Top + GroupBox1.Height + 2);
                PictureBox2.Top = checked(GroupBox4.Top + GroupBox4.Height + 2);
                PictureBox2.Left = checked(PictureBox1.Left + PictureBox1.Width + 2);
                // PictureBox2 takes the remaining width and height, so its bitmap size and Y0 (a
                // quarter of its height) change with the window.
                PictureBox2.Width = checked(Width - PictureBox2.Left - 2 - 16);
                PictureBox2.Height = checked(Height - PictureBox2.Top - 28 - 8 - 4);
                Label14.Top = checked(PictureBox2.Top + 2);
                Label14.Left = checked(PictureBox2.Left + 12);
                Label15.Top = checked(PictureBox2.Top + PictureBox2.Height - Label15.Height - 3);
                Label15.Left = checked(PictureBox2.Left + 12);
                Label16.Top = checked(Label15.Top - Label16.Height - 2);
                Label16.Left = Label15.Left;
                Button3.Left = checked(Button5.Left + Button5.Width + 2);
                CheckBox2.Left = checked(Button3.Left + Button3.Width + 2);
                Pic1Draw();
            }
        }

        private void PictureBox1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Turns the pointer position in PictureBox1 back into grid terms: the row index, the size
        /// in units of 1/N, and the actual size. With a width of 200 and 39 rays, x = 40 reads as
        /// Normalized 1.00 and Value 0.0256. The row comes from integer division of the pixel y by
        /// the rounded band height, so it is zero-based.
        /// </summary>
        private void PictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
            {
                int RayNo = (int)Math.Round(Conversion.Val(TextBox1.Text));
                float dy = (float)PictureBox1.Height / RayNo;
                string EX = Strings.Format(e.X / (DispXscaleFac * PictureBox1.Width), "0.00");
                string EX1 = Strings.Format((float)e.X / RayNo / (DispXscaleFac * PictureBox1.Width), "0.0000");
                string EY = Strings.Format(e.Y / (long)Math.Round(dy), "000");
                Label15.Text = "No=" + EY + " Normalized=" + EX + " Value=" + EX1;
            }
        }

        /// <summary>
        /// A left click sets the size of the row under the pointer from its x position, the inverse
        /// of the bar drawing: size = x / width / 0.2 / N. With a width of 200 and 39 rows, x = 80
        /// gives 0.0513, twice the flat size, before Pic1Draw renormalises the column. A right
        /// click picks a profile and regenerates every size.
        /// </summary>
        private void PictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if ((bStartUp))
                return;

            if ((e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                int RayNo = DataGridView1.RowCount;
                float dy = (float)PictureBox1.Height / RayNo;
                // round(y/dy − 0.5) maps the pixel to the row band it lies in, except at band
                // edges, where Math.Round rounds to even. Pixels from 0 to height−1 stay within
                // rows 0 to N−1.
                int I = checked((int)Math.Round(e.Y / dy - 0.5d));
                string EX1 = Strings.Format(e.X / (double)PictureBox1.Width / DispXscaleFac / RayNo, sFormatTextElement);
                DataGridView1.Rows[I].Cells[2].Value = EX1;
                Pic1Draw();
                Pic2Draw();
            }
            else if ((e.Button == System.Windows.Forms.MouseButtons.Right))
            {
                string S = "1: Triangle" + "\r\n" + "2: Power" + "\r\n" + "3: Flat" + "\r\n" + "Input No or Type Name!";
                S = Interaction.InputBox(S, "Please Select Type!", DataGridViewResetMode);
                // Accepts the number or the name in any letter case. Anything else, including the
                // empty text of a cancelled box, falls back to FLAT.
                if (Operators.CompareString(S, "1", false) == 0 | Operators.CompareString(S.ToUpper(), "TRIANGLE", false) == 0)
                    DataGridViewResetMode = "TRIANGLE";
                else if (Operators.CompareString(S, "2", false) == 0 | Operators.CompareString(S.ToUpper(), "POWER", false) == 0)
                    DataGridViewResetMode = "POWER";
                else if (Operators.CompareString(S, "3", false) == 0 | Operators.CompareString(S.ToUpper(), "FLAT", false) == 0)
                    DataGridViewResetMode = "FLAT";
                else
                    DataGridViewResetMode = "FLAT";
                ResetDatasGridView(DataGridViewResetMode);
            }

            Pic1Draw();
            Pic2Draw();
        }

        /// <summary>
        /// Writes new sizes into the grid for profile S, using the ray count in TextBox1 and the
        /// slope in TextBox18. The values are stored as floats rather than formatted text; the next
        /// Pic1Draw scales them to sum to 1 and formats them.
        /// </summary>
        public void ResetDatasGridView(string S)
        {
            float para = (float)Conversion.Val(TextBox18.Text);
            int RayNo = (int)Math.Round(Conversion.Val(TextBox1.Text));
            var Angle1 = (float)Conversion.Val(TextBox10.Text);
            var Angle2 = (float)Conversion.Val(TextBox9.Text);
            var Thick = (float)Conversion.Val(TextBox16.Text);
            // P1 and P2 are the plate thickness divided by the sine of the refracted start and
            // stop angles; only POWER uses them.
            var P1 = (float)(Thick / Math.Sin(Math.PI * Angle1 / 180d));
            var P2 = (float)(Thick / Math.Sin(Math.PI * Angle2 / 180d));
            if ((Operators.CompareString(S, "FLAT", false) == 0))
            {
                for (int I = 0; I <= checked(RayNo - 1); I++)
                    DataGridView1.Rows[I].Cells[2].Value = 1f / RayNo;
            }
            else if ((Operators.CompareString(S, "TRIANGLE", false) == 0))
            {
                // TRIANGLE is a straight ramp about the middle row: size = 1/N + (I −
                // N/2)·slope/N². Row 0 gets (1 − slope/2)/N, so a slope of −2 starts at 2/N. With
                // N = 39, rows 0 and 38 come to 0.0513 and 0.0013, and the column sums to about
                // 1.026 before it is renormalised.
                para = (float)(para / Math.Pow(RayNo, 2.0d));
                for (int I = 0; I <= checked(RayNo - 1); I++)
                    DataGridView1.Rows[I].Cells[2].Value = 1f / RayNo + (float)(I - RayNo / 2d) * para;
            }
            else if ((Operators.CompareString(S, "POWER", false) == 0))
            {
                float pow2;
                // POWER is geometric, with the per-row ratio set to (P1/P2)^(2*slope/N). P1 and P2
                // are Mat.Th divided by the sine of the start and stop refracted angles.
                pow2 = (float)Math.Pow(P1 * P1 / P2 / P2, (float)(para / RayNo));
                // Each row is pow2 times the one before. With thickness 20, angles 42° and 63°,
                // slope −2 and 39 rows: P1 ≈ 29.89, P2 ≈ 22.45 and pow2 ≈ 0.971, so the last row
                // is about 0.33 of the first.
                for (int I = 0; I <= checked(RayNo - 1); I++)
                    DataGridView1.Rows[I].Cells[2].Value = 1f / RayNo * Math.Pow(pow2, I);
            }
            else
            {
                // Any other profile name, such as one read from a settings file, gives the same
                // flat sizes as FLAT.
                for (int I = 0; I <= checked(RayNo - 1); I++)
                    DataGridView1.Rows[I].Cells[2].Value = 1f / RayNo;
            }
        }

        private void PictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            if ((bStartUp))
            {
            }
        }

        /// <summary>
        /// Key steps on the start angle apply only when the stop angle box holds a number; the
        /// range passed is 0 to 90 degrees.
        /// </summary>
        private void TextBox3_KeyUp(object sender, KeyEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else if (!Information.IsNumeric(TextBox4.Text))
            {
            }
            else
                TextBox3.Text = MouseAndKeys.KeyUpDownChangeTextData(TextBox3.Text, e.KeyValue, 0d, 90d, 0.001d, 10d, 0.1d);
        }

        /// <summary>
        /// Unlike the start angle box, a change to the stop angle only redraws; it does not
        /// recompute the angles.
        /// </summary>
        private void TextBox4_TextChanged(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                Pic2Draw();
        }

        private void TextBox4_MouseWheel(object sender, MouseEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else if (!Information.IsNumeric(TextBox3.Text))
            {
            }
            else
                TextBox4.Text = MouseAndKeys.MouseWheelChangeTextData(TextBox4.Text, e.Delta, 0d, 90d, 0.1d);
        }

        private void TextBox4_KeyUp(object sender, KeyEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else if (!Information.IsNumeric(TextBox3.Text))
            {
            }
            else
                TextBox4.Text = MouseAndKeys.KeyUpDownChangeTextData(TextBox4.Text, e.KeyValue, 0d, 90d, 0.001d, 10d, 0.1d);
        }

        /// <summary>
        /// With "Only Delayl Velocity" checked, a delay velocity change only redraws. The grid's
        /// element angles stay as they are and only the refracted rays move. Otherwise CalcAngle
        /// recomputes the incident angles and rewrites the angle column.
        /// </summary>
        private void TextBox5_TextChanged(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else if ((CheckBox5.Checked))
            {
                Pic2Draw();
            }
            else
            {
                CalcAngle();
            }
        }

        /// <summary>
        /// Wheel range is 100 to 20000 in steps of 10, applied only when TextBox3 holds a number.
        /// </summary>
        private void TextBox5_MouseWheel(object sender, MouseEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else if (!Information.IsNumeric(TextBox3.Text))
            {
            }
            else
                TextBox5.Text = MouseAndKeys.MouseWheelChangeTextData(TextBox5.Text, e.Delta, 100d, 20000d, 10d);
        }

        private void TextBox5_KeyUp(object sender, KeyEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                TextBox5.Text = MouseAndKeys.KeyUpDownChangeTextData(TextBox5.Text, e.KeyValue, 100d, 20000d, 10d, 1000d, 100d);
        }

        /// <summary>
        /// Same split for the material velocity, controlled by "Only Material Velocity".
        /// </summary>
        private void TextBox6_TextChanged(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else if ((CheckBox4.Checked))
            {
                Pic2Draw();
            }
            else
            {
                CalcAngle();
            }
        }

        private void TextBox6_KeyUp(object sender, KeyEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                TextBox6.Text = MouseAndKeys.KeyUpDownChangeTextData(TextBox6.Text, e.KeyValue, 100d, 20000d, 10d, 1000d, 100d);
        }

        private void TextBox6_MouseWheel(object sender, MouseEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else if (!Information.IsNumeric(TextBox3.Text))
            {
            }
            else
                TextBox6.Text = MouseAndKeys.MouseWheelChangeTextData(TextBox6.Text, e.Delta, 100d, 20000d, 10d);
        }

        /// <summary>
        /// A change to a refracted angle recomputes both incident angles, rewrites the angle column
        /// and redraws; the sizes are left as they are.
        /// </summary>
        private void TextBox9_TextChanged(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
            {
                CalcAngle();
            }
        }

        private void TextBox9_MouseWheel(object sender, MouseEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                TextBox9.Text = MouseAndKeys.MouseWheelChangeTextData(TextBox9.Text, e.Delta, 0d, 90d, 0.1d);
        }

        private void TextBox9_KeyUp(object sender, KeyEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                TextBox9.Text = MouseAndKeys.KeyUpDownChangeTextData(TextBox9.Text, e.KeyValue, 0d, 90d, 0.1d, 10d, 1d);
        }

        private void TextBox10_TextChanged(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
            {
                CalcAngle();
            }
        }

        private void TextBox10_MouseWheel(object sender, MouseEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                TextBox10.Text = MouseAndKeys.MouseWheelChangeTextData(TextBox10.Text, e.Delta, 0d, 90d, 0.1d);
        }

        private void TextBox10_KeyUp(object sender, KeyEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                TextBox10.Text = MouseAndKeys.KeyUpDownChangeTextData(TextBox10.Text, e.KeyValue, 0d, 90d, 0.1d, 10d, 1d);
        }

        /// <summary>
        /// The scale, position, plate, tool and skip boxes affect only the drawing, so each of
        /// their change handlers just redraws PictureBox2.
        /// </summary>
        private void TextBox11_TextChanged(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                Pic2Draw();
        }

        /// <summary>
        /// The wheel keeps the scale between 0.1 and 1000 pixels per mm; Pic2Draw also raises
        /// anything below 0.01 to 0.01.
        /// </summary>
        private void TextBox11_MouseWheel(object sender, MouseEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                TextBox11.Text = MouseAndKeys.MouseWheelChangeTextData(TextBox11.Text, e.Delta, 0.1d, 1000d, 0.1d);
        }

        private void TextBox11_KeyUp(object sender, KeyEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                TextBox11.Text = MouseAndKeys.KeyUpDownChangeTextData(TextBox11.Text, e.KeyValue, 0.01d, 1000d, 0.01d, 100d, 1d);
        }

        /// <summary>
        /// Xpos moves the whole drawing sideways by Xpos·scale pixels and is also subtracted from
        /// the saved tool x coordinates.
        /// </summary>
        private void TextBox12_TextChanged(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                Pic2Draw();
        }

        private void TextBox12_MouseWheel(object sender, MouseEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                TextBox12.Text = MouseAndKeys.MouseWheelChangeTextData(TextBox12.Text, e.Delta, -2000d, 2000d, 1d);
        }

        private void TextBox12_KeyUp(object sender, KeyEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                TextBox12.Text = MouseAndKeys.KeyUpDownChangeTextData(TextBox12.Text, e.KeyValue, -2000d, 2000d, 1d, 101d);
        }

        /// <summary>
        /// Y Pos moves the plate and the chain vertically by YPos·scale pixels.
        /// </summary>
        private void TextBox13_TextChanged(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                Pic2Draw();
        }

        private void TextBox13_MouseWheel(object sender, MouseEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                TextBox13.Text = MouseAndKeys.MouseWheelChangeTextData(TextBox13.Text, e.Delta, -2000d, 2000d, 1d);
        }

        private void TextBox13_KeyUp(object sender, KeyEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                TextBox13.Text = MouseAndKeys.KeyUpDownChangeTextData(TextBox13.Text, e.KeyValue, -2000d, 2000d, 1d, 10d);
        }

        /// <summary>
        /// X'tal.H is the height in mm of the first element's start point above the plate top.
        /// </summary>
        private void TextBox14_TextChanged(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                Pic2Draw();
        }

        private void TextBox14_MouseWheel(object sender, MouseEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                TextBox14.Text = MouseAndKeys.MouseWheelChangeTextData(TextBox14.Text, e.Delta, 0d, 100d, 0.1d);
        }

        private void TextBox14_KeyUp(object sender, KeyEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                TextBox14.Text = MouseAndKeys.KeyUpDownChangeTextData(TextBox14.Text, e.KeyValue, 0d, 100d, 0.01d, 1d, 0.1d);
        }

        /// <summary>
        /// Tool Dia; Pic2Draw uses half of it as the radius by which the tool centre is offset.
        /// </summary>
        private void TextBox15_TextChanged(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                Pic2Draw();
        }

        private void TextBox15_MouseWheel(object sender, MouseEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                TextBox15.Text = MouseAndKeys.MouseWheelChangeTextData(TextBox15.Text, e.Delta, 0.1d, 10d, 0.1d);
        }

        private void TextBox15_KeyUp(object sender, KeyEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                TextBox15.Text = MouseAndKeys.KeyUpDownChangeTextData(TextBox15.Text, e.KeyValue, 0.1d, 10d, 0.01d, 1d, 0.1d);
        }

        /// <summary>
        /// Mat.Th is the plate thickness in mm, used for the plate outline and for the refracted
        /// ray paths.
        /// </summary>
        private void TextBox16_TextChanged(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                Pic2Draw();
        }

        private void TextBox16_MouseWheel(object sender, MouseEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                TextBox16.Text = MouseAndKeys.MouseWheelChangeTextData(TextBox16.Text, e.Delta, 0.1d, 1000d, 0.1d);
        }

        private void TextBox16_KeyUp(object sender, KeyEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                TextBox16.Text = MouseAndKeys.KeyUpDownChangeTextData(TextBox16.Text, e.KeyValue, 0.1d, 1000d, 0.1d, 10d, 1d);
        }

        /// <summary>
        /// Skip runs from 1 to 15: only every n-th ray is drawn, plus the middle one. Pic2Draw
        /// clamps the value to the same range.
        /// </summary>
        private void TextBox17_TextChanged(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                Pic2Draw();
        }

        private void TextBox17_MouseWheel(object sender, MouseEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                TextBox17.Text = MouseAndKeys.MouseWheelChangeTextData(TextBox17.Text, e.Delta, 1d, 15d, 1d);
        }

        private void TextBox17_KeyUp(object sender, KeyEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                TextBox17.Text = MouseAndKeys.KeyUpDownChangeTextData(TextBox17.Text, e.KeyValue, 1d, 15d, 1d, 10d);
        }

        /// <summary>
        /// A slope change regenerates every size with the current profile, replacing hand-edited
        /// sizes, and then redraws both pictures.
        /// </summary>
        private void TextBox18_TextChanged(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
            {
                ResetDatasGridView(DataGridViewResetMode);
                Pic1Draw();
                Pic2Draw();
            }
        }

        private void TextBox18_MouseWheel(object sender, MouseEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                TextBox18.Text = MouseAndKeys.MouseWheelChangeTextData(TextBox18.Text, e.Delta, -10d, 10d, 0.1d);
        }

        private void TextBox18_KeyUp(object sender, KeyEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                TextBox18.Text = MouseAndKeys.KeyUpDownChangeTextData(TextBox18.Text, e.KeyValue, -10d, 10d, 0.1d, 1d);
        }

        /// <summary>
        /// List picks made while bStartUp is set, such as the selection made at load, are ignored.
        /// </summary>
        private void ListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                SetTextBoxFromList1();
        }

        private void RadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                CurrentItemforList1 = "TextBox5";
        }

        private void RadioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                CurrentItemforList1 = "TextBox6";
        }

        /// <summary>
        /// Converts the refracted start and stop angles in TextBox10 and TextBox9 into incident
        /// angles with asin(V1/V2·sin θ), where V1 is the delay velocity and V2 the material
        /// velocity. It writes them into TextBox3 and TextBox4, rebuilds the angle column and
        /// redraws. With 2325 and 3200 m/s, 42° gives asin(0.7266·0.6691) ≈ 29.09° and 63° gives
        /// about 40.34°. If V1/V2·sin θ exceeds 1, Math.Asin returns NaN.
        /// </summary>
        public void CalcAngle()
        {
            float Angle_L, Angle_S;
            var Angle1 = (float)Conversion.Val(TextBox10.Text);
            var Angle2 = (float)Conversion.Val(TextBox9.Text);
            var V1 = (float)Conversion.Val(TextBox5.Text);
            var V2 = (float)Conversion.Val(TextBox6.Text);
            Angle_L = (float)(180d / Math.PI * Math.Asin(V1 / V2 * Math.Sin(Math.PI / 180d * Angle1)));
            Angle_S = (float)(180d / Math.PI * Math.Asin(V1 / V2 * Math.Sin(Math.PI / 180d * Angle2)));
            // The flag stops the TextBox3/4 change handlers from calling back into CalcAngle while
            // the results are written. The caller's flag is restored, so a load keeps it.
            bool bCallerStartUp = bStartUp;
            bStartUp = true;
            // Both boxes are written before ChangeCellAngles, which reads them back as its start
            // and stop angles.
            TextBox4.Text = Strings.Format(Angle_S, sFormatTextAngle2);
            TextBox3.Text = Strings.Format(Angle_L, sFormatTextAngle2);
            bStartUp = bCallerStartUp;
            ChangeCellAngles();
            Pic2Draw();
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            Pic2Draw();
        }

        /// <summary>
        /// Draws the plate, the scales, the element chain, the rays and the tool-centre marks into
        /// a new bitmap for PictureBox2, and refreshes DX/DY. A point (x, y) in mm maps to pixel
        /// (VScalePos − Xpos·scale + x·scale, Y0 − YPos·scale − y·scale). So y grows upward from
        /// the plate top, and Y0 is a quarter of the picture height.
        /// </summary>
        public void Pic2Draw()
        {
            var image = new Bitmap(PictureBox2.Width, PictureBox2.Height);
            Graphics g = Graphics.FromImage(image);
            var p1 = new Pen(Color.LightGray, 1f);
            var p1_ = new Pen(Color.Gray, 1f);
            var p2 = new Pen(Color.Orange, 1f);
            var p2X = new Pen(Color.Red, 1f);
            var p3 = new Pen(Color.Black, 2f);
            var p4 = new Pen(Color.LightBlue, 1f);
            var p5 = new Pen(Color.Red, 1f);
            float Xd = (float)Conversion.Val(TextBox11.Text);
            // pixcel/mm
            if (Xd < 0.01f)
                Xd = 0.01f;
            float dy = (float)Conversion.Val(TextBox2.Text);
            // arb.
            float VDelay = (float)Conversion.Val(TextBox5.Text);
            float VMaterial = (float)Conversion.Val(TextBox6.Text);
            var Thick = (float)Conversion.Val(TextBox16.Text);
            int StepT = (int)Math.Round(Conversion.Val(TextBox17.Text));
            // Skip is clamped to 1–15; a value of 1 draws every ray.
            if (StepT < 1)
                StepT = 1;
            if (StepT > 15)
                StepT = 15;
            // ToolR is half the tool diameter.
            float ToolR = System.Convert.ToSingle(Conversion.Val(TextBox15.Text) / 2d);
            float StartXtalH = (float)Conversion.Val(TextBox14.Text);
            int RayNo = DataGridView1.RowCount;
            float Angle = 0, Angle1, Angle_1M = 0, Angle_2M = 0, EA;
            // Vertical Bar pos.
            float Vbar = VScalePos;
            float Y0 = (float)(PictureBox2.Height / 4d);
            // diaBeam holds Xpos·scale and yPbar holds YPos·scale, both in pixels.
            float diaBeam = (float)(Conversion.Val(TextBox12.Text) * Xd);
            float yPbar = (float)(Conversion.Val(TextBox13.Text) * Xd);
            g.Clear(Color.White);
            // Plate outline: the top surface at y = 0 and the bottom at y = −Mat.Th, both drawn
            // across the full width.
            g.DrawLine(p1, 0, Y0 - yPbar, PictureBox2.Width, Y0 - yPbar);
            g.DrawLine(p1, 0, Y0 - yPbar + Thick * Xd, PictureBox2.Width, Y0 - yPbar + Thick * Xd);

            // Vertical Bar
            g.DrawLine(p1, VScalePos, 0, VScalePos, image.Height);

            // Horizontal Scale
            float ix = Y0 - yPbar;
            // Ticks every 1, 5 and 10 mm along the bar over the plate thickness, 3, 7 and 10
            // pixels long. Each loop steps before it draws, so the first tick is one step past the
            // plate top.
            while ((ix < Y0 - yPbar + Thick * Xd))
            {
                ix = ix + Xd;
                g.DrawLine(p1_, VScalePos - 3f, ix, VScalePos, ix);
            }

            ix = Y0 - yPbar;
            while ((ix < Y0 - yPbar + Thick * Xd))
            {
                ix = ix + Xd * 5f;
                g.DrawLine(p1_, VScalePos - 7f, ix, VScalePos, ix);
            }

            ix = Y0 - yPbar;
            while ((ix < Y0 - yPbar + Thick * Xd))
            {
                ix = ix + Xd * 10f;
                g.DrawLine(p1_, VScalePos - 10f, ix, VScalePos, ix);
            }

            // Ticks along the plate top and bottom start 20 mm left of the bar and run to the
            // picture edge; the top ticks point up and the bottom ticks point down.
            ix = (VScalePos - Xd * 20f);
            while ((ix < image.Width))
            {
                ix = ix + Xd;
                g.DrawLine(p1_, ix, Y0 - yPbar - 3, ix, Y0 - yPbar);
            }

            ix = (VScalePos - Xd * 20f);
            while ((ix < image.Width))
            {
                ix = ix + Xd * 5f;
                g.DrawLine(p1_, ix, Y0 - yPbar - 7, ix, Y0 - yPbar);
            }

            ix = (VScalePos - Xd * 20f);
            while ((ix < image.Width))
            {
                ix = ix + Xd * 10f;
                g.DrawLine(p1_, ix, Y0 - yPbar - 10, ix, Y0 - yPbar);
            }

            ix = (VScalePos - Xd * 20f);
            while ((ix < image.Width))
            {
                ix = ix + Xd;
                g.DrawLine(p1_, ix, Y0 - yPbar + Thick * Xd + 3, ix, Y0 - yPbar + Thick * Xd);
            }

            ix = (VScalePos - Xd * 20f);
            while ((ix < image.Width))
            {
                ix = ix + Xd * 5f;
                g.DrawLine(p1_, ix, Y0 - yPbar + Thick * Xd + 7, ix, Y0 - yPbar + Thick * Xd);
            }

            ix = (VScalePos - Xd * 20f);
            while ((ix < image.Width))
            {
                ix = ix + Xd * 10f;
                g.DrawLine(p1_, ix, Y0 - yPbar + Thick * Xd + 10, ix, Y0 - yPbar + Thick * Xd);
            }

            float Xpos, Ypos, DTX, DTY;
            float SA, SB, xxx, yyy, SAB, SBB, SABB, SBBB;
            float EX = 0, EY = 0;
            float XX = 0;
            // The chain starts at x = 0, y = X'tal.H, and each element begins where the previous
            // one ended.
            float YY = StartXtalH;
            for (int I = 0; I <= checked(RayNo - 1); I++)
            {
                Angle = (float)Conversion.Val(DataGridView1.Rows[I].Cells[1].Value);
                // An element's length in mm is XtalSize times its normalised size, so after
                // Pic1Draw the chain's total length is XtalSize. Each element runs from (XX, YY)
                // in direction (−cos θ, sin θ), which is up and to the left for angles between 0
                // and 90°. (SA, SB) is its midpoint and (EX, EY) its end.
                EA = (float)(dy * Conversion.Val(DataGridView1.Rows[I].Cells[2].Value));
                SA = (float)(XX - 0.5d * EA * Math.Cos(Angle / 180f * Math.PI));
                SB = (float)(YY + 0.5d * EA * Math.Sin(Angle / 180f * Math.PI));
                EX = (float)(XX - EA * Math.Cos(Angle / 180f * Math.PI));
                EY = (float)(YY + EA * Math.Sin(Angle / 180f * Math.PI));
                Xpos = Vbar - diaBeam + XX * Xd;
                DTX = Vbar - diaBeam + EX * Xd;
                Ypos = Y0 - yPbar - YY * Xd;
                DTY = Y0 - yPbar - EY * Xd;
                g.DrawLine(p3, Xpos, Ypos, DTX, DTY);
                // A green cross marks the midpoint of the first element.
                if (I == 0)
                {
                    Xpos = Vbar - diaBeam + SA * Xd;
                    Ypos = Y0 - yPbar - SB * Xd;
                    g.DrawLine(Pens.Green, Xpos - 5f, Ypos + 5f, Xpos + 5f, Ypos - 5f);
                    g.DrawLine(Pens.Green, Xpos - 5f, Ypos - 5f, Xpos + 5f, Ypos + 5f);
                }

                // The tool centre is the element's start offset by ToolR along (sin θ, cos θ), a
                // direction perpendicular to the element. With ToolR 1.5 and θ 29.09°, the offset
                // is (0.729, 1.311) mm.
                DX[I] = Conversions.ToString(XX + ToolR * Math.Cos((0.5d - Angle / 180f) * Math.PI));
                DY[I] = Conversions.ToString(YY + ToolR * Math.Sin((0.5d - Angle / 180f) * Math.PI));
                // Two short red lines form a cross at the tool centre; with Dsp checked, the full
                // tool circle is drawn as well.
                Xpos = (float)(Vbar - diaBeam + Conversions.ToDouble(DX[I]) * Xd + 3d);
                DTX = Xpos - 6f;
                Ypos = (float)(Y0 - yPbar - Conversions.ToDouble(DY[I]) * Xd);
                DTY = Ypos;
                g.DrawLine(p5, Xpos, Ypos, DTX, DTY);
                Xpos = (float)(Vbar - diaBeam + Conversions.ToDouble(DX[I]) * Xd);
                DTX = Xpos;
                Ypos = (float)(Y0 - yPbar - Conversions.ToDouble(DY[I]) * Xd + 3d);
                DTY = Ypos - 6f;
                g.DrawLine(p5, Xpos, Ypos, DTX, DTY);
                if ((CheckBox1.Checked))
                {
                    Xpos = (float)(Vbar - diaBeam + (Conversions.ToDouble(DX[I]) - ToolR) * Xd);
                    DTX = 2 * ToolR * Xd;
                    Ypos = (float)(Y0 - yPbar - (Conversions.ToDouble(DY[I]) + ToolR) * Xd);
                    DTY = 2 * ToolR * Xd;
                    g.DrawEllipse(p4, Xpos, Ypos, DTX, DTY);
                }

                // After drawing, the Xpos value is taken out of DX, so the stored x is measured
                // from the vertical bar, the same way as the mouse readout.
                DX[I] = Conversions.ToString(Conversions.ToDouble(DX[I]) - Conversion.Val(TextBox12.Text));

                // The ray runs from the element midpoint down to the plate top. Dropping by SB
                // moves x by −SB·tan θ, so the ray is normal to the element and meets the plate at
                // incidence θ.
                xxx = (float)(SA - SB * Math.Tan(Angle / 180f * Math.PI));
                yyy = 0f;
                Xpos = Vbar - diaBeam + SA * Xd;
                DTX = Vbar - diaBeam + xxx * Xd;
                Ypos = Y0 - yPbar - SB * Xd;
                DTY = Y0 - yPbar - yyy * Xd;
                // The middle ray, at index RayNo/2, is drawn red; the other rays are drawn only on
                // multiples of Skip.
                if (I == RayNo / 2)
                {
                    g.DrawLine(p2X, Xpos, Ypos, DTX, DTY);
                }
                else if (I % StepT == 0)
                {
                    g.DrawLine(p2, Xpos, Ypos, DTX, DTY);
                }

                // Snell's law inside the plate: sin θ1 = VMaterial/VDelay·sin θ. When this is
                // below 1, the ray refracts to the plate bottom at x − Mat.Th·tan θ1 and back up
                // to the top at x − 2·Mat.Th·tan θ1, drawn as a V below the surface.
                if (VMaterial / VDelay * Math.Sin(Angle / 180f * Math.PI) < 1d)
                {
                    Angle1 = (float)Math.Asin(VMaterial / VDelay * Math.Sin(Angle / 180f * Math.PI));
                    // The refracted angles of the first and last rows, in degrees, are kept for
                    // the Label14 readout.
                    if (I == 0)
                    {
                        Angle_1M = (float)(Angle1 * 180f / Math.PI);
                    }
                    else if (I == checked(RayNo - 1))
                    {
                        Angle_2M = (float)(Angle1 * 180f / Math.PI);
                    }

                    SAB = (float)(xxx - Thick * Math.Tan(Angle1));
                    SABB = (float)(xxx - 2f * Thick * Math.Tan(Angle1));
                    SBB = Thick;
                    SBBB = 0f;
                    Xpos = Vbar - diaBeam + SAB * Xd;
                    Ypos = Y0 - yPbar + SBB * Xd;
                    // DTX and DTY still hold the point where the ray hit the plate top, so this
                    // segment runs from there down to the bottom.
                    if (I == RayNo / 2)
                    {
                        g.DrawLine(p2X, Xpos, Ypos, DTX, DTY);
                    }
                    else if (I % StepT == 0)
                    {
                        g.DrawLine(p2, Xpos, Ypos, DTX, DTY);
                    }

                    DTX = Vbar - diaBeam + SABB * Xd;
                    DTY = Y0 - yPbar + SBBB * Xd;
                    if (I == RayNo / 2)
                    {
                        g.DrawLine(p2X, Xpos, Ypos, DTX, DTY);
                    }
                    else if (I % StepT == 0)
                    {
                        g.DrawLine(p2, Xpos, Ypos, DTX, DTY);
                    }
                }
                else
                {
                    // When VMaterial/VDelay·sin θ is 1 or more, the ray is drawn reflected off the
                    // plate top for 10 mm, and 180° − θ is recorded in place of a refracted angle.
                    Xpos = (float)(Vbar - diaBeam + (xxx - 10d * Math.Tan(Angle / 180f * Math.PI)) * Xd);
                    Ypos = Y0 - yPbar - 10f * Xd;
                    if (I == RayNo / 2)
                    {
                        g.DrawLine(p2X, Xpos, Ypos, DTX, DTY);
                    }
                    else if (I % StepT == 0)
                    {
                        g.DrawLine(p2, Xpos, Ypos, DTX, DTY);
                    }

                    if (I == 0)
                    {
                        Angle_1M = 180 - Angle;
                    }
                    else if (I == checked(RayNo - 1))
                    {
                        Angle_2M = 180 - Angle;
                    }
                }

                // The next element starts at this element's end.
                XX = EX;
                YY = EY;
            }

            // One extra tool point is added at the end of the last element, using the last row's
            // angle, so DX/DY hold RayNo + 1 points.
            DX[RayNo] = Conversions.ToString(EX + ToolR * Math.Cos((0.5d - Angle / 180f) * Math.PI) - Conversion.Val(TextBox12.Text));
            DY[RayNo] = Conversions.ToString(EY + ToolR * Math.Sin((0.5d - Angle / 180f) * Math.PI));
            if ((CheckBox1.Checked))
            {
                // DX[RayNo] already has the Xpos offset subtracted, so it is added back here.
                Xpos = (float)(Vbar - diaBeam + (Conversions.ToDouble(DX[RayNo]) - ToolR + Conversion.Val(TextBox12.Text)) * Xd);
                DTX = 2 * ToolR * Xd;
                Ypos = (float)(Y0 - yPbar - (Conversions.ToDouble(DY[RayNo]) + ToolR) * Xd);
                DTY = 2 * ToolR * Xd;
                g.DrawEllipse(p4, Xpos, Ypos, DTX, DTY);
            }

            // Measure-point readout in mm: x from the bar and y downward from the plate top, then
            // the difference and a tilt of 90° + atan(Δy/Δx) in pixel terms. Points 10 pixels
            // apart to the right and 10 down give atan(1) = 45°, so the label reads "Tilt=135.0deg
            // or 45.0deg".
            if ((bLastPoint1))
            {
                g.DrawLine(Pens.Green, LastPoint1X - 3f, LastPoint1Y, LastPoint1X + 3f, LastPoint1Y);
                g.DrawLine(Pens.Green, LastPoint1X, LastPoint1Y - 3f, LastPoint1X, LastPoint1Y + 3f);
                Label16.Text = "Last X,Y=(" + Strings.Format((LastPoint1X - VScalePos) / Xd, "00.0") + " , " + Strings.Format((LastPoint1Y - Y0) / Xd + yPbar / Xd, "00.0") + ")";
                if ((bLastPoint2))
                {
                    g.DrawLine(Pens.Red, LastPoint2X - 3f, LastPoint2Y, LastPoint2X + 3f, LastPoint2Y);
                    g.DrawLine(Pens.Red, LastPoint2X, LastPoint2Y - 3f, LastPoint2X, LastPoint2Y + 3f);
                    Label16.Text = Label16.Text + " - (" + Strings.Format((LastPoint2X - VScalePos) / Xd, "00.0") + " , " + Strings.Format((LastPoint2Y - Y0) / Xd + yPbar / Xd, "00.0") + ")";
                    Label16.Text = Label16.Text + " = (" + Strings.Format((LastPoint2X - LastPoint1X) / Xd, "00.0") + " , " + Strings.Format((LastPoint2Y - LastPoint1Y) / Xd, "00.0") + ")";
                    float dA;
                    dA = (float)(90d + 180d / Math.PI * Math.Atan((LastPoint2Y - LastPoint1Y) / (LastPoint2X - LastPoint1X)));
                    Label16.Text = Label16.Text + " Tilt=" + Strings.Format(dA, "00.0deg") + " or " + Strings.Format(dA - 90f, "00.0deg");
                }
            }
            else
            {
                Label16.Text = "";
            }

            p1.Dispose();
            p1_.Dispose();
            p2.Dispose();
            p2X.Dispose();
            p3.Dispose();
            p4.Dispose();
            p5.Dispose();
            // Same swap order as Pic1Draw: the new bitmap is assigned first, then the old one is
            // disposed.
            Image OldImage = PictureBox2.Image;
            PictureBox2.Image = image;
            if (OldImage != null)
                OldImage.Dispose();
            // Label14 shows either the refracted start and stop angles, when Only Material
            // Velocity is checked, or the tool-bottom clearance DY[0] − ToolR − X'tal.H. Since
            // DY[0] = X'tal.H + ToolR·cos θ0, the clearance equals ToolR·(cos θ0 − 1): −0.19 mm
            // for ToolR 1.5 and θ0 29.09°.
            if ((CheckBox4.Checked))
            {
                Label14.Text = "Start Angle=" + Strings.Format(Angle_1M, "0.00") + " Stop Angle=" + Strings.Format(Angle_2M, "0.00");
            }
            else
            {
                Label14.Text = "Tool Bottom-Xtal Bottom=" + Strings.Format(Conversions.ToDouble(DY[0]) - ToolR - StartXtalH, "0.00");
            }

            g.Dispose();
        }

        /// <summary>
        /// Pointer readout in mm: x from the vertical bar and y downward from the plate top, the
        /// same frame Label16 uses. The Y Pos value is added because the plate top sits YPos·scale
        /// pixels above Y0.
        /// </summary>
        private void PictureBox2_MouseMove(object sender, MouseEventArgs e)
        {
            if ((bStartUp))
            {
                return;
            }

            float Xd = (float)Conversion.Val(TextBox11.Text);
            // pixcel/mm
            float dY = (float)Conversion.Val(TextBox13.Text);
            float Y0 = (float)(PictureBox2.Height / 4d);
            // vbar = pos of bar
            string EX = Strings.Format((checked(e.X - VScalePos) / Xd), "000.0");
            string EY = Strings.Format(((e.Y - Y0) / Xd + dY), "000.0");
            Label15.Text = "X,Y=" + EX + " , " + EY;
        }

        /// <summary>
        /// Accepts a drop only when files are being dragged; any other data shows the no-drop
        /// cursor.
        /// </summary>
        private void PictureBox2_DragEnter(object sender, DragEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
            {
                e.Effect = System.Windows.Forms.DragDropEffects.All;
            }
            else
            {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
            }
        }

        private void PictureBox2_Click(object sender, EventArgs e)
        {
        }

        private void PictureBox2_DragDrop(object sender, DragEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
            {
                string[] s = (string[])e.Data.GetData("FileDrop", false);
                SetAndPic2DrawByDroppedFile(s);
            }
        }

        /// <summary>
        /// A single dropped file loads without a prompt. With several, each is offered in turn: Yes
        /// loads it, No skips it and Cancel stops. The number shown counts from zero, and an empty
        /// path ends the loop.
        /// </summary>
        public void SetAndPic2DrawByDroppedFile(string[] s)
        {
            int I = 0;
            if (s.Length == 1)
            {
                SetAndPic2DrawBy(s[I]);
            }
            else
            {
                while (I < s.Length && !(Operators.CompareString(s[I], "", false) == 0))
                {
                    MsgBoxResult Q;
                    Q = Interaction.MsgBox("Show file #" + Convert.ToString(I) + "/" + Convert.ToString(s.Length) + " : " + "\r\n" + s[I], MsgBoxStyle.YesNoCancel, "Question");
                    if ((Q == MsgBoxResult.Yes))
                        SetAndPic2DrawBy(s[I]);
                    else if ((Q == MsgBoxResult.Cancel))
                        break;
                    else
                        System.Windows.Forms.Application.DoEvents();
                    I = checked(I + 1);
                }
            }
        }

        /// <summary>
        /// Only a .tpds file, compared without regard to case here, is loaded as settings; other
        /// existing files are ignored without a message.
        /// </summary>
        public void SetAndPic2DrawBy(string s)
        {
            if ((!File.Exists(s)))
            {
                Interaction.MsgBox("Not exist the file :" + s, MsgBoxStyle.Information | MsgBoxStyle.DefaultButton2, "caution!!");
            }
            else
            {
                if ((Operators.CompareString(Path.GetExtension(s).ToUpper(), ".TPDS", false) == 0))
                {
                    DataOpen("SET", s);
                }
            }
        }

        /// <summary>
        /// Left clicks cycle the measure points: the first click sets point 1, the second sets
        /// point 2, and a third clears both without recording a point. A right click asks before
        /// clearing. Every click ends with a redraw, so Label16 and the crosses update.
        /// </summary>
        private void PictureBox2_MouseDown(object sender, MouseEventArgs e)
        {
            if ((bStartUp))
                return;

            if ((e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                if (!bLastPoint1)
                {
                    bLastPoint1 = true;
                    LastPoint1X = e.X;
                    LastPoint1Y = e.Y;
                }
                else if (!bLastPoint2)
                {
                    bLastPoint2 = true;
                    LastPoint2X = e.X;
                    LastPoint2Y = e.Y;
                }
                else
                {
                    bLastPoint1 = false;
                    bLastPoint2 = false;
                }
            }
            else if ((e.Button == System.Windows.Forms.MouseButtons.Right))
            {
                MsgBoxResult Q;
                Q = Interaction.MsgBox("Clear Measure Points?", MsgBoxStyle.YesNo, "Question");
                if ((Q == MsgBoxResult.Yes))
                {
                    bLastPoint1 = false;
                    bLastPoint2 = false;
                }
            }

            Pic2Draw();
        }

        private void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
            {
                Pic2Draw();
            }
        }

        /// <summary>
        /// Open with an empty name shows the settings file dialog.
        /// </summary>
        private void Button4_Click(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                DataOpen("SET", "");
        }

        /// <summary>
        /// Loads a .tpds setting file or a .csvx element file. Fields are parsed as "key,value"
        /// lines. Any exception is shown in a caution box, and finally always clears bStartUp and
        /// the wait cursor, even after an early return.
        /// </summary>
        private void DataOpen(string type, string sFileName)
        {
            try
            {
                int ii, RayNo;
                string S = "";
                string Text;
                string SS;
                string[] s = new string[201];
                string[] ss = new string[201];
                // A file name passed in skips the dialog and its extension check; the header test
                // below still rejects other content.
                if (Operators.CompareString(sFileName, "", false) != 0)
                {
                    S = sFileName;
                }
                else
                {
                    OpenFileDialog1.CheckFileExists = true;
                    OpenFileDialog1.RestoreDirectory = true;
                    if (Operators.CompareString(type, "SET", false) == 0)
                    {
                        OpenFileDialog1.Title = "Setting Data Open";
                        OpenFileDialog1.Filter = "TPDS(*.tpds)|*.tpds";
                        OpenFileDialog1.FilterIndex = 1;
                        OpenFileDialog1.DefaultExt = "tpds";
                        OpenFileDialog1.AddExtension = true;
                        OpenFileDialog1.FileName = "*.tpds";
                        // Cancelling leaves S empty, so nothing is read, and the finally block
                        // still resets the cursor and the flag.
                        if (OpenFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            if (Operators.CompareString(Path.GetExtension(OpenFileDialog1.FileName), ".tpds", false) == 0)
                            {
                                S = OpenFileDialog1.FileName;
                            }
                            else
                            {
                                Interaction.MsgBox("Please select data file(*.tpds)", MsgBoxStyle.OkOnly, "Caution");
                                return;
                            }
                        }
                    }

                    if (Operators.CompareString(type, "Xtal", false) == 0)
                    {
                        OpenFileDialog1.Title = "Xtyal Data Open";
                        OpenFileDialog1.Filter = "CSVX(*.csvx)|*.csvx";
                        OpenFileDialog1.FilterIndex = 1;
                        OpenFileDialog1.DefaultExt = "csvx";
                        OpenFileDialog1.AddExtension = true;
                        OpenFileDialog1.FileName = "*.csvx";
                        if (OpenFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            if (Operators.CompareString(Path.GetExtension(OpenFileDialog1.FileName), ".csvx", false) == 0)
                            {
                                S = OpenFileDialog1.FileName;
                            }
                            else
                            {
                                Interaction.MsgBox("Please select Xtal data file(*.csvx)", MsgBoxStyle.OkOnly, "Caution");
                                return;
                            }
                        }
                    }

                }

                if (Operators.CompareString(S, "", false) != 0)
                {
                    Text = File.ReadAllText(S);
                    SS = "";
                    s = new string[201];
                    ss = new string[201];
                    // Handlers stay silent while values are written. ResetCells and CalcAngle
                    // restore this value, but a direct Pic1Draw call clears it.
                    bStartUp = true; // change for read
                    Cursor = Cursors.WaitCursor;
                    // The first 41 characters must be exactly the header DataSave writes; anything
                    // else returns after a message, and finally restores the cursor and the flag.
                    if (Operators.CompareString(type, "SET", false) == 0)
                    {
                        // setting data
                        if (Operators.CompareString(Strings.Mid(Text, 1, 41), "Setting Data for EqueSensitivityCurveXtal", false) != 0)
                        {
                            Interaction.MsgBox("Not setting data!", MsgBoxStyle.OkOnly, "caution");
                            return;
                        }

                        // Skips the header line. InStr gives the position p of "CurveXtal"; p + 9
                        // is just past it and p + 11 also skips the CR LF. The header ends at
                        // character 41, so reading resumes at 44.
                        Text = Strings.Mid(Text, checked(Strings.InStr(Text, "CurveXtal", CompareMethod.Binary) + 11));
                        ii = 0;
                        // "Last Setting Data" separates the label/value lines from the row table.
                        // The table starts 19 characters later, past the 17-character marker and
                        // its CR LF.
                        if ((Strings.InStr(Text, "Last Setting Data", CompareMethod.Binary) > 1))
                        {
                            SS = Strings.Mid(Text, checked(Strings.InStr(Text, "Last Setting Data", CompareMethod.Binary) + 19));
                            Text = Strings.Mid(Text, 1, checked(Strings.InStr(Text, "Last Setting Data", CompareMethod.Binary) - 1));
                        }

                        // Each header line is "label,value": the label goes to s and the value to
                        // ss, so ss[k] is line k of the block in DataSave's order (0 date, 1 ray
                        // count, and so on). The loop stops when no comma is left beyond the
                        // second character, or after 200 lines.
                        while (!(Strings.InStr(Text, ",", CompareMethod.Binary) <= 2 | ii > 199))
                        {
                            s[ii] = Strings.Mid(Text, 1, checked(Strings.InStr(Text, ",", CompareMethod.Binary) - 1));
                            Text = Strings.Mid(Text, checked(Strings.InStr(Text, ",", CompareMethod.Binary) + 1));
                            // A value normally ends at CR LF; if that is not within the next 50
                            // characters, it ends at the first CR instead.
                            if (Strings.InStr(Text, "\r\n", CompareMethod.Binary) > 1 & Strings.InStr(Text, "\r\n", CompareMethod.Binary) < 50)
                            {
                                ss[ii] = Strings.Left(Text, checked(Strings.InStr(Text, "\r\n", CompareMethod.Binary) - 1));
                            }
                            else
                            {
                                ss[ii] = Strings.Left(Text, checked(Strings.InStr(Text, "\r", CompareMethod.Binary) - 1));
                            }

                            // The cut starts at the LF of the CR LF, so each following label
                            // begins with a line feed; only the values from this block are used.
                            Text = Strings.Mid(Text, checked(Strings.InStr(Text, "\r\n", CompareMethod.Binary) + 1));
                            ii = checked(ii + 1);
                        }

                        // The ray count is applied first and the grid rebuilt, so the row table
                        // below has rows to fill. The other boxes are then written while bStartUp
                        // holds their handlers back.
                        TextBox1.Text = ss[1];
                        RayNo = (int)Math.Round(Conversion.Val(TextBox1.Text));
                        ResetCells();
                        TextBox2.Text = ss[2];
                        TextBox14.Text = ss[3];
                        TextBox15.Text = ss[4];
                        TextBox16.Text = ss[5];
                        TextBox10.Text = ss[6];
                        TextBox9.Text = ss[7];
                        TextBox5.Text = ss[8];
                        TextBox6.Text = ss[9];
                        TextBox11.Text = ss[10];
                        TextBox12.Text = ss[11];
                        TextBox13.Text = ss[12];
                        TextBox17.Text = ss[13];
                        if (Operators.CompareString(ss[14], "", false) != 0)
                        {
                            TextBox10.Text = ss[14];
                        }

                        if (Operators.CompareString(ss[15], "", false) != 0)
                        {
                            TextBox9.Text = ss[15];
                        }

                        if (Operators.CompareString(ss[14], "", false) != 0 & Operators.CompareString(ss[15], "", false) != 0)
                        {
                            CalcAngle();
                        }

                        if (Operators.CompareString(ss[17], "", false) != 0)
                        {
                            DataGridViewResetMode = ss[17];
                        }
                        else
                        {
                            DataGridViewResetMode = "FLAT";
                        }

                        if (Operators.CompareString(ss[18], "", false) != 0)
                        {
                            TextBox18.Text = ss[18];
                        }
                        else
                        {
                            TextBox18.Text = "-1.5";
                        }

                        if (Operators.CompareString(SS, "", false) != 0)
                        {
                            Text = SS;
                            ii = 0;
                            // Table rows are "No,Angle,Size". The first cut puts the number into
                            // s, the second overwrites it with the angle, and the size goes into
                            // ss. A comma at position 1, or no comma at all, ends the table.
                            while (!(Strings.InStr(Text, ",", CompareMethod.Binary) <= 1 | ii > 199))
                            {
                                s[ii] = Strings.Mid(Text, 1, checked(Strings.InStr(Text, ",", CompareMethod.Binary) - 1));
                                Text = Strings.Mid(Text, checked(Strings.InStr(Text, ",", CompareMethod.Binary) + 1));
                                s[ii] = Strings.Mid(Text, 1, checked(Strings.InStr(Text, ",", CompareMethod.Binary) - 1));
                                Text = Strings.Mid(Text, checked(Strings.InStr(Text, ",", CompareMethod.Binary) + 1));
                                if (Strings.InStr(Text, "\r\n", CompareMethod.Binary) > 1 & Strings.InStr(Text, "\r\n", CompareMethod.Binary) < 50)
                                {
                                    ss[ii] = Strings.Left(Text, checked(Strings.InStr(Text, "\r\n", CompareMethod.Binary) - 1));
                                }
                                else
                                {
                                    ss[ii] = Strings.Left(Text, checked(Strings.InStr(Text, "\r", CompareMethod.Binary) - 1));
                                }

                                Text = Strings.Mid(Text, checked(Strings.InStr(Text, "\r\n", CompareMethod.Binary) + 1));
                                ii = checked(ii + 1);
                            }

                            // This writes RayNo rows: the grid was rebuilt for the file's ray
                            // count right after TextBox1 was read.
                            for (ii = 0; ii <= checked(RayNo - 1); ii++)
                            {
                                DataGridView1.Rows[ii].Cells[1].Value = s[ii];
                                DataGridView1.Rows[ii].Cells[2].Value = ss[ii];
                            }

                            Pic1Draw();
                        }

                        // CalcAngle ends in ChangeCellAngles, which rewrites the angle column from
                        // TextBox3 and TextBox4; the loaded sizes are kept.
                        CalcAngle();
                        Pic2Draw();
                    }

                    // Element files must begin with the 38-character header that DataSave writes
                    // for "Xtal".
                    if (Operators.CompareString(type, "Xtal", false) == 0)
                    {
                        // xtal  data
                        if (Operators.CompareString(Strings.Mid(Text, 1, 38), "Xtal Data for EqueSensitivityCurveXtal", false) != 0)
                        {
                            Interaction.MsgBox("Not Xtal data!", MsgBoxStyle.OkOnly, "caution");
                            return;
                        }

                        // The row table starts 16 characters after "Element Size/1", which is 14
                        // characters plus CR LF. The header block ends two characters before the
                        // last "No,Angle", which drops the CR LF in front of it.
                        SS = Strings.Mid(Text, checked(Strings.InStr(Text, "Element Size/1", CompareMethod.Binary) + 16));
                        Text = Strings.Mid(Text, 1, checked(Strings.InStrRev(Text, "No,Angle", -1, CompareMethod.Binary) - 2));
                        ii = 0;
                        while (!(Strings.InStr(Text, ",", CompareMethod.Binary) <= 2 | ii > 199))
                        {
                            s[ii] = Strings.Mid(Text, 1, checked(Strings.InStr(Text, ",", CompareMethod.Binary) - 1));
                            Text = Strings.Mid(Text, checked(Strings.InStr(Text, ",", CompareMethod.Binary) + 1));
                            if (Strings.InStr(Text, "\r\n", CompareMethod.Binary) > 1 & Strings.InStr(Text, "\r\n", CompareMethod.Binary) < 50)
                            {
                                ss[ii] = Strings.Left(Text, checked(Strings.InStr(Text, "\r\n", CompareMethod.Binary) - 1));
                            }
                            else
                            {
                                ss[ii] = Strings.Left(Text, checked(Strings.InStr(Text, "\r", CompareMethod.Binary) - 1));
                            }

                            // Stops at the last line, which has no CR LF after it.
                            if (Strings.InStr(Text, "\r\n", CompareMethod.Binary) < 2)
                            {
                                break;
                            }

                            Text = Strings.Mid(Text, checked(Strings.InStr(Text, "\r\n", CompareMethod.Binary) + 1));
                            ii = checked(ii + 1);
                        }

                        // Only the ray count and the refracted angles are taken from the header.
                        // They are written while bStartUp is set, so CalcAngle does not run and
                        // the angles in the file's table stay as loaded.
                        TextBox1.Text = ss[1];
                        RayNo = (int)Math.Round(Conversion.Val(TextBox1.Text));
                        ResetCells();
                        TextBox10.Text = ss[6];
                        TextBox9.Text = ss[7];
                        Text = SS;
                        ii = 0;
                        while (!(Strings.InStr(Text, ",", CompareMethod.Binary) <= 1 | ii > 199))
                        {
                            s[ii] = Strings.Mid(Text, 1, checked(Strings.InStr(Text, ",", CompareMethod.Binary) - 1));
                            Text = Strings.Mid(Text, checked(Strings.InStr(Text, ",", CompareMethod.Binary) + 1));
                            s[ii] = Strings.Mid(Text, 1, checked(Strings.InStr(Text, ",", CompareMethod.Binary) - 1));
                            Text = Strings.Mid(Text, checked(Strings.InStr(Text, ",", CompareMethod.Binary) + 1));
                            if (Strings.InStr(Text, "\r\n", CompareMethod.Binary) > 1 & Strings.InStr(Text, "\r\n", CompareMethod.Binary) < 50)
                            {
                                ss[ii] = Strings.Left(Text, checked(Strings.InStr(Text, "\r\n", CompareMethod.Binary) - 1));
                            }
                            else
                            {
                                ss[ii] = Strings.Left(Text, checked(Strings.InStr(Text, "\r", CompareMethod.Binary) - 1));
                            }

                            if (Strings.InStr(Text, "\r\n", CompareMethod.Binary) < 2)
                            {
                                break;
                            }

                            Text = Strings.Mid(Text, checked(Strings.InStr(Text, "\r\n", CompareMethod.Binary) + 1));
                            ii = checked(ii + 1);
                        }

                        for (ii = 0; ii <= checked(RayNo - 1); ii++)
                        {
                            DataGridView1.Rows[ii].Cells[1].Value = s[ii];
                            DataGridView1.Rows[ii].Cells[2].Value = ss[ii];
                        }

                        // Only PictureBox1 is redrawn here; callers redraw PictureBox2 when they
                        // need it.
                        Pic1Draw();
                    }

                    // this.Text is the form title, while the local Text holds the file contents.
                    this.Text = MeText + "  " + S;
                }
            }
            catch (Exception ex)
            {
                // Any exception from reading or parsing is shown as a message; values already
                // written into controls before it stay there.
                Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly, "caution");
            }
            finally
            {
                Cursor = Cursors.Default;
                bStartUp = false;
            }
        }

        /// <summary>
        /// Writes what DataOpen reads back: "SET" all settings (.tpds), "Xtal" the element data
        /// (.csvx), "DATA" the tool-centre positions DX/DY (.csv, or .nc with NC3.0). Header
        /// lines are "label,value", and line k's value is read back as ss[k].
        /// </summary>
        private void DataSave(string type, string sFileName)
        {
            string S = sFileName;
            string Text;
            int I;
            bool bSET = Operators.CompareString(type, "SET", false) == 0;
            bool bXtal = Operators.CompareString(type, "Xtal", false) == 0;
            // An empty name opens a save dialog set up for the type; cancelling it writes nothing.
            if (Operators.CompareString(S, "", false) == 0)
            {
                SaveFileDialog1.RestoreDirectory = true;
                SaveFileDialog1.OverwritePrompt = true;
                if (bSET)
                {
                    SaveFileDialog1.Title = "Setting Data Save";
                    SaveFileDialog1.Filter = "TPDS(*.tpds)|*.tpds";
                    SaveFileDialog1.DefaultExt = "tpds";
                }
                else if (bXtal)
                {
                    SaveFileDialog1.Title = "Xtal Data Save";
                    SaveFileDialog1.Filter = "CSVX(*.csvx)|*.csvx";
                    SaveFileDialog1.DefaultExt = "csvx";
                }
                else
                {
                    SaveFileDialog1.Title = "Tool Pos Data Save";
                    SaveFileDialog1.Filter = CheckBox2.Checked ? "NC(*.nc)|*.nc" : "CSV(*.csv)|*.csv";
                    SaveFileDialog1.DefaultExt = CheckBox2.Checked ? "nc" : "csv";
                }

                SaveFileDialog1.FilterIndex = 1;
                SaveFileDialog1.AddExtension = true;
                SaveFileDialog1.FileName = "";
                if (SaveFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;
                S = SaveFileDialog1.FileName;
            }

            if (bSET | bXtal)
            {
                // Label and Value are parallel arrays of 19 entries. SET writes indices 0–18; Xtal
                // writes only 0–7, from the date through the refracted stop angle.
                string[] Label = { "Date", "Ray No.", "XtalSize", "X'tal.H", "Tool Dia", "Mat.Th", "Refracted Start", "Refracted Stop", "Delay Velocity", "Material Velocity", "Scale", "Xpos.", "Y Pos.", "Skip", "Refracted Start", "Refracted Stop", "Material", "Profile", "Slope" };
                string[] Value = { Strings.Format(DateAndTime.Now, "yyyy/MM/dd HH:mm:ss"), TextBox1.Text, TextBox2.Text, TextBox14.Text, TextBox15.Text, TextBox16.Text, TextBox10.Text, TextBox9.Text, TextBox5.Text, TextBox6.Text, TextBox11.Text, TextBox12.Text, TextBox13.Text, TextBox17.Text, TextBox10.Text, TextBox9.Text, Convert.ToString(ListBox1.SelectedItem), DataGridViewResetMode, TextBox18.Text };
                // The first line is the header that DataOpen checks for.
                Text = (bSET ? "Setting" : "Xtal") + " Data for EqueSensitivityCurveXtal" + "\r\n";
                for (I = 0; I <= (bSET ? 18 : 7); I++)
                    Text = Text + Label[I] + "," + Value[I] + "\r\n";
                Text = Text + (bSET ? "Last Setting Data" : "No,Angle,Element Size/1") + "\r\n";
                // One line per grid row: the number cell, the angle and the size. After
                // ResetCells, row 0's number is "1 X".
                for (I = 0; I <= checked(DataGridView1.RowCount - 1); I++)
                    Text = Text + Convert.ToString(DataGridView1.Rows[I].Cells[0].Value) + "," + Convert.ToString(DataGridView1.Rows[I].Cells[1].Value) + "," + Convert.ToString(DataGridView1.Rows[I].Cells[2].Value) + "\r\n";
            }
            else
            {
                // DX/DY hold RayNo+1 tool positions from the last redraw.
                Pic2Draw();
                // NC3.0 output has no header and one "G01 X… Y…" line per point; CSV output has a
                // header and "n,X,Y" lines.
                Text = CheckBox2.Checked ? "" : "Tool Pos Data for EqueSensitivityCurveXtal" + "\r\n" + "No,X,Y" + "\r\n";
                // The loop runs to RowCount inclusive, which includes the extra end point:
                // RowCount + 1 lines in all, each value written with three decimals.
                for (I = 0; I <= DataGridView1.RowCount; I++)
                {
                    string X = Strings.Format(Conversions.ToDouble(DX[I]), "0.000");
                    string Y = Strings.Format(Conversions.ToDouble(DY[I]), "0.000");
                    Text = Text + (CheckBox2.Checked ? "G01 X" + X + " Y" + Y : Convert.ToString(checked(I + 1)) + "," + X + "," + Y) + "\r\n";
                }
            }

            // WriteAllText replaces any existing file; the dialog's overwrite prompt is the only
            // confirmation.
            File.WriteAllText(S, Text);
        }

        private void Button5_Click(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                DataSave("SET", "");
        }

        /// <summary>
        /// DataOpen's element branch redraws only PictureBox1, so the geometry is redrawn here.
        /// </summary>
        private void Button7_Click(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
            {
                DataOpen("Xtal", "");
                Pic2Draw();
            }
        }

        /// <summary>
        /// Saves the tool positions as CSV, or as NC when NC3.0 is checked.
        /// </summary>
        private void Button3_Click(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                DataSave("DATA", "");
        }

        private void Button6_Click(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
                DataSave("Xtal", "");
        }

        private void PictureBox1_DragEnter(object sender, DragEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
            {
                e.Effect = System.Windows.Forms.DragDropEffects.All;
            }
            else
            {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
            }
        }

        /// <summary>
        /// Saves PictureBox2 as an image file. The screen area is captured first, using the form
        /// position plus PictureBox2's position and fixed pixel offsets, so the capture includes
        /// the readout labels that sit over the picture. Simple saves the bitmap itself, which has
        /// no labels.
        /// </summary>
        private void Button9_Click(object sender, EventArgs e)
        {
            int X0, Y0, W1;
            int H1;
            Image image = null;
            if ((bStartUp))
            {
                return;
            }

            X0 = checked(Left + PictureBox2.Left + 9);
            W1 = checked(PictureBox2.Width - 2 - 5);
            Y0 = checked(Top + PictureBox2.Top + 31);
            H1 = checked(PictureBox2.Height - 2);
            // A failed capture is ignored and leaves image null.
            try
            {
                var rc = new Rectangle(X0, Y0, W1, H1);
                image = CapterImage(rc);
            }
            catch (Exception)
            {
            }

            SaveFileDialog1.RestoreDirectory = true;
            SaveFileDialog1.OverwritePrompt = true;
            SaveFileDialog1.Title = "ﾌｧｲﾙを名を付け画像保存";
            SaveFileDialog1.Filter = "BMP(*.bmp)|*.bmp" + "|" + "JPG(*.jpg)|*.jpg" + "|" + "GIF(*.gif)|*.gif" + "|" + "PNG(*.png)|*.png" + "|" + "TIF(*.tif)|*.tif";
            // FilterIndex 2 preselects JPG.
            SaveFileDialog1.FilterIndex = 2;
            string FileN;
            if (SaveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The extension check is case-sensitive.
                if (Operators.CompareString(Path.GetExtension(SaveFileDialog1.FileName), ".bmp", false) == 0 | Operators.CompareString(Path.GetExtension(SaveFileDialog1.FileName), ".jpg", false) == 0 | Operators.CompareString(Path.GetExtension(SaveFileDialog1.FileName), ".gif", false) == 0 | Operators.CompareString(Path.GetExtension(SaveFileDialog1.FileName), ".png", false) == 0 | Operators.CompareString(Path.GetExtension(SaveFileDialog1.FileName), ".tif", false) == 0)
                {
                    FileN = SaveFileDialog1.FileName;
                }
                else
                {
                    Interaction.MsgBox("BPM,JPG.GIF等を指定ください。", MsgBoxStyle.OkOnly, "注意");
                    return;
                }
            }
            else
                return;

            if (Operators.CompareString(SaveFileDialog1.FileName, "", false) != 0)
            {
                FileN = SaveFileDialog1.FileName;
                // The format follows the selected filter, not the typed extension, so "a.png"
                // saved with the JPG filter holds JPEG data.
                if ((CheckBox3.Checked))
                {
                    // The index follows the filter order: BMP, JPG, GIF, PNG, TIF.
                    if (SaveFileDialog1.FilterIndex == 1)
                        PictureBox2.Image.Save(FileN, ImageFormat.Bmp);
                    if (SaveFileDialog1.FilterIndex == 2)
                        PictureBox2.Image.Save(FileN, ImageFormat.Jpeg);
                    if (SaveFileDialog1.FilterIndex == 3)
                        PictureBox2.Image.Save(FileN, ImageFormat.Gif);
                    if (SaveFileDialog1.FilterIndex == 4)
                        PictureBox2.Image.Save(FileN, ImageFormat.Png);
                    if (SaveFileDialog1.FilterIndex == 5)
                        PictureBox2.Image.Save(FileN, ImageFormat.Tiff);
                }
                else
                {
                    if (SaveFileDialog1.FilterIndex == 1)
                        image.Save(FileN, ImageFormat.Bmp);
                    if (SaveFileDialog1.FilterIndex == 2)
                        image.Save(FileN, ImageFormat.Jpeg);
                    if (SaveFileDialog1.FilterIndex == 3)
                        image.Save(FileN, ImageFormat.Gif);
                    if (SaveFileDialog1.FilterIndex == 4)
                        image.Save(FileN, ImageFormat.Png);
                    if (SaveFileDialog1.FilterIndex == 5)
                        image.Save(FileN, ImageFormat.Tiff);
                }

            }
        }

        /// <summary>
        /// Copies the screen pixels inside rc, given in screen coordinates, into a new bitmap owned
        /// by the caller. Whatever is on screen in that area, including overlapping windows, is
        /// captured.
        /// </summary>
        private Image CapterImage(Rectangle rc)
        {
            var image = new Bitmap(rc.Width, rc.Height);
            Graphics g = Graphics.FromImage(image);
            g.CopyFromScreen(rc.X, rc.Y, 0, 0, rc.Size);
            g.Dispose();
            return image;
        }

        /// <summary>
        /// Saves PictureBox1's size graph at half size: a 200×742 bitmap is resampled to 100×371
        /// and written in the format of the selected filter.
        /// </summary>
        private void Button10_Click(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
                return;
            }

            SaveFileDialog1.RestoreDirectory = true;
            SaveFileDialog1.OverwritePrompt = true;
            SaveFileDialog1.Title = "ﾌｧｲﾙを名を付け画像保存";
            SaveFileDialog1.Filter = "BMP(*.bmp)|*.bmp" + "|" + "JPG(*.jpg)|*.jpg" + "|" + "GIF(*.gif)|*.gif" + "|" + "PNG(*.png)|*.png" + "|" + "TIF(*.tif)|*.tif";
            SaveFileDialog1.FilterIndex = 2;
            string FileN;
            if (SaveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (Operators.CompareString(Path.GetExtension(SaveFileDialog1.FileName), ".bmp", false) == 0 | Operators.CompareString(Path.GetExtension(SaveFileDialog1.FileName), ".jpg", false) == 0 | Operators.CompareString(Path.GetExtension(SaveFileDialog1.FileName), ".gif", false) == 0 | Operators.CompareString(Path.GetExtension(SaveFileDialog1.FileName), ".png", false) == 0 | Operators.CompareString(Path.GetExtension(SaveFileDialog1.FileName), ".tif", false) == 0)
                {
                    FileN = SaveFileDialog1.FileName;
                }
                else
                {
                    Interaction.MsgBox("BPM,JPG.GIF等を指定ください。", MsgBoxStyle.OkOnly, "注意");
                    return;
                }
            }
            else
                return;

            if (Operators.CompareString(SaveFileDialog1.FileName, "", false) != 0)
            {
                FileN = SaveFileDialog1.FileName;
                var img = new Bitmap(PictureBox1.Image);
                long ww = (long)Math.Round(img.Width / 2d);
                long hh = (long)Math.Round(img.Height / 2d);
                var bmp = new Bitmap(img, checked((int)ww), checked((int)hh));
                if (SaveFileDialog1.FilterIndex == 1)
                    bmp.Save(FileN, ImageFormat.Bmp);
                if (SaveFileDialog1.FilterIndex == 2)
                    bmp.Save(FileN, ImageFormat.Jpeg);
                if (SaveFileDialog1.FilterIndex == 3)
                    bmp.Save(FileN, ImageFormat.Gif);
                if (SaveFileDialog1.FilterIndex == 4)
                    bmp.Save(FileN, ImageFormat.Png);
                if (SaveFileDialog1.FilterIndex == 5)
                    bmp.Save(FileN, ImageFormat.Tiff);
            }
        }

        /// <summary>
        /// Checking either "Only" box colours TextBox3 and TextBox4 yellow, since the incident
        /// angles then stay fixed while the velocity changes. It also selects the radio button for
        /// the velocity being varied, so list picks go there: Material for this box, Delay for
        /// CheckBox5. The colour clears only when both boxes are unchecked.
        /// </summary>
        private void CheckBox4_CheckedChanged(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else if ((CheckBox5.Checked | CheckBox4.Checked))
            {
                TextBox3.BackColor = Color.Yellow;
                TextBox4.BackColor = Color.Yellow;
                RadioButton2.Checked = true;
            }
            else if (((CheckBox5.Checked == false) & (CheckBox4.Checked == false)))
            {
                TextBox3.BackColor = DefaultBackColor;
                TextBox4.BackColor = DefaultBackColor;
            }
        }

        /// <summary>
        /// Mirror of CheckBox4_CheckedChanged, but selects the Delay radio button.
        /// </summary>
        private void CheckBox5_CheckedChanged(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else if ((CheckBox5.Checked | CheckBox4.Checked))
            {
                TextBox3.BackColor = Color.Yellow;
                TextBox4.BackColor = Color.Yellow;
                RadioButton1.Checked = true;
            }
            else if (((CheckBox5.Checked == false) & (CheckBox4.Checked == false)))
            {
                TextBox3.BackColor = DefaultBackColor;
                TextBox4.BackColor = DefaultBackColor;
            }
        }

        /// <summary>
        /// Files dropped on PictureBox1 are loaded as element data.
        /// </summary>
        private void PictureBox1_DragDrop(object sender, DragEventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
            {
                string[] s = (string[])e.Data.GetData("FileDrop", false);
                SetListAndPic1(s);
            }
        }

        /// <summary>
        /// Each path goes to DataOpen as an element file, and the header check there rejects other
        /// content with a message. Several files are confirmed one at a time, as in
        /// SetAndPic2DrawByDroppedFile.
        /// </summary>
        public void SetListAndPic1(string[] s)
        {
            int I = 0;
            if (s.Length == 1)
            {
                DataOpen("Xtal", s[I]);
            }
            else
            {
                while (I < s.Length && !(Operators.CompareString(s[I], "", false) == 0))
                {
                    MsgBoxResult Q;
                    Q = Interaction.MsgBox("Show Image file #" + Convert.ToString(I) + "/" + Convert.ToString(s.Length) + " : " + "\r\n" + s[I], MsgBoxStyle.YesNoCancel, "Question");
                    if ((Q == MsgBoxResult.Yes))
                        DataOpen("Xtal", s[I]);
                    else if ((Q == MsgBoxResult.Cancel))
                        break;
                    else
                        System.Windows.Forms.Application.DoEvents();
                    I = checked(I + 1);
                }
            }
        }

        private void Form1_LostFocus(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Flashes Label15 yellow for 0.8 s when the pointer enters the size graph. Refresh paints
        /// the colour before the wait, and Delay_s keeps pumping messages so the form stays
        /// responsive during it.
        /// </summary>
        private void PictureBox1_MouseEnter(object sender, EventArgs e)
        {
            if ((bStartUp))
            {
            }
            else
            {
                Label15.BackColor = Color.Yellow;
                Label15.Refresh();
                Delay_s(0.8d);
                Label15.BackColor = DefaultBackColor;
            }
        }

        /// <summary>
        /// A busy wait that pumps messages. DateAndTime.Timer is seconds since midnight (0 to
        /// 86400), so this delays by DelayTime seconds. The &gt;=86400 branch handles a delay that
        /// crosses midnight.
        /// </summary>
        public void Delay_s(double DelayTime)
        {
            double StartTime = DateAndTime.Timer;
            double EndTime = StartTime + DelayTime;
            // Example: a start of 86399.5 s with a 0.8 s delay gives 86400.3, which wraps to 0.3.
            // The first loop waits for Timer to pass midnight and fall below the start, and the
            // second waits until 0.3 s.
            if ((EndTime >= 86400d))
            {
                EndTime = EndTime - 86400d;
                while (DateAndTime.Timer > StartTime)
                {
                    System.Windows.Forms.Application.DoEvents();
                }

                while (EndTime > DateAndTime.Timer)
                {
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            else
            {
                // Same value as computed above; the wait ends once Timer reaches it.
                EndTime = StartTime + DelayTime;
                while ((EndTime > DateAndTime.Timer))
                {
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }
    }
}
