using System;
using System.Windows.Forms;
using System.Drawing;


namespace    DH_LED_Player
{
    /// <summary>
    /// Dialog that edits the screen parameters held on the main form; changes are written back only
    /// when Send is clicked.
    /// </summary>
    public class SetForm : Form
    {
        private MainForm FatherForm;
        private GroupBox groupBox1;
        private Label label1;
        private NumericUpDown numericUpDown_Width;
        private Label label2;
        private NumericUpDown numericUpDown_Height;
        private Label label3;
        private ComboBox comboBox_DeviceType;
        private Label label4;
        private ComboBox comboBox_ScreenType;
        private Label label5;
        private ComboBox comboBox_OEnableMode;
        private Label label6;
        private ComboBox comboBox_DataMode;
        private Label label7;
        private ComboBox comboBox_ScanMode;
        private Label label8;
        private ComboBox comboBox_ScanDirt;
        private Label label9;
        private NumericUpDown numericUpDown_ScreenRowNum;
        private Label label10;
        private ComboBox comboBox_CommType;
        private Label label11;
        private NumericUpDown numericUpDown_CommNum;
        private Label label12;
        private NumericUpDown numericUpDown_BaudRate;
        private Label label13;
        private NumericUpDown numericUpDown_MarqueeSpeed;
        private Label label14;
        private NumericUpDown numericUpDown_MarqueeSegmentLength;
        private Button button_Read;
        private Button button_Send;
        private Button button_Close;
        private System.ComponentModel.IContainer components = null;

        public SetForm(MainForm father)
        {
            FatherForm = father;
            InitializeComponent();
            // Device type items are filled here, before Load sets SelectedIndex, so the index from
            // the main form has an item to select.
            for (int i = 0; i < 4; i++) comboBox_DeviceType.Items.Add(FatherForm.GetDeviceTypeName(i));
        }

        private void SetForm_Load(object sender, EventArgs e)
        {
            ParamControlIntialize();
        }

        //用主窗口的屏参刷新本窗口控件，并更新主窗口显示
        public void ParamControlIntialize()
        {
            // NumericUpDown throws if Value is outside Minimum to Maximum, so the main form's
            // values must stay in range, e.g. width 32 to 1024.
            numericUpDown_Width.Value = FatherForm.ScreenWidth;
            numericUpDown_Height.Value = FatherForm.ScreenHeight;
            comboBox_DeviceType.SelectedIndex = FatherForm.DeviceType;
            comboBox_ScreenType.SelectedIndex = FatherForm.ScreenType;
            comboBox_OEnableMode.SelectedIndex = FatherForm.OEnableMode;
            comboBox_DataMode.SelectedIndex = FatherForm.DataMode;
            comboBox_ScanMode.SelectedIndex = FatherForm.ScanMode;
            comboBox_ScanDirt.SelectedIndex = FatherForm.ScanDirt;
            numericUpDown_ScreenRowNum.Value = FatherForm.ScreenRowNum;
            // Clamped to the last item so a stored type beyond the list selects the final entry
            // instead of throwing.
            comboBox_CommType.SelectedIndex = Math.Min(FatherForm.CommType, comboBox_CommType.Items.Count - 1);
            // CommNum is stored zero-based and shown one-based: stored 0 shows as COM 1.
            numericUpDown_CommNum.Value = FatherForm.CommNum + 1;
            numericUpDown_BaudRate.Value = FatherForm.BaudRate;
            numericUpDown_MarqueeSpeed.Value = FatherForm.MarqueeSpeed;
            numericUpDown_MarqueeSegmentLength.Value = FatherForm.MarqueeSegmentLength;
            UpdateFatherForm();
        }

        private void UpdateFatherForm()
        {
            FatherForm.StateDispScreenSizeInfo();
            FatherForm.RegionContrlDispLimit();
            FatherForm.UpdateRegionContrlDisp();
            FatherForm.UpdateScreenRegionDisplay();
        }

        private void button_Read_Click(object sender, EventArgs e)
        {
            FatherForm.SendReadScreenParam();
        }

