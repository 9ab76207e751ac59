using Microsoft.VisualBasic.CompilerServices;
namespace EqueSensitivityCurveXtal
{
    [DesignerGenerated()]
    public partial class Form1 : System.Windows.Forms.Form
    {
        public Form1()
        {
            Load += new System.EventHandler(Form1_Load);
            Resize += new System.EventHandler(Form1_Resize);
            LostFocus += new System.EventHandler(Form1_LostFocus);
            bStartUp = true;
            DispXscaleFac = 0.2f;
            sFormatTextElement = "0.0000";
            sFormatTextAngle3 = "0.000";
            sFormatTextAngle2 = "0.00";
            CurrentItemforList1 = "TextBox6";
            DX = new string[201];
            DY = new string[201];
            bLastPoint1 = false;
            bLastPoint2 = false;
            bLastPoint3 = false;
            DataGridViewResetMode = "FLAT";
            InitializeComponent();
        }

        // Base Class がコンポーネントの一覧をクリーンアップするために
        // dispose をオーバーライドします。
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // メモ: 以下のプロシージャは Windows フォーム デザイナで必要です。
        // Windows フォーム デザイナを使って変更してください。

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.DataGridView1 = new System.Windows.Forms.DataGridView();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.TextBox1 = new System.Windows.Forms.TextBox();
            this.Button1 = new System.Windows.Forms.Button();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.TextBox2 = new System.Windows.Forms.TextBox();
            this.TextBox3 = new System.Windows.Forms.TextBox();
            this.TextBox4 = new System.Windows.Forms.TextBox();
            this.TextBox5 = new System.Windows.Forms.TextBox();
            this.TextBox6 = new System.Windows.Forms.TextBox();
            this.TextBox7 = new System.Windows.Forms.TextBox();
            this.TextBox8 = new System.Windows.Forms.TextBox();
            this.TextBox9 = new System.Windows.Forms.TextBox();
            this.TextBox10 = new System.Windows.Forms.TextBox();
            this.Button2 = new System.Windows.Forms.Button();
            this.Label7 = new System.Windows.Forms.Label();
            this.TextBox11 = new System.Windows.Forms.TextBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.TextBox12 = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.TextBox13 = new System.Windows.Forms.TextBox();
            this.TextBox14 = new System.Windows.Forms.TextBox();
            this.TextBox15 = new System.Windows.Forms.TextBox();
            this.TextBox16 = new System.Windows.Forms.TextBox();
            this.Label12 = new System.Windows.Forms.Label();
            this.TextBox17 = new System.Windows.Forms.TextBox();
            this.Label13 = new System.Windows.Forms.Label();
            this.CheckBox1 = new System.Windows.Forms.CheckBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.Button3 = new System.Windows.Forms.Button();
            this.Button4 = new System.Windows.Forms.Button();
            this.Button5 = new System.Windows.Forms.Button();
            this.CheckBox2 = new System.Windows.Forms.CheckBox();
            this.Button6 = new System.Windows.Forms.Button();
            this.PictureBox2 = new System.Windows.Forms.PictureBox();
            this.Button7 = new System.Windows.Forms.Button();
            this.Button8 = new System.Windows.Forms.Button();
            this.Button9 = new System.Windows.Forms.Button();
            this.CheckBox3 = new System.Windows.Forms.CheckBox();
            this.Button10 = new System.Windows.Forms.Button();
            this.CheckBox4 = new System.Windows.Forms.CheckBox();
            this.TextBox18 = new System.Windows.Forms.TextBox();
            this.CheckBox5 = new System.Windows.Forms.CheckBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.RadioButton2 = new System.Windows.Forms.RadioButton();
            this.RadioButton1 = new System.Windows.Forms.RadioButton();
            this.ListBox1 = new System.Windows.Forms.ListBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.GroupBox4 = new System.Windows.Forms.GroupBox();
            this.Label11 = new System.Windows.Forms.Label();
            this.Label14 = new System.Windows.Forms.Label();
            this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.Label15 = new System.Windows.Forms.Label();
            this.Label16 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)this.DataGridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.PictureBox2).BeginInit();
            this.GroupBox1.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            this.GroupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // DataGridView1
            // 
            this.DataGridView1.AllowUserToAddRows = false;
            this.DataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridView1.Location = new System.Drawing.Point(32, 106);
            this.DataGridView1.Name = "DataGridView1";
            this.DataGridView1.RowTemplate.Height = 21;
            this.DataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DataGridView1.Size = new System.Drawing.Size(235, 776);
            this.DataGridView1.TabIndex = 0;
            this.DataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView1_CellValueChanged);
            // 
            // PictureBox1
            // 
            this.PictureBox1.Location = new System.Drawing.Point(267, 106);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(207, 742);
            this.PictureBox1.TabIndex = 1;
            this.PictureBox1.TabStop = false;
            this.ToolTip1.SetToolTip(this.PictureBox1, "Graph of Element Size\r\nClick make change data");
            this.PictureBox1.Click += new System.EventHandler(this.PictureBox1_Click);
            this.PictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictureBox1_MouseMove);
            this.PictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox1_MouseDown);
            this.PictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PictureBox1_MouseClick);
            this.PictureBox1.DragEnter += new System.Windows.Forms.DragEventHandler(this.PictureBox1_DragEnter);
            this.PictureBox1.DragDrop += new System.Windows.Forms.DragEventHandler(this.PictureBox1_DragDrop);
            this.PictureBox1.MouseEnter += new System.EventHandler(this.PictureBox1_MouseEnter);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(1, 6);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(45, 12);
            this.Label1.TabIndex = 2;
            this.Label1.Text = "Ray No.";
            // 
            // TextBox1
            // 
            this.TextBox1.Location = new System.Drawing.Point(52, 3);
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Size = new System.Drawing.Size(26, 19);
            this.TextBox1.TabIndex = 3;
            this.TextBox1.Text = "39";
            this.TextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ToolTip1.SetToolTip(this.TextBox1, "Number of  Rays");
            this.TextBox1.TextChanged += new System.EventHandler(this.TextBox1_TextChanged);
            this.TextBox1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.TextBox1_MouseWheel);
            this.TextBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox1_KeyUp);
            // 
            // Button1
            // 
            this.Button1.Location = new System.Drawing.Point(82, 3);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(44, 19);
            this.Button1.TabIndex = 4;
            this.Button1.Text = "Reset";
            this.ToolTip1.SetToolTip(this.Button1, "Reset as 1/Number of Rays");
            this.Button1.UseVisualStyleBackColor = true;
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // TextBox2
            // 
            this.TextBox2.Location = new System.Drawing.Point(260, 5);
            this.TextBox2.Name = "TextBox2";
            this.TextBox2.Size = new System.Drawing.Size(32, 19);
            this.TextBox2.TabIndex = 6;
            this.TextBox2.Text = "10";
            this.TextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ToolTip1.SetToolTip(this.TextBox2, "H Size of Xtal in m mn");
            this.TextBox2.TextChanged += new System.EventHandler(this.TextBox2_TextChanged);
            this.TextBox2.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.TextBox2_MouseWheel);
            this.TextBox2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox2_KeyUp);
            // 
            // TextBox3
            // 
            this.TextBox3.Enabled = false;
            this.TextBox3.Location = new System.Drawing.Point(42, 14);
            this.TextBox3.Name = "TextBox3";
            this.TextBox3.Size = new System.Drawing.Size(37, 19);
            this.TextBox3.TabIndex = 8;
            this.TextBox3.Text = "33";
            this.TextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ToolTip1.SetToolTip(this.TextBox3, "Start Angle(Mini)");
            this.TextBox3.TextChanged += new System.EventHandler(this.TextBox3_TextChanged);
            this.TextBox3.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.TextBox3_MouseWheel);
            this.TextBox3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox3_KeyUp);
            // 
            // TextBox4
            // 
            this.TextBox4.Enabled = false;
            this.TextBox4.Location = new System.Drawing.Point(111, 14);
            this.TextBox4.Name = "TextBox4";
            this.TextBox4.Size = new System.Drawing.Size(37, 19);
            this.TextBox4.TabIndex = 10;
            this.TextBox4.Text = "47";
            this.TextBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ToolTip1.SetToolTip(this.TextBox4, "Start Angle(Max)");
            this.TextBox4.TextChanged += new System.EventHandler(this.TextBox4_TextChanged);
            this.TextBox4.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.TextBox4_MouseWheel);
            this.TextBox4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox4_KeyUp);
            // 
            // TextBox5
            // 
            this.TextBox5.Location = new System.Drawing.Point(6, 14);
            this.TextBox5.Name = "TextBox5";
            this.TextBox5.Size = new System.Drawing.Size(37, 19);
            this.TextBox5.TabIndex = 12;
            this.TextBox5.Text = "2325";
            this.TextBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ToolTip1.SetToolTip(this.TextBox5, "V Delay");
            this.TextBox5.TextChanged += new System.EventHandler(this.TextBox5_TextChanged);
            this.TextBox5.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.TextBox5_MouseWheel);
            this.TextBox5.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox5_KeyUp);
            // 
            // TextBox6
            // 
            this.TextBox6.Location = new System.Drawing.Point(6, 39);
            this.TextBox6.Name = "TextBox6";
            this.TextBox6.Size = new System.Drawing.Size(37, 19);
            this.TextBox6.TabIndex = 17;
            this.TextBox6.Text = "3200";
            this.TextBox6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ToolTip1.SetToolTip(this.TextBox6, "V Material");
            this.TextBox6.TextChanged += new System.EventHandler(this.TextBox6_TextChanged);
            this.TextBox6.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox6_KeyUp);
            this.TextBox6.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.TextBox6_MouseWheel);
            // 
            // TextBox7
            // 
            this.TextBox7.Enabled = false;
            this.TextBox7.Location = new System.Drawing.Point(49, 14);
            this.TextBox7.Name = "TextBox7";
            this.TextBox7.Size = new System.Drawing.Size(37, 19);
            this.TextBox7.TabIndex = 20;
            this.TextBox7.Text = "1.21";
            this.TextBox7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ToolTip1.SetToolTip(this.TextBox7, "Z Delay");
            // 
            // TextBox8
            // 
            this.TextBox8.Enabled = false;
            this.TextBox8.Location = new System.Drawing.Point(49, 39);
            this.TextBox8.Name = "TextBox8";
            this.TextBox8.Size = new System.Drawing.Size(37, 19);
            this.TextBox8.TabIndex = 21;
            this.TextBox8.Text = "46";
            this.TextBox8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ToolTip1.SetToolTip(this.TextBox8, "Z Material");
            // 
            // TextBox9
            // 
            this.TextBox9.Location = new System.Drawing.Point(113, 13);
            this.TextBox9.Name = "TextBox9";
            this.TextBox9.Size = new System.Drawing.Size(37, 19);
            this.TextBox9.TabIndex = 16;
            this.TextBox9.Text = "63";
            this.TextBox9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ToolTip1.SetToolTip(this.TextBox9, "Start Angle(Max)");
            this.TextBox9.TextChanged += new System.EventHandler(this.TextBox9_TextChanged);
            this.TextBox9.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.TextBox9_MouseWheel);
            this.TextBox9.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox9_KeyUp);
            // 
            // TextBox10
            // 
            this.TextBox10.Location = new System.Drawing.Point(36, 14);
            this.TextBox10.Name = "TextBox10";
            this.TextBox10.Size = new System.Drawing.Size(37, 19);
            this.TextBox10.TabIndex = 14;
            this.TextBox10.Text = "42";
            this.TextBox10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ToolTip1.SetToolTip(this.TextBox10, "Start Angle(Mini)");
            this.TextBox10.TextChanged += new System.EventHandler(this.TextBox10_TextChanged);
            this.TextBox10.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.TextBox10_MouseWheel);
            this.TextBox10.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox10_KeyUp);
            // 
            // Button2
            // 
            this.Button2.Location = new System.Drawing.Point(562, 4);
            this.Button2.Name = "Button2";
            this.Button2.Size = new System.Drawing.Size(53, 20);
            this.Button2.TabIndex = 19;
            this.Button2.Text = "ReDraw";
            this.ToolTip1.SetToolTip(this.Button2, "Draw Picture of Rays and Xtal(+tool)");
            this.Button2.UseVisualStyleBackColor = true;
            this.Button2.Click += new System.EventHandler(this.Button2_Click);
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(10, 21);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(33, 12);
            this.Label7.TabIndex = 20;
            this.Label7.Text = "Scale";
            this.ToolTip1.SetToolTip(this.Label7, "pixcl/mm");
            // 
            // TextBox11
            // 
            this.TextBox11.Location = new System.Drawing.Point(41, 17);
            this.TextBox11.Name = "TextBox11";
            this.TextBox11.Size = new System.Drawing.Size(37, 19);
            this.TextBox11.TabIndex = 21;
            this.TextBox11.Text = "10";
            this.TextBox11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ToolTip1.SetToolTip(this.TextBox11, "Pixcel/mm");
            this.TextBox11.TextChanged += new System.EventHandler(this.TextBox11_TextChanged);
            this.TextBox11.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.TextBox11_MouseWheel);
            this.TextBox11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox11_KeyUp);
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Location = new System.Drawing.Point(84, 21);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(32, 12);
            this.Label8.TabIndex = 22;
            this.Label8.Text = "Xpos.";
            this.ToolTip1.SetToolTip(this.Label8, "pixcl/mm");
            // 
            // TextBox12
            // 
            this.TextBox12.Location = new System.Drawing.Point(117, 17);
            this.TextBox12.Name = "TextBox12";
            this.TextBox12.Size = new System.Drawing.Size(37, 19);
            this.TextBox12.TabIndex = 23;
            this.TextBox12.Text = "-65";
            this.TextBox12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ToolTip1.SetToolTip(this.TextBox12, "Start Angle(Mini) in mm");
            this.TextBox12.TextChanged += new System.EventHandler(this.TextBox12_TextChanged);
            this.TextBox12.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.TextBox12_MouseWheel);
            this.TextBox12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox12_KeyUp);
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Location = new System.Drawing.Point(154, 21);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(37, 12);
            this.Label9.TabIndex = 24;
            this.Label9.Text = "Y Pos.";
            this.ToolTip1.SetToolTip(this.Label9, "pixcl/mm");
            // 
            // TextBox13
            // 
            this.TextBox13.Location = new System.Drawing.Point(188, 18);
            this.TextBox13.Name = "TextBox13";
            this.TextBox13.Size = new System.Drawing.Size(37, 19);
            this.TextBox13.TabIndex = 25;
            this.TextBox13.Text = "0";
            this.TextBox13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ToolTip1.SetToolTip(this.TextBox13, "Start Angle(Mini) in mm");
            this.TextBox13.TextChanged += new System.EventHandler(this.TextBox13_TextChanged);
            this.TextBox13.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.TextBox13_MouseWheel);
            this.TextBox13.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox13_KeyUp);
            // 
            // TextBox14
            // 
            this.TextBox14.Location = new System.Drawing.Point(338, 5);
            this.TextBox14.Name = "TextBox14";
            this.TextBox14.Size = new System.Drawing.Size(31, 19);
            this.TextBox14.TabIndex = 28;
            this.TextBox14.Text = "3.0";
            this.TextBox14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ToolTip1.SetToolTip(this.TextBox14, "Start Pos.Y");
            this.TextBox14.TextChanged += new System.EventHandler(this.TextBox14_TextChanged);
            this.TextBox14.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.TextBox14_MouseWheel);
            this.TextBox14.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox14_KeyUp);
            // 
            // TextBox15
            // 
            this.TextBox15.Location = new System.Drawing.Point(419, 6);
            this.TextBox15.Name = "TextBox15";
            this.TextBox15.Size = new System.Drawing.Size(25, 19);
            this.TextBox15.TabIndex = 30;
            this.TextBox15.Text = "3.0";
            this.TextBox15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ToolTip1.SetToolTip(this.TextBox15, "Start Pos.Y");
            this.TextBox15.TextChanged += new System.EventHandler(this.TextBox15_TextChanged);
            this.TextBox15.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.TextBox15_MouseWheel);
            this.TextBox15.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox15_KeyUp);
            // 
            // TextBox16
            // 
            this.TextBox16.Location = new System.Drawing.Point(530, 6);
            this.TextBox16.Name = "TextBox16";
            this.TextBox16.Size = new System.Drawing.Size(32, 19);
            this.TextBox16.TabIndex = 32;
            this.TextBox16.Text = "20";
            this.TextBox16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ToolTip1.SetToolTip(this.TextBox16, "Start Pos.Y");
            this.TextBox16.TextChanged += new System.EventHandler(this.TextBox16_TextChanged);
            this.TextBox16.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.TextBox16_MouseWheel);
            this.TextBox16.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox16_KeyUp);
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Location = new System.Drawing.Point(490, 10);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(39, 12);
            this.Label12.TabIndex = 31;
            this.Label12.Text = "Mat.Th";
            this.ToolTip1.SetToolTip(this.Label12, "Thickness of Plate Material");
            // 
            // TextBox17
            // 
            this.TextBox17.Location = new System.Drawing.Point(266, 18);
            this.TextBox17.Name = "TextBox17";
            this.TextBox17.Size = new System.Drawing.Size(25, 19);
            this.TextBox17.TabIndex = 27;
            this.TextBox17.Text = "1";
            this.TextBox17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ToolTip1.SetToolTip(this.TextBox17, "Start Angle(Mini)");
            this.TextBox17.TextChanged += new System.EventHandler(this.TextBox17_TextChanged);
            this.TextBox17.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.TextBox17_MouseWheel);
            this.TextBox17.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox17_KeyUp);
            // 
            // Label13
            // 
            this.Label13.AutoSize = true;
            this.Label13.Location = new System.Drawing.Point(232, 21);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(27, 12);
            this.Label13.TabIndex = 26;
            this.Label13.Text = "Skip";
            this.ToolTip1.SetToolTip(this.Label13, "Skip Rays\r\n1....10");
            // 
            // CheckBox1
            // 
            this.CheckBox1.AutoSize = true;
            this.CheckBox1.Location = new System.Drawing.Point(445, 8);
            this.CheckBox1.Name = "CheckBox1";
            this.CheckBox1.Size = new System.Drawing.Size(44, 16);
            this.CheckBox1.TabIndex = 33;
            this.CheckBox1.Text = "Dsp";
            this.ToolTip1.SetToolTip(this.CheckBox1, "Tool Shape Show on Picture");
            this.CheckBox1.UseVisualStyleBackColor = true;
            this.CheckBox1.CheckedChanged += new System.EventHandler(this.CheckBox1_CheckedChanged);
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(298, 8);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(37, 12);
            this.Label10.TabIndex = 27;
            this.Label10.Text = "X\'tal.H";
            this.ToolTip1.SetToolTip(this.Label10, "Heighjt of Xtal Start Pos.");
            // 
            // Button3
            // 
            this.Button3.Location = new System.Drawing.Point(731, 3);
            this.Button3.Name = "Button3";
            this.Button3.Size = new System.Drawing.Size(125, 20);
            this.Button3.TabIndex = 35;
            this.Button3.Text = "Save Tool Pos.Data";
            this.ToolTip1.SetToolTip(this.Button3, "Save Data");
            this.Button3.UseVisualStyleBackColor = true;
            this.Button3.Click += new System.EventHandler(this.Button3_Click);
            // 
            // Button4
            // 
            this.Button4.Location = new System.Drawing.Point(618, 3);
            this.Button4.Name = "Button4";
            this.Button4.Size = new System.Drawing.Size(45, 20);
            this.Button4.TabIndex = 36;
            this.Button4.Text = "Open";
            this.ToolTip1.SetToolTip(this.Button4, "Open All Setting");
            this.Button4.UseVisualStyleBackColor = true;
            this.Button4.Click += new System.EventHandler(this.Button4_Click);
            // 
            // Button5
            // 
            this.Button5.Location = new System.Drawing.Point(663, 3);
            this.Button5.Name = "Button5";
            this.Button5.Size = new System.Drawing.Size(67, 20);
            this.Button5.TabIndex = 37;
            this.Button5.Text = "Save All Setting";
            this.ToolTip1.SetToolTip(this.Button5, "Save Setting");
            this.Button5.UseVisualStyleBackColor = true;
            this.Button5.Click += new System.EventHandler(this.Button5_Click);
            // 
            // CheckBox2
            // 
            this.CheckBox2.AutoSize = true;
            this.CheckBox2.Checked = true;
            this.CheckBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBox2.Location = new System.Drawing.Point(862, 5);
            this.CheckBox2.Name = "CheckBox2";
            this.CheckBox2.Size = new System.Drawing.Size(54, 16);
            this.CheckBox2.TabIndex = 38;
            this.CheckBox2.Text = "NC3.0";
            this.ToolTip1.SetToolTip(this.CheckBox2, "Save File Format for NC3.0");
            this.CheckBox2.UseVisualStyleBackColor = true;
            // 
            // Button6
            // 
            this.Button6.Location = new System.Drawing.Point(289, 29);
            this.Button6.Name = "Button6";
            this.Button6.Size = new System.Drawing.Size(40, 20);
            this.Button6.TabIndex = 39;
            this.Button6.Text = "Save";
            this.ToolTip1.SetToolTip(this.Button6, "Save Xtal Elememt Data only");
            this.Button6.UseVisualStyleBackColor = true;
            this.Button6.Click += new System.EventHandler(this.Button6_Click);
            // 
            // PictureBox2
            // 
            this.PictureBox2.BackColor = System.Drawing.Color.White;
            this.PictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PictureBox2.Location = new System.Drawing.Point(471, 234);
            this.PictureBox2.Name = "PictureBox2";
            this.PictureBox2.Size = new System.Drawing.Size(351, 527);
            this.PictureBox2.TabIndex = 11;
            this.PictureBox2.TabStop = false;
            this.ToolTip1.SetToolTip(this.PictureBox2, "Move and Left Click >> measure points\r\nRight Click >> Clear Measure Point(s)");
            this.PictureBox2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictureBox2_MouseMove);
            this.PictureBox2.DragEnter += new System.Windows.Forms.DragEventHandler(this.PictureBox2_DragEnter);
            this.PictureBox2.Click += new System.EventHandler(this.PictureBox2_Click);
            this.PictureBox2.DragDrop += new System.Windows.Forms.DragEventHandler(this.PictureBox2_DragDrop);
            this.PictureBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox2_MouseDown);
            // 
            // Button7
            // 
            this.Button7.Location = new System.Drawing.Point(335, 30);
            this.Button7.Name = "Button7";
            this.Button7.Size = new System.Drawing.Size(43, 20);
            this.Button7.TabIndex = 42;
            this.Button7.Text = "Open";
            this.ToolTip1.SetToolTip(this.Button7, "Load Xtal Elememt Data Only");
            this.Button7.UseVisualStyleBackColor = true;
            this.Button7.Click += new System.EventHandler(this.Button7_Click);
            // 
            // Button8
            // 
            this.Button8.Location = new System.Drawing.Point(162, 3);
            this.Button8.Name = "Button8";
            this.Button8.Size = new System.Drawing.Size(48, 19);
            this.Button8.TabIndex = 43;
            this.Button8.Text = "Insert";
            this.ToolTip1.SetToolTip(this.Button8, "Insert mid element");
            this.Button8.UseVisualStyleBackColor = true;
            this.Button8.Click += new System.EventHandler(this.Button8_Click);
            // 
            // Button9
            // 
            this.Button9.Location = new System.Drawing.Point(297, 18);
            this.Button9.Name = "Button9";
            this.Button9.Size = new System.Drawing.Size(72, 20);
            this.Button9.TabIndex = 44;
            this.Button9.Text = "Save Image";
            this.ToolTip1.SetToolTip(this.Button9, "Save Image");
            this.Button9.UseVisualStyleBackColor = true;
            this.Button9.Click += new System.EventHandler(this.Button9_Click);
            // 
            // CheckBox3
            // 
            this.CheckBox3.AutoSize = true;
            this.CheckBox3.Location = new System.Drawing.Point(369, 22);
            this.CheckBox3.Name = "CheckBox3";
            this.CheckBox3.Size = new System.Drawing.Size(58, 16);
            this.CheckBox3.TabIndex = 45;
            this.CheckBox3.Text = "Simple";
            this.ToolTip1.SetToolTip(this.CheckBox3, "Just Image Only");
            this.CheckBox3.UseVisualStyleBackColor = true;
            // 
            // Button10
            // 
            this.Button10.Location = new System.Drawing.Point(379, 29);
            this.Button10.Name = "Button10";
            this.Button10.Size = new System.Drawing.Size(79, 20);
            this.Button10.TabIndex = 44;
            this.Button10.Text = "Imge Save";
            this.ToolTip1.SetToolTip(this.Button10, "SaveXtal Elememt Image");
            this.Button10.UseVisualStyleBackColor = true;
            this.Button10.Click += new System.EventHandler(this.Button10_Click);
            // 
            // CheckBox4
            // 
            this.CheckBox4.AutoSize = true;
            this.CheckBox4.Location = new System.Drawing.Point(7, 77);
            this.CheckBox4.Name = "CheckBox4";
            this.CheckBox4.Size = new System.Drawing.Size(138, 16);
            this.CheckBox4.TabIndex = 46;
            this.CheckBox4.Text = "Only Material Velocity";
            this.ToolTip1.SetToolTip(this.CheckBox4, "Check Material Property Change\r\nWithout X\'tal Sjhape Change");
            this.CheckBox4.UseVisualStyleBackColor = true;
            this.CheckBox4.CheckedChanged += new System.EventHandler(this.CheckBox4_CheckedChanged);
            // 
            // TextBox18
            // 
            this.TextBox18.Location = new System.Drawing.Point(132, 3);
            this.TextBox18.Name = "TextBox18";
            this.TextBox18.Size = new System.Drawing.Size(26, 19);
            this.TextBox18.TabIndex = 45;
            this.TextBox18.Text = "-2";
            this.TextBox18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ToolTip1.SetToolTip(this.TextBox18, "Slope of Curve");
            this.TextBox18.TextChanged += new System.EventHandler(this.TextBox18_TextChanged);
            this.TextBox18.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.TextBox18_MouseWheel);
            this.TextBox18.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox18_KeyUp);
            // 
            // CheckBox5
            // 
            this.CheckBox5.AutoSize = true;
            this.CheckBox5.Location = new System.Drawing.Point(7, 60);
            this.CheckBox5.Name = "CheckBox5";
            this.CheckBox5.Size = new System.Drawing.Size(129, 16);
            this.CheckBox5.TabIndex = 47;
            this.CheckBox5.Text = "Only Delayl Velocity";
            this.ToolTip1.SetToolTip(this.CheckBox5, "Check Delay Property Change\r\n Without X\'tal Sjhape Change ");
            this.CheckBox5.UseVisualStyleBackColor = true;
            this.CheckBox5.CheckedChanged += new System.EventHandler(this.CheckBox5_CheckedChanged);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(216, 8);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(46, 12);
            this.Label2.TabIndex = 5;
            this.Label2.Text = "XtalSize";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(6, 17);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(30, 12);
            this.Label3.TabIndex = 7;
            this.Label3.Text = "Start";
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(85, 14);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(28, 12);
            this.Label4.TabIndex = 9;
            this.Label4.Text = "Stop";
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.CheckBox5);
            this.GroupBox1.Controls.Add(this.CheckBox4);
            this.GroupBox1.Controls.Add(this.TextBox8);
            this.GroupBox1.Controls.Add(this.TextBox7);
            this.GroupBox1.Controls.Add(this.RadioButton2);
            this.GroupBox1.Controls.Add(this.RadioButton1);
            this.GroupBox1.Controls.Add(this.TextBox6);
            this.GroupBox1.Controls.Add(this.ListBox1);
            this.GroupBox1.Controls.Add(this.TextBox5);
            this.GroupBox1.Location = new System.Drawing.Point(465, 67);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(384, 99);
            this.GroupBox1.TabIndex = 12;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Material Setting";
            // 
            // RadioButton2
            // 
            this.RadioButton2.AutoSize = true;
            this.RadioButton2.Location = new System.Drawing.Point(92, 42);
            this.RadioButton2.Name = "RadioButton2";
            this.RadioButton2.Size = new System.Drawing.Size(64, 16);
            this.RadioButton2.TabIndex = 19;
            this.RadioButton2.Text = "Material";
            this.RadioButton2.UseVisualStyleBackColor = true;
            this.RadioButton2.CheckedChanged += new System.EventHandler(this.RadioButton2_CheckedChanged);
            // 
            // RadioButton1
            // 
            this.RadioButton1.AutoSize = true;
            this.RadioButton1.Checked = true;
            this.RadioButton1.Location = new System.Drawing.Point(92, 14);
            this.RadioButton1.Name = "RadioButton1";
            this.RadioButton1.Size = new System.Drawing.Size(52, 16);
            this.RadioButton1.TabIndex = 18;
            this.RadioButton1.TabStop = true;
            this.RadioButton1.Text = "Delay";
            this.RadioButton1.UseVisualStyleBackColor = true;
            this.RadioButton1.CheckedChanged += new System.EventHandler(this.RadioButton1_CheckedChanged);
            // 
            // ListBox1
            // 
            this.ListBox1.FormattingEnabled = true;
            this.ListBox1.ItemHeight = 12;
            this.ListBox1.Location = new System.Drawing.Point(158, 10);
            this.ListBox1.Name = "ListBox1";
            this.ListBox1.Size = new System.Drawing.Size(216, 88);
            this.ListBox1.TabIndex = 15;
            this.ListBox1.SelectedIndexChanged += new System.EventHandler(this.ListBox1_SelectedIndexChanged);
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(79, 18);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(28, 12);
            this.Label5.TabIndex = 15;
            this.Label5.Text = "Stop";
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(0, 18);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(30, 12);
            this.Label6.TabIndex = 13;
            this.Label6.Text = "Start";
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.TextBox9);
            this.GroupBox2.Controls.Add(this.Label6);
            this.GroupBox2.Controls.Add(this.TextBox10);
            this.GroupBox2.Controls.Add(this.Label5);
            this.GroupBox2.Location = new System.Drawing.Point(627, 29);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(159, 39);
            this.GroupBox2.TabIndex = 17;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "Refracted Angle";
            // 
            // GroupBox3
            // 
            this.GroupBox3.Controls.Add(this.TextBox4);
            this.GroupBox3.Controls.Add(this.Label3);
            this.GroupBox3.Controls.Add(this.TextBox3);
            this.GroupBox3.Controls.Add(this.Label4);
            this.GroupBox3.Location = new System.Drawing.Point(464, 29);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(157, 35);
            this.GroupBox3.TabIndex = 18;
            this.GroupBox3.TabStop = false;
            this.GroupBox3.Text = "Incident Angle";
            // 
            // GroupBox4
            // 
            this.GroupBox4.Controls.Add(this.CheckBox3);
            this.GroupBox4.Controls.Add(this.Button9);
            this.GroupBox4.Controls.Add(this.TextBox17);
            this.GroupBox4.Controls.Add(this.Label13);
            this.GroupBox4.Controls.Add(this.TextBox13);
            this.GroupBox4.Controls.Add(this.Label9);
            this.GroupBox4.Controls.Add(this.TextBox11);
            this.GroupBox4.Controls.Add(this.Label8);
            this.GroupBox4.Controls.Add(this.Label7);
            this.GroupBox4.Controls.Add(this.TextBox12);
            this.GroupBox4.Location = new System.Drawing.Point(465, 172);
            this.GroupBox4.Name = "GroupBox4";
            this.GroupBox4.Size = new System.Drawing.Size(433, 43);
            this.GroupBox4.TabIndex = 26;
            this.GroupBox4.TabStop = false;
            this.GroupBox4.Text = "Grough Cont.";
            // 
            // Label11
            // 
            this.Label11.AutoSize = true;
            this.Label11.Location = new System.Drawing.Point(370, 10);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(48, 12);
            this.Label11.TabIndex = 29;
            this.Label11.Text = "Tool Dia";
            // 
            // Label14
            // 
            this.Label14.AutoSize = true;
            this.Label14.BackColor = System.Drawing.Color.White;
            this.Label14.Font = new System.Drawing.Font("MS UI Gothic", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)128));
            this.Label14.Location = new System.Drawing.Point(481, 244);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(199, 16);
            this.Label14.TabIndex = 34;
            this.Label14.Text = "Tool Butomn--Xtal Buttom=";
            // 
            // OpenFileDialog1
            // 
            this.OpenFileDialog1.FileName = "OpenFileDialog1";
            // 
            // Label15
            // 
            this.Label15.AutoSize = true;
            this.Label15.BackColor = System.Drawing.Color.White;
            this.Label15.Font = new System.Drawing.Font("MS UI Gothic", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)128));
            this.Label15.Location = new System.Drawing.Point(480, 734);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(38, 16);
            this.Label15.TabIndex = 40;
            this.Label15.Text = "X,Y=";
            // 
            // Label16
            // 
            this.Label16.AutoSize = true;
            this.Label16.BackColor = System.Drawing.Color.White;
            this.Label16.Font = new System.Drawing.Font("MS UI Gothic", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)128));
            this.Label16.Location = new System.Drawing.Point(479, 696);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(103, 16);
            this.Label16.TabIndex = 41;
            this.Label16.Text = "LastPointX,Y=";
            // 
            // Form1
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(898, 809);
            this.Controls.Add(this.TextBox18);
            this.Controls.Add(this.Button10);
            this.Controls.Add(this.Button8);
            this.Controls.Add(this.Button7);
            this.Controls.Add(this.Label16);
            this.Controls.Add(this.Label15);
            this.Controls.Add(this.Button6);
            this.Controls.Add(this.CheckBox2);
            this.Controls.Add(this.Button5);
            this.Controls.Add(this.Button4);
            this.Controls.Add(this.Button3);
            this.Controls.Add(this.Label14);
            this.Controls.Add(this.CheckBox1);
            this.Controls.Add(this.TextBox16);
            this.Controls.Add(this.Label12);
            this.Controls.Add(this.TextBox15);
            this.Controls.Add(this.Label11);
            this.Controls.Add(this.Button2);
            this.Controls.Add(this.TextBox14);
            this.Controls.Add(this.Label10);
            this.Controls.Add(this.GroupBox4);
            this.Controls.Add(this.GroupBox3);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.PictureBox2);
            this.Controls.Add(this.TextBox2);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Button1);
            this.Controls.Add(this.TextBox1);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.DataGridView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)this.DataGridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.PictureBox2).EndInit();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox3.PerformLayout();
            this.GroupBox4.ResumeLayout(false);
            this.GroupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // 開発者の必要とする参照
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.DataGridView DataGridView1;
        internal System.Windows.Forms.PictureBox PictureBox1;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.TextBox TextBox1;
        internal System.Windows.Forms.Button Button1;
        internal System.Windows.Forms.ToolTip ToolTip1;
        internal System.Windows.Forms.TextBox TextBox2;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.TextBox TextBox3;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.TextBox TextBox4;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.PictureBox PictureBox2;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.TextBox TextBox5;
        internal System.Windows.Forms.ListBox ListBox1;
        internal System.Windows.Forms.RadioButton RadioButton2;
        internal System.Windows.Forms.RadioButton RadioButton1;
        internal System.Windows.Forms.TextBox TextBox6;
        internal System.Windows.Forms.TextBox TextBox8;
        internal System.Windows.Forms.TextBox TextBox7;
        internal System.Windows.Forms.TextBox TextBox9;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.TextBox TextBox10;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.GroupBox GroupBox2;
        internal System.Windows.Forms.GroupBox GroupBox3;
        internal System.Windows.Forms.Button Button2;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.TextBox TextBox11;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.TextBox TextBox12;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.TextBox TextBox13;
        internal System.Windows.Forms.GroupBox GroupBox4;
        internal System.Windows.Forms.TextBox TextBox14;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.TextBox TextBox15;
        internal System.Windows.Forms.Label Label11;
        internal System.Windows.Forms.TextBox TextBox16;
        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.TextBox TextBox17;
        internal System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.CheckBox CheckBox1;
        internal System.Windows.Forms.Label Label14;
        internal System.Windows.Forms.Button Button3;
        internal System.Windows.Forms.SaveFileDialog SaveFileDialog1;
        internal System.Windows.Forms.OpenFileDialog OpenFileDialog1;
        internal System.Windows.Forms.Button Button4;
        internal System.Windows.Forms.Button Button5;
        internal System.Windows.Forms.CheckBox CheckBox2;
        internal System.Windows.Forms.Button Button6;
        internal System.Windows.Forms.Label Label15;
        internal System.Windows.Forms.Label Label16;
        internal System.Windows.Forms.Button Button7;
        internal System.Windows.Forms.Button Button8;
        internal System.Windows.Forms.Button Button9;
        internal System.Windows.Forms.CheckBox CheckBox3;
        internal System.Windows.Forms.Button Button10;
        internal System.Windows.Forms.CheckBox CheckBox4;
        internal System.Windows.Forms.TextBox TextBox18;
        internal System.Windows.Forms.CheckBox CheckBox5;
    }
}
