namespace DipPic {
    public partial class Form1 {

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            try {
                if (disposing && components != null) {
                    components.Dispose();
                }
            } finally {
                base.Dispose(disposing);
            }
        }

        private System.ComponentModel.IContainer components;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            SerialPort1 = new System.IO.Ports.SerialPort(components);
            Button1 = new System.Windows.Forms.Button();
            Button2 = new System.Windows.Forms.Button();
            ComboBox1 = new System.Windows.Forms.ComboBox();
            Timer1 = new System.Windows.Forms.Timer(components);
            ListBox1 = new System.Windows.Forms.ListBox();
            ListBox2 = new System.Windows.Forms.ListBox();
            ListBox3 = new System.Windows.Forms.ListBox();
            ListBox4 = new System.Windows.Forms.ListBox();
            ListBox5 = new System.Windows.Forms.ListBox();
            Label1 = new System.Windows.Forms.Label();
            Label2 = new System.Windows.Forms.Label();
            Label3 = new System.Windows.Forms.Label();
            Label4 = new System.Windows.Forms.Label();
            ListBox6 = new System.Windows.Forms.ListBox();
            Label5 = new System.Windows.Forms.Label();
            Label6 = new System.Windows.Forms.Label();
            Button3 = new System.Windows.Forms.Button();
            TextBox1 = new System.Windows.Forms.TextBox();
            Button4 = new System.Windows.Forms.Button();
            Label7 = new System.Windows.Forms.Label();
            RichTextBox1 = new System.Windows.Forms.RichTextBox();
            Button5 = new System.Windows.Forms.Button();
            Button6 = new System.Windows.Forms.Button();
            Button7 = new System.Windows.Forms.Button();
            Button8 = new System.Windows.Forms.Button();
            CheckBox1 = new System.Windows.Forms.CheckBox();
            CheckBox2 = new System.Windows.Forms.CheckBox();
            CheckBox3 = new System.Windows.Forms.CheckBox();
            CheckBox4 = new System.Windows.Forms.CheckBox();
            CheckBox5 = new System.Windows.Forms.CheckBox();
            CheckBox6 = new System.Windows.Forms.CheckBox();
            Button9 = new System.Windows.Forms.Button();
            Button10 = new System.Windows.Forms.Button();
            Button11 = new System.Windows.Forms.Button();
            Button12 = new System.Windows.Forms.Button();
            Button13 = new System.Windows.Forms.Button();
            Button14 = new System.Windows.Forms.Button();
            Button15 = new System.Windows.Forms.Button();
            Button16 = new System.Windows.Forms.Button();
            Button17 = new System.Windows.Forms.Button();
            Button18 = new System.Windows.Forms.Button();
            Button19 = new System.Windows.Forms.Button();
            Button20 = new System.Windows.Forms.Button();
            Button21 = new System.Windows.Forms.Button();
            Button22 = new System.Windows.Forms.Button();
            Button23 = new System.Windows.Forms.Button();
            Button24 = new System.Windows.Forms.Button();
            Button25 = new System.Windows.Forms.Button();
            Button26 = new System.Windows.Forms.Button();
            Button27 = new System.Windows.Forms.Button();
            Button28 = new System.Windows.Forms.Button();
            Button29 = new System.Windows.Forms.Button();
            Button30 = new System.Windows.Forms.Button();
            Label8 = new System.Windows.Forms.Label();
            Button31 = new System.Windows.Forms.Button();
            Button32 = new System.Windows.Forms.Button();
            Button33 = new System.Windows.Forms.Button();
            Button34 = new System.Windows.Forms.Button();
            Button35 = new System.Windows.Forms.Button();
            Button36 = new System.Windows.Forms.Button();
            Button37 = new System.Windows.Forms.Button();
            Label9 = new System.Windows.Forms.Label();
            CheckBox7 = new System.Windows.Forms.CheckBox();
            CheckBox8 = new System.Windows.Forms.CheckBox();
            CheckBox9 = new System.Windows.Forms.CheckBox();
            Label10 = new System.Windows.Forms.Label();
            GroupBox1 = new System.Windows.Forms.GroupBox();
            Label19 = new System.Windows.Forms.Label();
            GroupBox2 = new System.Windows.Forms.GroupBox();
            Button38 = new System.Windows.Forms.Button();
            Button39 = new System.Windows.Forms.Button();
            Button40 = new System.Windows.Forms.Button();
            GroupBox3 = new System.Windows.Forms.GroupBox();
            Label18 = new System.Windows.Forms.Label();
            Label17 = new System.Windows.Forms.Label();
            Label16 = new System.Windows.Forms.Label();
            Label15 = new System.Windows.Forms.Label();
            Label14 = new System.Windows.Forms.Label();
            Label13 = new System.Windows.Forms.Label();
            Label12 = new System.Windows.Forms.Label();
            Label11 = new System.Windows.Forms.Label();
            Button44 = new System.Windows.Forms.Button();
            Button45 = new System.Windows.Forms.Button();
            Button46 = new System.Windows.Forms.Button();
            Button43 = new System.Windows.Forms.Button();
            Button42 = new System.Windows.Forms.Button();
            Button41 = new System.Windows.Forms.Button();
            GroupBox4 = new System.Windows.Forms.GroupBox();
            Button47 = new System.Windows.Forms.Button();
            Button48 = new System.Windows.Forms.Button();
            GroupBox1.SuspendLayout();
            GroupBox2.SuspendLayout();
            GroupBox3.SuspendLayout();
            GroupBox4.SuspendLayout();
            SuspendLayout();
            //
            // SerialPort1
            //
            SerialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(SerialPort1_DataReceived);
            //
            // Button1
            //
            Button1.Location = new System.Drawing.Point(4, 51);
            Button1.Name = "Button1";
            Button1.Size = new System.Drawing.Size(70, 22);
            Button1.TabIndex = 0;
            Button1.Text = "通信開く";
            Button1.UseVisualStyleBackColor = true;
            Button1.Click += new System.EventHandler(Button1_Click);
            //
            // Button2
            //
            Button2.Enabled = false;
            Button2.Location = new System.Drawing.Point(199, 51);
            Button2.Name = "Button2";
            Button2.Size = new System.Drawing.Size(75, 22);
            Button2.TabIndex = 1;
            Button2.Text = "通信閉じる";
            Button2.UseVisualStyleBackColor = true;
            Button2.Click += new System.EventHandler(Button2_Click);
            //
            // ComboBox1
            //
            ComboBox1.FormattingEnabled = true;
            ComboBox1.Location = new System.Drawing.Point(4, 25);
            ComboBox1.Name = "ComboBox1";
            ComboBox1.Size = new System.Drawing.Size(93, 20);
            ComboBox1.TabIndex = 2;
            //
            // Timer1
            //
            Timer1.Tick += new System.EventHandler(Timer1_Tick);
            //
            // ListBox1
            //
            ListBox1.FormattingEnabled = true;
            ListBox1.ItemHeight = 12;
            ListBox1.Location = new System.Drawing.Point(0, 35);
            ListBox1.Name = "ListBox1";
            ListBox1.Size = new System.Drawing.Size(53, 376);
            ListBox1.TabIndex = 3;
            //
            // ListBox2
            //
            ListBox2.FormattingEnabled = true;
            ListBox2.ItemHeight = 12;
            ListBox2.Location = new System.Drawing.Point(54, 34);
            ListBox2.Name = "ListBox2";
            ListBox2.Size = new System.Drawing.Size(53, 376);
            ListBox2.TabIndex = 4;
            //
            // ListBox3
            //
            ListBox3.FormattingEnabled = true;
            ListBox3.ItemHeight = 12;
            ListBox3.Location = new System.Drawing.Point(108, 34);
            ListBox3.Name = "ListBox3";
            ListBox3.Size = new System.Drawing.Size(102, 376);
            ListBox3.TabIndex = 5;
            //
            // ListBox4
            //
            ListBox4.FormattingEnabled = true;
            ListBox4.ItemHeight = 12;
            ListBox4.Location = new System.Drawing.Point(216, 35);
            ListBox4.Name = "ListBox4";
            ListBox4.Size = new System.Drawing.Size(81, 376);
            ListBox4.TabIndex = 6;
            //
            // ListBox5
            //
            ListBox5.FormattingEnabled = true;
            ListBox5.ItemHeight = 12;
            ListBox5.Location = new System.Drawing.Point(298, 35);
            ListBox5.Name = "ListBox5";
            ListBox5.Size = new System.Drawing.Size(53, 376);
            ListBox5.TabIndex = 7;
            //
            // Label1
            //
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(2, 20);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(37, 12);
            Label1.TabIndex = 8;
            Label1.Text = "入力Ｘ";
            //
            // Label2
            //
            Label2.AutoSize = true;
            Label2.Location = new System.Drawing.Point(54, 19);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(37, 12);
            Label2.TabIndex = 8;
            Label2.Text = "出力Ｙ";
            //
            // Label3
            //
            Label3.AutoSize = true;
            Label3.Location = new System.Drawing.Point(100, 18);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(66, 12);
            Label3.TabIndex = 8;
            Label3.Text = "内部リレーＭ";
            //
            // Label4
            //
            Label4.AutoSize = true;
            Label4.Location = new System.Drawing.Point(217, 18);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(78, 12);
            Label4.TabIndex = 8;
            Label4.Text = "データレジスタＤ";
            //
            // ListBox6
            //
            ListBox6.FormattingEnabled = true;
            ListBox6.ItemHeight = 12;
            ListBox6.Location = new System.Drawing.Point(353, 35);
            ListBox6.Name = "ListBox6";
            ListBox6.Size = new System.Drawing.Size(53, 376);
            ListBox6.TabIndex = 7;
            //
            // Label5
            //
            Label5.AutoSize = true;
            Label5.Location = new System.Drawing.Point(297, 17);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(38, 12);
            Label5.TabIndex = 8;
            Label5.Text = "タイマＴ";
            //
            // Label6
            //
            Label6.AutoSize = true;
            Label6.Location = new System.Drawing.Point(350, 16);
            Label6.Name = "Label6";
            Label6.Size = new System.Drawing.Size(49, 12);
            Label6.TabIndex = 8;
            Label6.Text = "カウンタＣ";
            //
            // Button3
            //
            Button3.Location = new System.Drawing.Point(113, 5);
            Button3.Name = "Button3";
            Button3.Size = new System.Drawing.Size(156, 40);
            Button3.TabIndex = 9;
            Button3.Text = "ポートサーチ";
            Button3.UseVisualStyleBackColor = true;
            Button3.Click += new System.EventHandler(Button3_Click);
            //
            // TextBox1
            //
            TextBox1.Location = new System.Drawing.Point(8, 91);
            TextBox1.Name = "TextBox1";
            TextBox1.Size = new System.Drawing.Size(151, 19);
            TextBox1.TabIndex = 10;
            TextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBox1_KeyPress);
            //
            // Button4
            //
            Button4.Location = new System.Drawing.Point(187, 89);
            Button4.Name = "Button4";
            Button4.Size = new System.Drawing.Size(75, 23);
            Button4.TabIndex = 11;
            Button4.Text = "送信";
            Button4.UseVisualStyleBackColor = true;
            Button4.Click += new System.EventHandler(Button4_Click);
            //
            // Label7
            //
            Label7.AutoSize = true;
            Label7.Location = new System.Drawing.Point(6, 117);
            Label7.Name = "Label7";
            Label7.Size = new System.Drawing.Size(57, 12);
            Label7.TabIndex = 12;
            Label7.Text = "受信データ";
            //
            // RichTextBox1
            //
            RichTextBox1.AutoWordSelection = true;
            RichTextBox1.Location = new System.Drawing.Point(7, 132);
            RichTextBox1.Name = "RichTextBox1";
            RichTextBox1.ReadOnly = true;
            RichTextBox1.Size = new System.Drawing.Size(255, 434);
            RichTextBox1.TabIndex = 13;
            RichTextBox1.Text = "";
            //
            // Button5
            //
            Button5.Location = new System.Drawing.Point(5, 24);
            Button5.Name = "Button5";
            Button5.Size = new System.Drawing.Size(75, 23);
            Button5.TabIndex = 11;
            Button5.Text = "実行";
            Button5.UseVisualStyleBackColor = true;
            Button5.Click += new System.EventHandler(Button5_Click);
            //
            // Button6
            //
            Button6.Location = new System.Drawing.Point(86, 24);
            Button6.Name = "Button6";
            Button6.Size = new System.Drawing.Size(75, 23);
            Button6.TabIndex = 14;
            Button6.Text = "中断";
            Button6.UseVisualStyleBackColor = true;
            Button6.Click += new System.EventHandler(Button6_Click);
            //
            // Button7
            //
            Button7.Location = new System.Drawing.Point(167, 24);
            Button7.Name = "Button7";
            Button7.Size = new System.Drawing.Size(75, 25);
            Button7.TabIndex = 15;
            Button7.Text = "再開";
            Button7.UseVisualStyleBackColor = true;
            Button7.Click += new System.EventHandler(Button7_Click);
            //
            // Button8
            //
            Button8.Location = new System.Drawing.Point(248, 24);
            Button8.Name = "Button8";
            Button8.Size = new System.Drawing.Size(75, 27);
            Button8.TabIndex = 16;
            Button8.Text = "リセット";
            Button8.UseVisualStyleBackColor = true;
            Button8.Click += new System.EventHandler(Button8_Click);
            //
            // CheckBox1
            //
            CheckBox1.Appearance = System.Windows.Forms.Appearance.Button;
            CheckBox1.AutoSize = true;
            CheckBox1.Location = new System.Drawing.Point(2, 83);
            CheckBox1.Name = "CheckBox1";
            CheckBox1.Size = new System.Drawing.Size(34, 22);
            CheckBox1.TabIndex = 17;
            CheckBox1.Text = "Y00";
            CheckBox1.UseVisualStyleBackColor = true;
            CheckBox1.CheckedChanged += new System.EventHandler(CheckBox1_CheckedChanged);
            //
            // CheckBox2
            //
            CheckBox2.Appearance = System.Windows.Forms.Appearance.Button;
            CheckBox2.AutoSize = true;
            CheckBox2.Location = new System.Drawing.Point(39, 83);
            CheckBox2.Name = "CheckBox2";
            CheckBox2.Size = new System.Drawing.Size(34, 22);
            CheckBox2.TabIndex = 18;
            CheckBox2.Text = "Y01";
            CheckBox2.UseVisualStyleBackColor = true;
            CheckBox2.CheckedChanged += new System.EventHandler(CheckBox2_CheckedChanged);
            //
            // CheckBox3
            //
            CheckBox3.Appearance = System.Windows.Forms.Appearance.Button;
            CheckBox3.AutoSize = true;
            CheckBox3.Location = new System.Drawing.Point(78, 83);
            CheckBox3.Name = "CheckBox3";
            CheckBox3.Size = new System.Drawing.Size(34, 22);
            CheckBox3.TabIndex = 19;
            CheckBox3.Text = "Y02";
            CheckBox3.UseVisualStyleBackColor = true;
            CheckBox3.CheckedChanged += new System.EventHandler(CheckBox3_CheckedChanged);
            //
            // CheckBox4
            //
            CheckBox4.Appearance = System.Windows.Forms.Appearance.Button;
            CheckBox4.AutoSize = true;
            CheckBox4.Location = new System.Drawing.Point(2, 103);
            CheckBox4.Name = "CheckBox4";
            CheckBox4.Size = new System.Drawing.Size(34, 22);
            CheckBox4.TabIndex = 20;
            CheckBox4.Text = "Y03";
            CheckBox4.UseVisualStyleBackColor = true;
            CheckBox4.CheckedChanged += new System.EventHandler(CheckBox4_CheckedChanged);
            //
            // CheckBox5
            //
            CheckBox5.Appearance = System.Windows.Forms.Appearance.Button;
            CheckBox5.AutoSize = true;
            CheckBox5.Location = new System.Drawing.Point(39, 103);
            CheckBox5.Name = "CheckBox5";
            CheckBox5.Size = new System.Drawing.Size(34, 22);
            CheckBox5.TabIndex = 21;
            CheckBox5.Text = "Y04";
            CheckBox5.UseVisualStyleBackColor = true;
            CheckBox5.CheckedChanged += new System.EventHandler(CheckBox5_CheckedChanged);
            //
            // CheckBox6
            //
            CheckBox6.Appearance = System.Windows.Forms.Appearance.Button;
            CheckBox6.AutoSize = true;
            CheckBox6.Location = new System.Drawing.Point(78, 103);
            CheckBox6.Name = "CheckBox6";
            CheckBox6.Size = new System.Drawing.Size(34, 22);
            CheckBox6.TabIndex = 22;
            CheckBox6.Text = "Y05";
            CheckBox6.UseVisualStyleBackColor = true;
            CheckBox6.CheckedChanged += new System.EventHandler(CheckBox6_CheckedChanged);
            //
            // Button9
            //
            Button9.Location = new System.Drawing.Point(329, 24);
            Button9.Name = "Button9";
            Button9.Size = new System.Drawing.Size(156, 27);
            Button9.TabIndex = 23;
            Button9.Text = "システム情報表示コマンド";
            Button9.UseVisualStyleBackColor = true;
            Button9.Click += new System.EventHandler(Button9_Click);
            //
            // Button10
            //
            Button10.Location = new System.Drawing.Point(166, 53);
            Button10.Name = "Button10";
            Button10.Size = new System.Drawing.Size(75, 23);
            Button10.TabIndex = 24;
            Button10.Text = "X04A";
            Button10.UseVisualStyleBackColor = true;
            Button10.Click += new System.EventHandler(Button10_Click);
            //
            // Button11
            //
            Button11.Location = new System.Drawing.Point(247, 53);
            Button11.Name = "Button11";
            Button11.Size = new System.Drawing.Size(75, 23);
            Button11.TabIndex = 25;
            Button11.Text = "X05A";
            Button11.UseVisualStyleBackColor = true;
            Button11.Click += new System.EventHandler(Button11_Click);
            //
            // Button12
            //
            Button12.Location = new System.Drawing.Point(410, 53);
            Button12.Name = "Button12";
            Button12.Size = new System.Drawing.Size(75, 23);
            Button12.TabIndex = 27;
            Button12.Text = "X05D";
            Button12.UseVisualStyleBackColor = true;
            Button12.Click += new System.EventHandler(Button12_Click);
            //
            // Button13
            //
            Button13.Location = new System.Drawing.Point(329, 53);
            Button13.Name = "Button13";
            Button13.Size = new System.Drawing.Size(75, 23);
            Button13.TabIndex = 26;
            Button13.Text = "X04D";
            Button13.UseVisualStyleBackColor = true;
            Button13.Click += new System.EventHandler(Button13_Click);
            //
            // Button14
            //
            Button14.Location = new System.Drawing.Point(6, 16);
            Button14.Name = "Button14";
            Button14.Size = new System.Drawing.Size(75, 23);
            Button14.TabIndex = 24;
            Button14.Text = "Ｘ問合せ";
            Button14.UseVisualStyleBackColor = true;
            Button14.Click += new System.EventHandler(Button14_Click);
            //
            // Button15
            //
            Button15.Location = new System.Drawing.Point(86, 16);
            Button15.Name = "Button15";
            Button15.Size = new System.Drawing.Size(75, 23);
            Button15.TabIndex = 27;
            Button15.Text = "Ｙ問合せ";
            Button15.UseVisualStyleBackColor = true;
            Button15.Click += new System.EventHandler(Button15_Click);
            //
            // Button16
            //
            Button16.Location = new System.Drawing.Point(167, 16);
            Button16.Name = "Button16";
            Button16.Size = new System.Drawing.Size(75, 23);
            Button16.TabIndex = 24;
            Button16.Text = "Ｍ問合せ";
            Button16.UseVisualStyleBackColor = true;
            Button16.Click += new System.EventHandler(Button16_Click);
            //
            // Button17
            //
            Button17.Location = new System.Drawing.Point(248, 16);
            Button17.Name = "Button17";
            Button17.Size = new System.Drawing.Size(75, 23);
            Button17.TabIndex = 28;
            Button17.Text = "Ｄ問合せ";
            Button17.UseVisualStyleBackColor = true;
            Button17.Click += new System.EventHandler(Button17_Click);
            //
            // Button18
            //
            Button18.Location = new System.Drawing.Point(329, 16);
            Button18.Name = "Button18";
            Button18.Size = new System.Drawing.Size(75, 23);
            Button18.TabIndex = 28;
            Button18.Text = "T問合せ";
            Button18.UseVisualStyleBackColor = true;
            Button18.Click += new System.EventHandler(Button18_Click);
            //
            // Button19
            //
            Button19.Location = new System.Drawing.Point(410, 16);
            Button19.Name = "Button19";
            Button19.Size = new System.Drawing.Size(75, 23);
            Button19.TabIndex = 28;
            Button19.Text = "Ｃ問合せ";
            Button19.UseVisualStyleBackColor = true;
            Button19.Click += new System.EventHandler(Button19_Click);
            //
            // Button20
            //
            Button20.Location = new System.Drawing.Point(5, 53);
            Button20.Name = "Button20";
            Button20.Size = new System.Drawing.Size(75, 23);
            Button20.TabIndex = 29;
            Button20.Text = "削除";
            Button20.UseVisualStyleBackColor = true;
            Button20.Click += new System.EventHandler(Button20_Click);
            //
            // Button21
            //
            Button21.Location = new System.Drawing.Point(1, 263);
            Button21.Name = "Button21";
            Button21.Size = new System.Drawing.Size(51, 23);
            Button21.TabIndex = 24;
            Button21.Text = "D00=0";
            Button21.UseVisualStyleBackColor = true;
            Button21.Click += new System.EventHandler(Button21_Click);
            //
            // Button22
            //
            Button22.Location = new System.Drawing.Point(1, 284);
            Button22.Name = "Button22";
            Button22.Size = new System.Drawing.Size(63, 23);
            Button22.TabIndex = 30;
            Button22.Text = "D00=100";
            Button22.UseVisualStyleBackColor = true;
            Button22.Click += new System.EventHandler(Button22_Click);
            //
            // Button23
            //
            Button23.Location = new System.Drawing.Point(1, 325);
            Button23.Name = "Button23";
            Button23.Size = new System.Drawing.Size(63, 23);
            Button23.TabIndex = 32;
            Button23.Text = "D01=x1F";
            Button23.UseVisualStyleBackColor = true;
            Button23.Click += new System.EventHandler(Button23_Click);
            //
            // Button24
            //
            Button24.Location = new System.Drawing.Point(1, 304);
            Button24.Name = "Button24";
            Button24.Size = new System.Drawing.Size(53, 23);
            Button24.TabIndex = 31;
            Button24.Text = "D01=x0";
            Button24.UseVisualStyleBackColor = true;
            Button24.Click += new System.EventHandler(Button24_Click);
            //
            // Button25
            //
            Button25.Location = new System.Drawing.Point(85, 53);
            Button25.Name = "Button25";
            Button25.Size = new System.Drawing.Size(75, 23);
            Button25.TabIndex = 33;
            Button25.Text = "リスト要求";
            Button25.UseVisualStyleBackColor = true;
            Button25.Click += new System.EventHandler(Button25_Click);
            //
            // Button26
            //
            Button26.Location = new System.Drawing.Point(80, 266);
            Button26.Name = "Button26";
            Button26.Size = new System.Drawing.Size(47, 23);
            Button26.TabIndex = 34;
            Button26.Text = "D00?";
            Button26.UseVisualStyleBackColor = true;
            Button26.Click += new System.EventHandler(Button26_Click);
            //
            // Button27
            //
            Button27.Location = new System.Drawing.Point(80, 293);
            Button27.Name = "Button27";
            Button27.Size = new System.Drawing.Size(47, 23);
            Button27.TabIndex = 35;
            Button27.Text = "D01?";
            Button27.UseVisualStyleBackColor = true;
            Button27.Click += new System.EventHandler(Button27_Click);
            //
            // Button28
            //
            Button28.Location = new System.Drawing.Point(0, 143);
            Button28.Name = "Button28";
            Button28.Size = new System.Drawing.Size(45, 23);
            Button28.TabIndex = 24;
            Button28.Text = "Y00?";
            Button28.UseVisualStyleBackColor = true;
            Button28.Click += new System.EventHandler(Button28_Click);
            //
            // Button29
            //
            Button29.Location = new System.Drawing.Point(41, 143);
            Button29.Name = "Button29";
            Button29.Size = new System.Drawing.Size(45, 23);
            Button29.TabIndex = 24;
            Button29.Text = "Y01?";
            Button29.UseVisualStyleBackColor = true;
            Button29.Click += new System.EventHandler(Button29_Click);
            //
            // Button30
            //
            Button30.Location = new System.Drawing.Point(85, 143);
            Button30.Name = "Button30";
            Button30.Size = new System.Drawing.Size(46, 23);
            Button30.TabIndex = 24;
            Button30.Text = "Y02?";
            Button30.UseVisualStyleBackColor = true;
            Button30.Click += new System.EventHandler(Button30_Click);
            //
            // Label8
            //
            Label8.AutoSize = true;
            Label8.Location = new System.Drawing.Point(12, 76);
            Label8.Name = "Label8";
            Label8.Size = new System.Drawing.Size(57, 12);
            Label8.TabIndex = 36;
            Label8.Text = "送信データ";
            //
            // Button31
            //
            Button31.Location = new System.Drawing.Point(80, 320);
            Button31.Name = "Button31";
            Button31.Size = new System.Drawing.Size(47, 23);
            Button31.TabIndex = 37;
            Button31.Text = "D02?";
            Button31.UseVisualStyleBackColor = true;
            Button31.Click += new System.EventHandler(Button31_Click);
            //
            // Button32
            //
            Button32.Location = new System.Drawing.Point(1, 368);
            Button32.Name = "Button32";
            Button32.Size = new System.Drawing.Size(40, 23);
            Button32.TabIndex = 38;
            Button32.Text = "T00?";
            Button32.UseVisualStyleBackColor = true;
            Button32.Click += new System.EventHandler(Button32_Click);
            //
            // Button33
            //
            Button33.Location = new System.Drawing.Point(43, 368);
            Button33.Name = "Button33";
            Button33.Size = new System.Drawing.Size(41, 23);
            Button33.TabIndex = 39;
            Button33.Text = "T01?";
            Button33.UseVisualStyleBackColor = true;
            Button33.Click += new System.EventHandler(Button33_Click);
            //
            // Button34
            //
            Button34.Location = new System.Drawing.Point(89, 368);
            Button34.Name = "Button34";
            Button34.Size = new System.Drawing.Size(44, 23);
            Button34.TabIndex = 40;
            Button34.Text = "T02?";
            Button34.UseVisualStyleBackColor = true;
            Button34.Click += new System.EventHandler(Button34_Click);
            //
            // Button35
            //
            Button35.Location = new System.Drawing.Point(1, 391);
            Button35.Name = "Button35";
            Button35.Size = new System.Drawing.Size(40, 23);
            Button35.TabIndex = 41;
            Button35.Text = "C00?";
            Button35.UseVisualStyleBackColor = true;
            Button35.Click += new System.EventHandler(Button35_Click);
            //
            // Button36
            //
            Button36.Location = new System.Drawing.Point(43, 391);
            Button36.Name = "Button36";
            Button36.Size = new System.Drawing.Size(41, 23);
            Button36.TabIndex = 42;
            Button36.Text = "C01?";
            Button36.UseVisualStyleBackColor = true;
            Button36.Click += new System.EventHandler(Button36_Click);
            //
            // Button37
            //
            Button37.Location = new System.Drawing.Point(89, 391);
            Button37.Name = "Button37";
            Button37.Size = new System.Drawing.Size(44, 23);
            Button37.TabIndex = 43;
            Button37.Text = "C02?";
            Button37.UseVisualStyleBackColor = true;
            Button37.Click += new System.EventHandler(Button37_Click);
            //
            // Label9
            //
            Label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Label9.Location = new System.Drawing.Point(398, 0);
            Label9.Name = "Label9";
            Label9.Size = new System.Drawing.Size(291, 17);
            Label9.TabIndex = 44;
            Label9.Visible = false;
            //
            // CheckBox7
            //
            CheckBox7.Appearance = System.Windows.Forms.Appearance.Button;
            CheckBox7.AutoSize = true;
            CheckBox7.Location = new System.Drawing.Point(1, 183);
            CheckBox7.Name = "CheckBox7";
            CheckBox7.Size = new System.Drawing.Size(36, 22);
            CheckBox7.TabIndex = 45;
            CheckBox7.Text = "M00";
            CheckBox7.UseVisualStyleBackColor = true;
            CheckBox7.CheckedChanged += new System.EventHandler(CheckBox7_CheckedChanged);
            //
            // CheckBox8
            //
            CheckBox8.Appearance = System.Windows.Forms.Appearance.Button;
            CheckBox8.AutoSize = true;
            CheckBox8.Location = new System.Drawing.Point(1, 203);
            CheckBox8.Name = "CheckBox8";
            CheckBox8.Size = new System.Drawing.Size(36, 22);
            CheckBox8.TabIndex = 46;
            CheckBox8.Text = "M01";
            CheckBox8.UseVisualStyleBackColor = true;
            CheckBox8.CheckedChanged += new System.EventHandler(CheckBox8_CheckedChanged);
            //
            // CheckBox9
            //
            CheckBox9.Appearance = System.Windows.Forms.Appearance.Button;
            CheckBox9.AutoSize = true;
            CheckBox9.Location = new System.Drawing.Point(1, 223);
            CheckBox9.Name = "CheckBox9";
            CheckBox9.Size = new System.Drawing.Size(36, 22);
            CheckBox9.TabIndex = 47;
            CheckBox9.Text = "M02";
            CheckBox9.UseVisualStyleBackColor = true;
            CheckBox9.CheckedChanged += new System.EventHandler(CheckBox9_CheckedChanged);
            //
            // Label10
            //
            Label10.AutoSize = true;
            Label10.Location = new System.Drawing.Point(2, 9);
            Label10.Name = "Label10";
            Label10.Size = new System.Drawing.Size(81, 12);
            Label10.TabIndex = 48;
            Label10.Text = "使用通信ポート";
            //
            // GroupBox1
            //
            GroupBox1.Controls.Add(Label19);
            GroupBox1.Controls.Add(Button9);
            GroupBox1.Controls.Add(Button5);
            GroupBox1.Controls.Add(Button6);
            GroupBox1.Controls.Add(Button7);
            GroupBox1.Controls.Add(Button8);
            GroupBox1.Controls.Add(Button10);
            GroupBox1.Controls.Add(Button11);
            GroupBox1.Controls.Add(Button13);
            GroupBox1.Controls.Add(Button12);
            GroupBox1.Controls.Add(Button20);
            GroupBox1.Controls.Add(Button25);
            GroupBox1.Location = new System.Drawing.Point(275, 9);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new System.Drawing.Size(491, 80);
            GroupBox1.TabIndex = 49;
            GroupBox1.TabStop = false;
            GroupBox1.Text = "システム処理系コマンド";
            //
            // Label19
            //
            Label19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Label19.Location = new System.Drawing.Point(186, 8);
            Label19.Name = "Label19";
            Label19.Size = new System.Drawing.Size(291, 17);
            Label19.TabIndex = 58;
            //
            // GroupBox2
            //
            GroupBox2.Controls.Add(Button19);
            GroupBox2.Controls.Add(Button14);
            GroupBox2.Controls.Add(Button16);
            GroupBox2.Controls.Add(Button15);
            GroupBox2.Controls.Add(Button17);
            GroupBox2.Controls.Add(Button18);
            GroupBox2.Location = new System.Drawing.Point(275, 91);
            GroupBox2.Name = "GroupBox2";
            GroupBox2.Size = new System.Drawing.Size(490, 52);
            GroupBox2.TabIndex = 50;
            GroupBox2.TabStop = false;
            GroupBox2.Text = "一括問合せコマンド";
            //
            // Button38
            //
            Button38.Location = new System.Drawing.Point(41, 183);
            Button38.Name = "Button38";
            Button38.Size = new System.Drawing.Size(45, 22);
            Button38.TabIndex = 51;
            Button38.Text = "M00?";
            Button38.UseVisualStyleBackColor = true;
            Button38.Click += new System.EventHandler(Button38_Click);
            //
            // Button39
            //
            Button39.Location = new System.Drawing.Point(41, 203);
            Button39.Name = "Button39";
            Button39.Size = new System.Drawing.Size(45, 21);
            Button39.TabIndex = 52;
            Button39.Text = "M01?";
            Button39.UseVisualStyleBackColor = true;
            Button39.Click += new System.EventHandler(Button39_Click);
            //
            // Button40
            //
            Button40.Location = new System.Drawing.Point(41, 223);
            Button40.Name = "Button40";
            Button40.Size = new System.Drawing.Size(45, 20);
            Button40.TabIndex = 53;
            Button40.Text = "M02?";
            Button40.UseVisualStyleBackColor = true;
            Button40.Click += new System.EventHandler(Button40_Click);
            //
            // GroupBox3
            //
            GroupBox3.Controls.Add(Label18);
            GroupBox3.Controls.Add(Label17);
            GroupBox3.Controls.Add(Label16);
            GroupBox3.Controls.Add(Label15);
            GroupBox3.Controls.Add(Label14);
            GroupBox3.Controls.Add(Label13);
            GroupBox3.Controls.Add(Label12);
            GroupBox3.Controls.Add(Label11);
            GroupBox3.Controls.Add(Button44);
            GroupBox3.Controls.Add(Button45);
            GroupBox3.Controls.Add(Button46);
            GroupBox3.Controls.Add(Button43);
            GroupBox3.Controls.Add(Button42);
            GroupBox3.Controls.Add(Button41);
            GroupBox3.Controls.Add(Button40);
            GroupBox3.Controls.Add(CheckBox7);
            GroupBox3.Controls.Add(Button39);
            GroupBox3.Controls.Add(CheckBox8);
            GroupBox3.Controls.Add(Button38);
            GroupBox3.Controls.Add(CheckBox9);
            GroupBox3.Controls.Add(Button37);
            GroupBox3.Controls.Add(CheckBox1);
            GroupBox3.Controls.Add(Button36);
            GroupBox3.Controls.Add(CheckBox2);
            GroupBox3.Controls.Add(Button35);
            GroupBox3.Controls.Add(Button28);
            GroupBox3.Controls.Add(Button34);
            GroupBox3.Controls.Add(Button29);
            GroupBox3.Controls.Add(Button33);
            GroupBox3.Controls.Add(CheckBox3);
            GroupBox3.Controls.Add(Button32);
            GroupBox3.Controls.Add(Button30);
            GroupBox3.Controls.Add(Button31);
            GroupBox3.Controls.Add(CheckBox4);
            GroupBox3.Controls.Add(CheckBox5);
            GroupBox3.Controls.Add(Button26);
            GroupBox3.Controls.Add(Button27);
            GroupBox3.Controls.Add(Button21);
            GroupBox3.Controls.Add(Button22);
            GroupBox3.Controls.Add(CheckBox6);
            GroupBox3.Controls.Add(Button24);
            GroupBox3.Controls.Add(Button23);
            GroupBox3.Location = new System.Drawing.Point(268, 152);
            GroupBox3.Name = "GroupBox3";
            GroupBox3.Size = new System.Drawing.Size(137, 414);
            GroupBox3.TabIndex = 54;
            GroupBox3.TabStop = false;
            GroupBox3.Text = "デバイス個別変更・取得";
            //
            // Label18
            //
            Label18.AutoSize = true;
            Label18.Location = new System.Drawing.Point(3, 15);
            Label18.Name = "Label18";
            Label18.Size = new System.Drawing.Size(36, 12);
            Label18.TabIndex = 63;
            Label18.Text = "X要求";
            //
            // Label17
            //
            Label17.AutoSize = true;
            Label17.Location = new System.Drawing.Point(2, 72);
            Label17.Name = "Label17";
            Label17.Size = new System.Drawing.Size(36, 12);
            Label17.TabIndex = 63;
            Label17.Text = "Y変更";
            //
            // Label16
            //
            Label16.AutoSize = true;
            Label16.Location = new System.Drawing.Point(2, 131);
            Label16.Name = "Label16";
            Label16.Size = new System.Drawing.Size(36, 12);
            Label16.TabIndex = 62;
            Label16.Text = "Y要求";
            //
            // Label15
            //
            Label15.AutoSize = true;
            Label15.Location = new System.Drawing.Point(44, 171);
            Label15.Name = "Label15";
            Label15.Size = new System.Drawing.Size(40, 12);
            Label15.TabIndex = 61;
            Label15.Text = "Ｍ要求";
            //
            // Label14
            //
            Label14.AutoSize = true;
            Label14.Location = new System.Drawing.Point(2, 171);
            Label14.Name = "Label14";
            Label14.Size = new System.Drawing.Size(40, 12);
            Label14.TabIndex = 61;
            Label14.Text = "Ｍ変更";
            //
            // Label13
            //
            Label13.AutoSize = true;
            Label13.Location = new System.Drawing.Point(79, 248);
            Label13.Name = "Label13";
            Label13.Size = new System.Drawing.Size(37, 12);
            Label13.TabIndex = 60;
            Label13.Text = "D要求";
            //
            // Label12
            //
            Label12.AutoSize = true;
            Label12.Location = new System.Drawing.Point(2, 248);
            Label12.Name = "Label12";
            Label12.Size = new System.Drawing.Size(37, 12);
            Label12.TabIndex = 60;
            Label12.Text = "D変更";
            //
            // Label11
            //
            Label11.AutoSize = true;
            Label11.Location = new System.Drawing.Point(1, 353);
            Label11.Name = "Label11";
            Label11.Size = new System.Drawing.Size(92, 12);
            Label11.TabIndex = 9;
            Label11.Text = "T/C ONOFF要求";
            //
            // Button44
            //
            Button44.Location = new System.Drawing.Point(87, 47);
            Button44.Name = "Button44";
            Button44.Size = new System.Drawing.Size(46, 23);
            Button44.TabIndex = 59;
            Button44.Text = "X05?";
            Button44.UseVisualStyleBackColor = true;
            Button44.Click += new System.EventHandler(Button44_Click);
            //
            // Button45
            //
            Button45.Location = new System.Drawing.Point(43, 47);
            Button45.Name = "Button45";
            Button45.Size = new System.Drawing.Size(46, 23);
            Button45.TabIndex = 58;
            Button45.Text = "X04?";
            Button45.UseVisualStyleBackColor = true;
            Button45.Click += new System.EventHandler(Button45_Click);
            //
            // Button46
            //
            Button46.Location = new System.Drawing.Point(2, 47);
            Button46.Name = "Button46";
            Button46.Size = new System.Drawing.Size(42, 23);
            Button46.TabIndex = 57;
            Button46.Text = "X03?";
            Button46.UseVisualStyleBackColor = true;
            Button46.Click += new System.EventHandler(Button46_Click);
            //
            // Button43
            //
            Button43.Location = new System.Drawing.Point(87, 27);
            Button43.Name = "Button43";
            Button43.Size = new System.Drawing.Size(46, 23);
            Button43.TabIndex = 56;
            Button43.Text = "X02?";
            Button43.UseVisualStyleBackColor = true;
            Button43.Click += new System.EventHandler(Button43_Click);
            //
            // Button42
            //
            Button42.Location = new System.Drawing.Point(43, 27);
            Button42.Name = "Button42";
            Button42.Size = new System.Drawing.Size(46, 23);
            Button42.TabIndex = 55;
            Button42.Text = "X01?";
            Button42.UseVisualStyleBackColor = true;
            Button42.Click += new System.EventHandler(Button42_Click);
            //
            // Button41
            //
            Button41.Location = new System.Drawing.Point(2, 27);
            Button41.Name = "Button41";
            Button41.Size = new System.Drawing.Size(42, 23);
            Button41.TabIndex = 54;
            Button41.Text = "X00?";
            Button41.UseVisualStyleBackColor = true;
            Button41.Click += new System.EventHandler(Button41_Click);
            //
            // GroupBox4
            //
            GroupBox4.Controls.Add(Label5);
            GroupBox4.Controls.Add(ListBox5);
            GroupBox4.Controls.Add(Label6);
            GroupBox4.Controls.Add(ListBox6);
            GroupBox4.Controls.Add(ListBox4);
            GroupBox4.Controls.Add(Label4);
            GroupBox4.Controls.Add(ListBox3);
            GroupBox4.Controls.Add(Label3);
            GroupBox4.Controls.Add(ListBox1);
            GroupBox4.Controls.Add(ListBox2);
            GroupBox4.Controls.Add(Label1);
            GroupBox4.Controls.Add(Label2);
            GroupBox4.Location = new System.Drawing.Point(407, 152);
            GroupBox4.Name = "GroupBox4";
            GroupBox4.Size = new System.Drawing.Size(414, 414);
            GroupBox4.TabIndex = 55;
            GroupBox4.TabStop = false;
            GroupBox4.Text = "デバイス一括表示";
            //
            // Button47
            //
            Button47.Location = new System.Drawing.Point(74, 51);
            Button47.Name = "Button47";
            Button47.Size = new System.Drawing.Size(67, 22);
            Button47.TabIndex = 56;
            Button47.Text = "監視開始";
            Button47.UseVisualStyleBackColor = true;
            Button47.Click += new System.EventHandler(Button47_Click);
            //
            // Button48
            //
            Button48.Location = new System.Drawing.Point(137, 51);
            Button48.Name = "Button48";
            Button48.Size = new System.Drawing.Size(64, 22);
            Button48.TabIndex = 57;
            Button48.Text = "監視停止";
            Button48.UseVisualStyleBackColor = true;
            Button48.Click += new System.EventHandler(Button48_Click);
            //
            // Form1
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(833, 573);
            Controls.Add(Button48);
            Controls.Add(Button47);
            Controls.Add(GroupBox4);
            Controls.Add(GroupBox3);
            Controls.Add(GroupBox2);
            Controls.Add(GroupBox1);
            Controls.Add(Label10);
            Controls.Add(Label9);
            Controls.Add(Label8);
            Controls.Add(RichTextBox1);
            Controls.Add(Label7);
            Controls.Add(Button4);
            Controls.Add(TextBox1);
            Controls.Add(Button3);
            Controls.Add(ComboBox1);
            Controls.Add(Button2);
            Controls.Add(Button1);
            Name = "Form1";
            Text = "ＤＩＰＰＬＣツール";
            GroupBox1.ResumeLayout(false);
            GroupBox2.ResumeLayout(false);
            GroupBox3.ResumeLayout(false);
            GroupBox3.PerformLayout();
            GroupBox4.ResumeLayout(false);
            GroupBox4.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        internal System.IO.Ports.SerialPort SerialPort1;
        internal System.Windows.Forms.Button Button1;
        internal System.Windows.Forms.Button Button2;
        internal System.Windows.Forms.ComboBox ComboBox1;
        internal System.Windows.Forms.Timer Timer1;
        internal System.Windows.Forms.ListBox ListBox1;
        internal System.Windows.Forms.ListBox ListBox2;
        internal System.Windows.Forms.ListBox ListBox3;
        internal System.Windows.Forms.ListBox ListBox4;
        internal System.Windows.Forms.ListBox ListBox5;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.ListBox ListBox6;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.Button Button3;
        internal System.Windows.Forms.TextBox TextBox1;
        internal System.Windows.Forms.Button Button4;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.RichTextBox RichTextBox1;
        internal System.Windows.Forms.Button Button5;
        internal System.Windows.Forms.Button Button6;
        internal System.Windows.Forms.Button Button7;
        internal System.Windows.Forms.Button Button8;
        internal System.Windows.Forms.CheckBox CheckBox1;
        internal System.Windows.Forms.CheckBox CheckBox2;
        internal System.Windows.Forms.CheckBox CheckBox3;
        internal System.Windows.Forms.CheckBox CheckBox4;
        internal System.Windows.Forms.CheckBox CheckBox5;
        internal System.Windows.Forms.CheckBox CheckBox6;
        internal System.Windows.Forms.Button Button9;
        internal System.Windows.Forms.Button Button10;
        internal System.Windows.Forms.Button Button11;
        internal System.Windows.Forms.Button Button12;
        internal System.Windows.Forms.Button Button13;
        internal System.Windows.Forms.Button Button14;
        internal System.Windows.Forms.Button Button15;
        internal System.Windows.Forms.Button Button16;
        internal System.Windows.Forms.Button Button17;
        internal System.Windows.Forms.Button Button18;
        internal System.Windows.Forms.Button Button19;
        internal System.Windows.Forms.Button Button20;
        internal System.Windows.Forms.Button Button21;
        internal System.Windows.Forms.Button Button22;
        internal System.Windows.Forms.Button Button23;
        internal System.Windows.Forms.Button Button24;
        internal System.Windows.Forms.Button Button25;
        internal System.Windows.Forms.Button Button26;
        internal System.Windows.Forms.Button Button27;
        internal System.Windows.Forms.Button Button28;
        internal System.Windows.Forms.Button Button29;
        internal System.Windows.Forms.Button Button30;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.Button Button31;
        internal System.Windows.Forms.Button Button32;
        internal System.Windows.Forms.Button Button33;
        internal System.Windows.Forms.Button Button34;
        internal System.Windows.Forms.Button Button35;
        internal System.Windows.Forms.Button Button36;
        internal System.Windows.Forms.Button Button37;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.CheckBox CheckBox7;
        internal System.Windows.Forms.CheckBox CheckBox8;
        internal System.Windows.Forms.CheckBox CheckBox9;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.GroupBox GroupBox2;
        internal System.Windows.Forms.Button Button38;
        internal System.Windows.Forms.Button Button39;
        internal System.Windows.Forms.Button Button40;
        internal System.Windows.Forms.GroupBox GroupBox3;
        internal System.Windows.Forms.Button Button42;
        internal System.Windows.Forms.Button Button41;
        internal System.Windows.Forms.GroupBox GroupBox4;
        internal System.Windows.Forms.Button Button43;
        internal System.Windows.Forms.Button Button44;
        internal System.Windows.Forms.Button Button45;
        internal System.Windows.Forms.Button Button46;
        internal System.Windows.Forms.Label Label11;
        internal System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.Label Label14;
        internal System.Windows.Forms.Label Label15;
        internal System.Windows.Forms.Label Label16;
        internal System.Windows.Forms.Label Label17;
        internal System.Windows.Forms.Label Label18;
        internal System.Windows.Forms.Button Button47;
        internal System.Windows.Forms.Button Button48;
        internal System.Windows.Forms.Label Label19;
    }
}