        private void button_Send_Click(object sender, EventArgs e)
        {
            // Rounds down to a multiple of 8, e.g. typed 100 becomes 96; the minimums 32 and 16
            // are already multiples, so the result never drops below them.
            FatherForm.ScreenWidth = (int)numericUpDown_Width.Value / 8 * 8;
            FatherForm.ScreenHeight = (int)numericUpDown_Height.Value / 8 * 8;
            FatherForm.DeviceType = (byte)comboBox_DeviceType.SelectedIndex;
            FatherForm.ScreenType = (byte)comboBox_ScreenType.SelectedIndex;
            FatherForm.OEnableMode = (byte)comboBox_OEnableMode.SelectedIndex;
            FatherForm.DataMode = (byte)comboBox_DataMode.SelectedIndex;
            FatherForm.ScanMode = (byte)comboBox_ScanMode.SelectedIndex;
            FatherForm.ScanDirt = (byte)comboBox_ScanDirt.SelectedIndex;
            FatherForm.ScreenRowNum = (byte)numericUpDown_ScreenRowNum.Value;
            FatherForm.CommType = (byte)comboBox_CommType.SelectedIndex;
            // Undoes the one-based display; the 1 to 256 range maps to 0 to 255, which fits a
            // byte.
            FatherForm.CommNum = (byte)(numericUpDown_CommNum.Value - 1);
            FatherForm.BaudRate = (byte)numericUpDown_BaudRate.Value;
            FatherForm.MarqueeSpeed = (byte)numericUpDown_MarqueeSpeed.Value;
            FatherForm.MarqueeSegmentLength = (byte)numericUpDown_MarqueeSegmentLength.Value;
            UpdateFatherForm();
            FatherForm.SendLoadScreenParam();
        }

