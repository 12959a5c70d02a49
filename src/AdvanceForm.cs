using System;
using System.Windows.Forms;
using System.Drawing;


namespace    DH_LED_Player
{
    public class AdvanceForm : Form
    {
        private MainForm FatherForm;
        public byte[] RunState = new byte[34];              //控制器运行状态(应答帧[3][4]及32个状态字节)
        private GroupBox groupBox1;
        private TextBox textBox_RunState;
        private Button button_ReadState;
        private Button button_SetDeviceNo;
        private Button button_Close;
        private System.ComponentModel.IContainer components = null;

        public AdvanceForm(MainForm father)
        {
            FatherForm = father;
            InitializeComponent();
        }

        public void DispRunState()                          //显示控制器运行状态
        {
            string ss = "";
            for (int i = 0; i < RunState.Length; i++)
            {
                ss += RunState[i].ToString("X2") + " ";
                if (i == 1 || (i > 1 && (i - 1) % 8 == 0)) ss += "\r\n";
            }
            textBox_RunState.Text = ss;
        }

        private void button_ReadState_Click(object sender, EventArgs e)
        {
            FatherForm.ReadRunStateFrame();
        }

        private void button_SetDeviceNo_Click(object sender, EventArgs e)
        {
            FatherForm.SendSetDeviceNo();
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
            this.textBox_RunState = new System.Windows.Forms.TextBox();
            this.button_ReadState = new System.Windows.Forms.Button();
            this.button_SetDeviceNo = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox_RunState);
            this.groupBox1.Location = new System.Drawing.Point(14, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(333, 130);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "控制器状态";
            // 
            // textBox_RunState
            // 
            this.textBox_RunState.Location = new System.Drawing.Point(15, 22);
            this.textBox_RunState.Multiline = true;
            this.textBox_RunState.Name = "textBox_RunState";
            this.textBox_RunState.ReadOnly = true;
            this.textBox_RunState.Size = new System.Drawing.Size(303, 96);
            this.textBox_RunState.TabIndex = 0;
            // 
            // button_ReadState
            // 
            this.button_ReadState.Location = new System.Drawing.Point(14, 152);
            this.button_ReadState.Name = "button_ReadState";
            this.button_ReadState.Size = new System.Drawing.Size(90, 25);
            this.button_ReadState.TabIndex = 1;
            this.button_ReadState.Text = "读取状态";
            this.button_ReadState.UseVisualStyleBackColor = true;
            this.button_ReadState.Click += new System.EventHandler(this.button_ReadState_Click);
            // 
            // button_SetDeviceNo
            // 
            this.button_SetDeviceNo.Location = new System.Drawing.Point(110, 152);
            this.button_SetDeviceNo.Name = "button_SetDeviceNo";
            this.button_SetDeviceNo.Size = new System.Drawing.Size(110, 25);
            this.button_SetDeviceNo.TabIndex = 2;
            this.button_SetDeviceNo.Text = "设置设备编号";
            this.button_SetDeviceNo.UseVisualStyleBackColor = true;
            this.button_SetDeviceNo.Click += new System.EventHandler(this.button_SetDeviceNo_Click);
            // 
            // button_Close
            // 
            this.button_Close.Location = new System.Drawing.Point(277, 152);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(70, 25);
            this.button_Close.TabIndex = 3;
            this.button_Close.Text = "关闭";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // AdvanceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 191);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_SetDeviceNo);
            this.Controls.Add(this.button_ReadState);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvanceForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "高级选项";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
