/*
 * Dialog for the display's automatic on and off times. On load it restores the enable flag and the
 * two times from SwithForm.ini, then wires its change handlers. Send copies the hours and minutes
 * into the owning MainForm and calls SendAutoSwithScreen. Closing by either button writes the
 * current settings back to the ini file.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.Timers;


namespace    DH_LED_Player
{
    public class SwithForm : Form
    {        
        /// <summary>
        /// Receives the chosen times and performs the send.
        /// </summary>
        private MainForm FatherForm;
        private IniFiles inifile = new IniFiles("SwithForm.ini"); //配置文件
        private CheckBox checkBox_Enable;
        private GroupBox groupBox1;
        private Label label1;
        private Button button_Send;
        private Button button_Close;
        private DateTimePicker dateTimePicker_OnTime;
        private DateTimePicker dateTimePicker_OffTime;  
        private System.ComponentModel.IContainer components = null;

        public SwithForm(MainForm father)
        {
            FatherForm = father;
            InitializeComponent();
        }

        /// <summary>
        /// The default times apply when the ini keys are missing. The change handlers are attached
        /// only after the stored values are set, so loading them raises no validation warning.
        /// </summary>
        private void SwithForm_Load(object sender, EventArgs e)
        {
            //设置开关机时间
            DateTime OnTime = DateTime.Parse(inifile.ReadString("SwithForm", "OnTime", "08:30:30"));
            dateTimePicker_OnTime.Value = OnTime;
            DateTime OffTime = DateTime.Parse(inifile.ReadString("SwithForm", "OffTime", "18:30:30"));
            dateTimePicker_OffTime.Value = OffTime;
            //获取之间的使能标志
            if (inifile.ReadInteger("SwithForm", "OnTimeEnble", 0) == 0)
            {
                checkBox_Enable.Checked = false;
                dateTimePicker_OnTime.Enabled = false;
                dateTimePicker_OffTime.Enabled = false;
            }
            else
            {
                checkBox_Enable.Checked = true;
                dateTimePicker_OnTime.Enabled = true;
                dateTimePicker_OffTime.Enabled = true;
            }
            //事件处理
            checkBox_Enable.CheckedChanged += new System.EventHandler(this.checkBox_Enable_CheckedChanged);
            dateTimePicker_OffTime.ValueChanged += new System.EventHandler(this.dateTimePicker_OffTime_ValueChanged);
            dateTimePicker_OnTime.ValueChanged += new System.EventHandler(this.dateTimePicker_OffTime_ValueChanged);
        }

        private void checkBox_Enable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBox_Enable.Checked)
            {
                dateTimePicker_OnTime.Enabled = true;
                dateTimePicker_OffTime.Enabled = true;
            }
            else
            {
                dateTimePicker_OnTime.Enabled = false;
                dateTimePicker_OffTime.Enabled = false;
            }
        }

        private void button_Send_Click(object sender, EventArgs e)
        {
            // Only hours and minutes go to MainForm; the pickers' seconds are dropped, so 08:30:30
            // sends 8 and 30.
            if (checkBox_Enable.Checked)  FatherForm.OnTimeEnable = 1;
            else                          FatherForm.OnTimeEnable = 0;
            FatherForm.OnTimeHour = (byte)dateTimePicker_OnTime.Value.Hour;
            FatherForm.OnTimeMin  = (byte)dateTimePicker_OnTime.Value.Minute;
            FatherForm.OffTimeHour = (byte)dateTimePicker_OffTime.Value.Hour;
            FatherForm.OffTimeMin  = (byte)dateTimePicker_OffTime.Value.Minute;
            FatherForm.SendAutoSwithScreen();
            Close();           
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SwithForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, Cancel included, so the shown values are saved even when
            // nothing was sent.
            if (checkBox_Enable.Checked) inifile.WriteInteger("SwithForm", "OnTimeEnble", 1);
            else                         inifile.WriteInteger("SwithForm", "OnTimeEnble", 0);
            inifile.WriteString("SwithForm", "OnTime", dateTimePicker_OnTime.Value.ToString());
            inifile.WriteString("SwithForm", "OffTime", dateTimePicker_OffTime.Value.ToString());
        }

        /// <summary>
        /// Both pickers share this handler. If the on time is later than the off time, the off time
        /// is raised to match the on time and a warning is shown. Setting the off value raises this
        /// handler again, which then finds the two times equal and does nothing.
        /// </summary>
        private void dateTimePicker_OffTime_ValueChanged(object sender, EventArgs e)
        {
            if (dateTimePicker_OnTime.Value > dateTimePicker_OffTime.Value)
            {
                dateTimePicker_OffTime.Value = dateTimePicker_OnTime.Value;
                MessageBox.Show("关机时间必须大于开机时间!", FatherForm.SoftwareName, 
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the dialog layout; the handlers for the two buttons and for Load and FormClosed
        /// are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SwithForm));
            this.checkBox_Enable = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dateTimePicker_OffTime = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_OnTime = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.button_Send = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_Enable
            // 
            this.checkBox_Enable.AutoSize = true;
            this.checkBox_Enable.Location = new System.Drawing.Point(21, 26);
            this.checkBox_Enable.Name = "checkBox_Enable";
            this.checkBox_Enable.Size = new System.Drawing.Size(68, 18);
            this.checkBox_Enable.TabIndex = 0;
            this.checkBox_Enable.TabStop = false;
            this.checkBox_Enable.Text = "  开机";
            this.checkBox_Enable.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dateTimePicker_OffTime);
            this.groupBox1.Controls.Add(this.dateTimePicker_OnTime);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.checkBox_Enable);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(14, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(333, 64);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "定时设置";
            // 
            // dateTimePicker_OffTime
            // 
            this.dateTimePicker_OffTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_OffTime.Location = new System.Drawing.Point(245, 23);
            this.dateTimePicker_OffTime.Name = "dateTimePicker_OffTime";
            this.dateTimePicker_OffTime.ShowUpDown = true;
            this.dateTimePicker_OffTime.Size = new System.Drawing.Size(60, 23);
            this.dateTimePicker_OffTime.TabIndex = 6;
            // 
            // dateTimePicker_OnTime
            // 
            this.dateTimePicker_OnTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_OnTime.Location = new System.Drawing.Point(95, 23);
            this.dateTimePicker_OnTime.Name = "dateTimePicker_OnTime";
            this.dateTimePicker_OnTime.ShowUpDown = true;
            this.dateTimePicker_OnTime.Size = new System.Drawing.Size(60, 23);
            this.dateTimePicker_OnTime.TabIndex = 5;
            this.dateTimePicker_OnTime.Value = new System.DateTime(2010, 2, 25, 0, 0, 0, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(200, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "关机";
            // 
            // button_Send
            // 
            this.button_Send.Location = new System.Drawing.Point(200, 84);
            this.button_Send.Name = "button_Send";
            this.button_Send.Size = new System.Drawing.Size(70, 25);
            this.button_Send.TabIndex = 3;
            this.button_Send.Text = "发送";
            this.button_Send.UseVisualStyleBackColor = true;
            this.button_Send.Click += new System.EventHandler(this.button_Send_Click);
            // 
            // button_Close
            // 
            this.button_Close.Location = new System.Drawing.Point(277, 84);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(70, 25);
            this.button_Close.TabIndex = 4;
            this.button_Close.Text = "取消";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // SwithForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 123);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_Send);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SwithForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "定时开关显示屏";
            this.Load += new System.EventHandler(this.SwithForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SwithForm_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