        //Mono在模态窗口打开时禁用主窗口，关闭后再刷新一次主窗口显示
        private void SetForm_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible) UpdateFatherForm();
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_Width = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown_Height = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_DeviceType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox_ScreenType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox_OEnableMode = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox_DataMode = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBox_ScanMode = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBox_ScanDirt = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.numericUpDown_ScreenRowNum = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBox_CommType = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.numericUpDown_CommNum = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.numericUpDown_BaudRate = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.numericUpDown_MarqueeSpeed = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.numericUpDown_MarqueeSegmentLength = new System.Windows.Forms.NumericUpDown();
            this.button_Read = new System.Windows.Forms.Button();
            this.button_Send = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Height)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScreenRowNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CommNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BaudRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MarqueeSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MarqueeSegmentLength)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.numericUpDown_Width);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.numericUpDown_Height);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.comboBox_DeviceType);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.comboBox_ScreenType);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.comboBox_OEnableMode);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.comboBox_DataMode);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.comboBox_ScanMode);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.comboBox_ScanDirt);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.numericUpDown_ScreenRowNum);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.comboBox_CommType);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.numericUpDown_CommNum);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.numericUpDown_BaudRate);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.numericUpDown_MarqueeSpeed);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.numericUpDown_MarqueeSegmentLength);
            this.groupBox1.Location = new System.Drawing.Point(14, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(470, 240);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "屏幕参数";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 28);
            this.label1.Name = "label1";
            this.label1.Text = "屏幕宽度";
            // 
            // numericUpDown_Width
            // 
            this.numericUpDown_Width.Increment = new decimal(new int[] {8, 0, 0, 0});
            this.numericUpDown_Width.Maximum = new decimal(new int[] {1024, 0, 0, 0});
            this.numericUpDown_Width.Minimum = new decimal(new int[] {32, 0, 0, 0});
            this.numericUpDown_Width.Location = new System.Drawing.Point(95, 24);
            this.numericUpDown_Width.Name = "numericUpDown_Width";
            this.numericUpDown_Width.Size = new System.Drawing.Size(130, 22);
            this.numericUpDown_Width.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 58);
            this.label2.Name = "label2";
            this.label2.Text = "屏幕高度";
            // 
            // numericUpDown_Height
            // 
            this.numericUpDown_Height.Increment = new decimal(new int[] {8, 0, 0, 0});
            this.numericUpDown_Height.Maximum = new decimal(new int[] {128, 0, 0, 0});
            this.numericUpDown_Height.Minimum = new decimal(new int[] {16, 0, 0, 0});
            this.numericUpDown_Height.Location = new System.Drawing.Point(95, 54);
            this.numericUpDown_Height.Name = "numericUpDown_Height";
            this.numericUpDown_Height.Size = new System.Drawing.Size(130, 22);
            this.numericUpDown_Height.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 88);
            this.label3.Name = "label3";
            this.label3.Text = "设备类型";
            // 
            // comboBox_DeviceType
            // 
            this.comboBox_DeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DeviceType.Location = new System.Drawing.Point(95, 84);
            this.comboBox_DeviceType.Name = "comboBox_DeviceType";
            this.comboBox_DeviceType.Size = new System.Drawing.Size(130, 22);
            this.comboBox_DeviceType.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 118);
            this.label4.Name = "label4";
            this.label4.Text = "屏幕类型";
            // 
            // comboBox_ScreenType
            // 
            this.comboBox_ScreenType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ScreenType.Items.AddRange(new object[] {
            "静态屏",
            "单基色屏"});
            this.comboBox_ScreenType.Location = new System.Drawing.Point(95, 114);
            this.comboBox_ScreenType.Name = "comboBox_ScreenType";
            this.comboBox_ScreenType.Size = new System.Drawing.Size(130, 22);
            this.comboBox_ScreenType.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 148);
            this.label5.Name = "label5";
            this.label5.Text = "输出使能";
            // 
            // comboBox_OEnableMode
            // 
            this.comboBox_OEnableMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OEnableMode.Items.AddRange(new object[] {
            "常态锁定",
            "大屏同步锁定"});
            this.comboBox_OEnableMode.Location = new System.Drawing.Point(95, 144);
            this.comboBox_OEnableMode.Name = "comboBox_OEnableMode";
            this.comboBox_OEnableMode.Size = new System.Drawing.Size(130, 22);
            this.comboBox_OEnableMode.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 178);
            this.label6.Name = "label6";
            this.label6.Text = "数据格式";
            // 
            // comboBox_DataMode
            // 
            this.comboBox_DataMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DataMode.Items.AddRange(new object[] {
            "锁定数据格式",
            "数据格式镜像"});
            this.comboBox_DataMode.Location = new System.Drawing.Point(95, 174);
            this.comboBox_DataMode.Name = "comboBox_DataMode";
            this.comboBox_DataMode.Size = new System.Drawing.Size(130, 22);
            this.comboBox_DataMode.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 208);
            this.label7.Name = "label7";
            this.label7.Text = "扫描模式";
            // 
            // comboBox_ScanMode
            // 
            this.comboBox_ScanMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ScanMode.Items.AddRange(new object[] {
            "16扫(3200)",
            "8扫(1600)",
            "2"});
            this.comboBox_ScanMode.Location = new System.Drawing.Point(95, 204);
            this.comboBox_ScanMode.Name = "comboBox_ScanMode";
            this.comboBox_ScanMode.Size = new System.Drawing.Size(130, 22);
            this.comboBox_ScanMode.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(250, 28);
            this.label8.Name = "label8";
            this.label8.Text = "扫描方向";
            // 
            // comboBox_ScanDirt
            // 
            this.comboBox_ScanDirt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ScanDirt.Items.AddRange(new object[] {
            "正常方向",
            "反向",
            "2",
            "3",
            "4",
            "5"});
            this.comboBox_ScanDirt.Location = new System.Drawing.Point(330, 24);
            this.comboBox_ScanDirt.Name = "comboBox_ScanDirt";
            this.comboBox_ScanDirt.Size = new System.Drawing.Size(130, 22);
            this.comboBox_ScanDirt.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(250, 58);
            this.label9.Name = "label9";
            this.label9.Text = "起始行号";
            // 
            // numericUpDown_ScreenRowNum
            // 
            this.numericUpDown_ScreenRowNum.Maximum = new decimal(new int[] {2, 0, 0, 0});
            this.numericUpDown_ScreenRowNum.Location = new System.Drawing.Point(330, 54);
            this.numericUpDown_ScreenRowNum.Name = "numericUpDown_ScreenRowNum";
            this.numericUpDown_ScreenRowNum.Size = new System.Drawing.Size(130, 22);
            this.numericUpDown_ScreenRowNum.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(250, 88);
            this.label10.Name = "label10";
            this.label10.Text = "通信方式";
            // 
            // comboBox_CommType
            // 
            this.comboBox_CommType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CommType.Items.AddRange(new object[] {
            "RS232串口",
            "RS485串口",
            "TCPIP网口",
            "U盘"});
            this.comboBox_CommType.Location = new System.Drawing.Point(330, 84);
            this.comboBox_CommType.Name = "comboBox_CommType";
            this.comboBox_CommType.Size = new System.Drawing.Size(130, 22);
            this.comboBox_CommType.TabIndex = 9;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(250, 118);
            this.label11.Name = "label11";
            this.label11.Text = "串口 COM";
            // 
            // numericUpDown_CommNum
            // 
            this.numericUpDown_CommNum.Maximum = new decimal(new int[] {256, 0, 0, 0});
            this.numericUpDown_CommNum.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.numericUpDown_CommNum.Location = new System.Drawing.Point(330, 114);
            this.numericUpDown_CommNum.Name = "numericUpDown_CommNum";
            this.numericUpDown_CommNum.Size = new System.Drawing.Size(130, 22);
            this.numericUpDown_CommNum.TabIndex = 10;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(250, 148);
            this.label12.Name = "label12";
            this.label12.Text = "波特率号";
            // 
            // numericUpDown_BaudRate
            // 
            this.numericUpDown_BaudRate.Maximum = new decimal(new int[] {255, 0, 0, 0});
            this.numericUpDown_BaudRate.Location = new System.Drawing.Point(330, 144);
            this.numericUpDown_BaudRate.Name = "numericUpDown_BaudRate";
            this.numericUpDown_BaudRate.Size = new System.Drawing.Size(130, 22);
            this.numericUpDown_BaudRate.TabIndex = 11;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(250, 178);
            this.label13.Name = "label13";
            this.label13.Text = "字幕移速";
            // 
            // numericUpDown_MarqueeSpeed
            // 
            this.numericUpDown_MarqueeSpeed.Maximum = new decimal(new int[] {5, 0, 0, 0});
            this.numericUpDown_MarqueeSpeed.Location = new System.Drawing.Point(330, 174);
            this.numericUpDown_MarqueeSpeed.Name = "numericUpDown_MarqueeSpeed";
            this.numericUpDown_MarqueeSpeed.Size = new System.Drawing.Size(130, 22);
            this.numericUpDown_MarqueeSpeed.TabIndex = 12;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(250, 208);
            this.label14.Name = "label14";
            this.label14.Text = "字幕段宽";
            // 
            // numericUpDown_MarqueeSegmentLength
            // 
            this.numericUpDown_MarqueeSegmentLength.Maximum = new decimal(new int[] {32, 0, 0, 0});
            this.numericUpDown_MarqueeSegmentLength.Location = new System.Drawing.Point(330, 204);
            this.numericUpDown_MarqueeSegmentLength.Name = "numericUpDown_MarqueeSegmentLength";
            this.numericUpDown_MarqueeSegmentLength.Size = new System.Drawing.Size(130, 22);
            this.numericUpDown_MarqueeSegmentLength.TabIndex = 13;
            // 
            // button_Read
            // 
            this.button_Read.Location = new System.Drawing.Point(260, 262);
            this.button_Read.Name = "button_Read";
            this.button_Read.Size = new System.Drawing.Size(70, 25);
            this.button_Read.TabIndex = 1;
            this.button_Read.Text = "读取";
            this.button_Read.UseVisualStyleBackColor = true;
            this.button_Read.Click += new System.EventHandler(this.button_Read_Click);
            // 
            // button_Send
            // 
            this.button_Send.Location = new System.Drawing.Point(337, 262);
            this.button_Send.Name = "button_Send";
            this.button_Send.Size = new System.Drawing.Size(70, 25);
            this.button_Send.TabIndex = 2;
            this.button_Send.Text = "发送";
            this.button_Send.UseVisualStyleBackColor = true;
            this.button_Send.Click += new System.EventHandler(this.button_Send_Click);
            // 
            // button_Close
            // 
            this.button_Close.Location = new System.Drawing.Point(414, 262);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(70, 25);
            this.button_Close.TabIndex = 3;
            this.button_Close.Text = "关闭";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // SetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 300);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_Send);
            this.Controls.Add(this.button_Read);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置屏参";
            this.Load += new System.EventHandler(this.SetForm_Load);
            this.VisibleChanged += new System.EventHandler(this.SetForm_VisibleChanged);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Height)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScreenRowNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CommNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BaudRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MarqueeSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MarqueeSegmentLength)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
