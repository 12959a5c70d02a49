namespace DH_LED_Player
{
    partial class MainForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.文件FToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新建NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.退出EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置屏参ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.系统复位RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.校准时钟TtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.高级ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.调整亮度BtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.开关PToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.强制开机OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.强制关机QToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.定时开关TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.发送TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.单机发送SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.集群发送MToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助HToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助HToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.关于AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新建ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.另存为ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置WToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.设置屏参PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.重设屏参RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.校正时钟TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.系统ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.高级选项AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.开关PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.软件开机OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.强制关机CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.定时开关ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.发送SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.单机发送ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.集群发送MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.调试DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全亮ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全屏黑ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.竖条左移ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.斜条左移ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.横条下移ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出测试ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox_Caption = new System.Windows.Forms.GroupBox();
            this.checkBox_Caption80Height = new System.Windows.Forms.CheckBox();
            this.checkBox_Caption64Height = new System.Windows.Forms.CheckBox();
            this.checkBox_Caption48Height = new System.Windows.Forms.CheckBox();
            this.checkBox_Caption32Height = new System.Windows.Forms.CheckBox();
            this.checkBox_Caption16Height = new System.Windows.Forms.CheckBox();
            this.groupBox_TimeSet = new System.Windows.Forms.GroupBox();
            this.checkBox_TimeMode4 = new System.Windows.Forms.CheckBox();
            this.checkBox_TimeMode3 = new System.Windows.Forms.CheckBox();
            this.checkBox_TimeMode2 = new System.Windows.Forms.CheckBox();
            this.checkBox_TimeMode1 = new System.Windows.Forms.CheckBox();
            this.checkBox_TimeEnable = new System.Windows.Forms.CheckBox();
            this.groupBox_StuntProperty = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox_MarqueeEnable = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_UnityMode = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBox_RunSpeed = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBox_StayTime = new System.Windows.Forms.ComboBox();
            this.comboBox_StuntMode = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.treeView_ProgramList = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.textBox_Screen = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StateScreenSizeInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StateSystemInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.ProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel_Main = new System.Windows.Forms.Panel();
            this.panel_Screen = new System.Windows.Forms.Panel();
            this.label_RegionWeek = new System.Windows.Forms.Label();
            this.label_RegionDate = new System.Windows.Forms.Label();
            this.textBox_Caption = new System.Windows.Forms.TextBox();
            this.pictureBox_Time = new System.Windows.Forms.PictureBox();
            this.textBox_Time = new System.Windows.Forms.TextBox();
            this.richTextBox_Screen = new System.Windows.Forms.RichTextBox();
            this.toolStripButton_New = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Open = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Save = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Font = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Left = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Middle = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Right = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Send = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Vertical = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Submit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_AdjustTime = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_OpenScreen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_CloseScreen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.fontDialog_Screen = new System.Windows.Forms.FontDialog();
            this.SerialPort = new System.IO.Ports.SerialPort(this.components);
            this.SystemTimer = new System.Windows.Forms.Timer(this.components);
            this.toolStripButton_Exit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox_Caption.SuspendLayout();
            this.groupBox_TimeSet.SuspendLayout();
            this.groupBox_StuntProperty.SuspendLayout();
            this.panel2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel_Main.SuspendLayout();
            this.panel_Screen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Time)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.menuStrip1.Font = new System.Drawing.Font("宋体", 10F);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件FToolStripMenuItem,
            this.设置SToolStripMenuItem,
            this.开关PToolStripMenuItem1,
            this.发送TToolStripMenuItem,
            this.帮助HToolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(1002, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            // 
            // 文件FToolStripMenuItem
            // 
            this.文件FToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新建NToolStripMenuItem,
            this.打开OToolStripMenuItem,
            this.保存SToolStripMenuItem,
            this.toolStripSeparator10,
            this.退出EToolStripMenuItem});
            this.文件FToolStripMenuItem.Name = "文件FToolStripMenuItem";
            this.文件FToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.文件FToolStripMenuItem.Text = "文件(&F)";
            // 
            // 新建NToolStripMenuItem
            // 
            this.新建NToolStripMenuItem.Image = global::DH_LED_Player.Properties.Resources._01_29_;
            this.新建NToolStripMenuItem.Name = "新建NToolStripMenuItem";
            this.新建NToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.新建NToolStripMenuItem.Text = "新建(&N)";
            // 
            // 打开OToolStripMenuItem
            // 
            this.打开OToolStripMenuItem.Image = global::DH_LED_Player.Properties.Resources._01_34_;
            this.打开OToolStripMenuItem.Name = "打开OToolStripMenuItem";
            this.打开OToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.打开OToolStripMenuItem.Text = "打开(&O)";
            // 
            // 保存SToolStripMenuItem
            // 
            this.保存SToolStripMenuItem.Image = global::DH_LED_Player.Properties.Resources._23_19_;
            this.保存SToolStripMenuItem.Name = "保存SToolStripMenuItem";
            this.保存SToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.保存SToolStripMenuItem.Text = "保存(&S)";
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(120, 6);
            // 
            // 退出EToolStripMenuItem
            // 
            this.退出EToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("退出EToolStripMenuItem.Image")));
            this.退出EToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.退出EToolStripMenuItem.Name = "退出EToolStripMenuItem";
            this.退出EToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.退出EToolStripMenuItem.Text = "退出(&E)";
            this.退出EToolStripMenuItem.Click += new System.EventHandler(this.退出EToolStripMenuItem_Click);
            // 
            // 设置SToolStripMenuItem
            // 
            this.设置SToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.设置屏参ToolStripMenuItem,
            this.重设屏参RToolStripMenuItem,
            this.toolStripSeparator8,
            this.系统复位RToolStripMenuItem,
            this.校准时钟TtoolStripMenuItem,
            this.调整亮度BtoolStripMenuItem,
            this.toolStripSeparator9,
            this.高级ToolStripMenuItem});
            this.设置SToolStripMenuItem.Name = "设置SToolStripMenuItem";
            this.设置SToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.设置SToolStripMenuItem.Text = "设置(&S)";
            // 
            // 设置屏参ToolStripMenuItem
            // 
            this.设置屏参ToolStripMenuItem.Name = "设置屏参ToolStripMenuItem";
            this.设置屏参ToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.设置屏参ToolStripMenuItem.Text = "设置屏参(&P)";
            this.设置屏参ToolStripMenuItem.Click += new System.EventHandler(this.设置屏参ToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(148, 6);
            // 
            // 系统复位RToolStripMenuItem
            // 
            this.系统复位RToolStripMenuItem.Name = "系统复位RToolStripMenuItem";
            this.系统复位RToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.系统复位RToolStripMenuItem.Text = "系统复位(&R)";
            this.系统复位RToolStripMenuItem.Click += new System.EventHandler(this.系统复位RToolStripMenuItem_Click);
            // 
            // 校准时钟TtoolStripMenuItem
            // 
            this.校准时钟TtoolStripMenuItem.Name = "校准时钟TtoolStripMenuItem";
            this.校准时钟TtoolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.校准时钟TtoolStripMenuItem.Text = "校准时钟(&T)";
            // 
            // 调整亮度BtoolStripMenuItem
            // 
            this.调整亮度BtoolStripMenuItem.Name = "调整亮度BtoolStripMenuItem";
            this.调整亮度BtoolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.调整亮度BtoolStripMenuItem.Text = "调整亮度(&B)";
            this.调整亮度BtoolStripMenuItem.Click += new System.EventHandler(this.调整亮度BtoolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(148, 6);
            // 
            // 高级ToolStripMenuItem
            // 
            this.高级ToolStripMenuItem.Name = "高级ToolStripMenuItem";
            this.高级ToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.高级ToolStripMenuItem.Text = "高级选项(&A)";
            this.高级ToolStripMenuItem.Click += new System.EventHandler(this.高级ToolStripMenuItem_Click);
            // 
            // 开关PToolStripMenuItem1
            // 
            this.开关PToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.强制开机OToolStripMenuItem,
            this.强制关机QToolStripMenuItem,
            this.定时开关TToolStripMenuItem});
            this.开关PToolStripMenuItem1.Name = "开关PToolStripMenuItem1";
            this.开关PToolStripMenuItem1.Size = new System.Drawing.Size(68, 20);
            this.开关PToolStripMenuItem1.Text = "开关(&P)";
            // 
            // 强制开机OToolStripMenuItem
            // 
            this.强制开机OToolStripMenuItem.Name = "强制开机OToolStripMenuItem";
            this.强制开机OToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.强制开机OToolStripMenuItem.Text = "强制开机(&O)";
            // 
            // 强制关机QToolStripMenuItem
            // 
            this.强制关机QToolStripMenuItem.Name = "强制关机QToolStripMenuItem";
            this.强制关机QToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.强制关机QToolStripMenuItem.Text = "强制关机(&Q)";
            // 
            // 定时开关TToolStripMenuItem
            // 
            this.定时开关TToolStripMenuItem.Name = "定时开关TToolStripMenuItem";
            this.定时开关TToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.定时开关TToolStripMenuItem.Text = "定时开关(&T)";
            this.定时开关TToolStripMenuItem.Click += new System.EventHandler(this.定时开关TToolStripMenuItem_Click);
            // 
            // 发送TToolStripMenuItem
            // 
            this.发送TToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.单机发送SToolStripMenuItem,
            this.集群发送MToolStripMenuItem1});
            this.发送TToolStripMenuItem.Name = "发送TToolStripMenuItem";
            this.发送TToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.发送TToolStripMenuItem.Text = "发送(&T)";
            // 
            // 单机发送SToolStripMenuItem
            // 
            this.单机发送SToolStripMenuItem.Name = "单机发送SToolStripMenuItem";
            this.单机发送SToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.单机发送SToolStripMenuItem.Text = "单机发送(&D)";
            this.单机发送SToolStripMenuItem.Click += new System.EventHandler(this.单机发送SToolStripMenuItem_Click);
            // 
            // 集群发送MToolStripMenuItem1
            // 
            this.集群发送MToolStripMenuItem1.Enabled = false;
            this.集群发送MToolStripMenuItem1.Name = "集群发送MToolStripMenuItem1";
            this.集群发送MToolStripMenuItem1.Size = new System.Drawing.Size(151, 22);
            this.集群发送MToolStripMenuItem1.Text = "集群发送(&M)";
            // 
            // 帮助HToolStripMenuItem1
            // 
            this.帮助HToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.帮助HToolStripMenuItem2,
            this.关于AToolStripMenuItem});
            this.帮助HToolStripMenuItem1.Name = "帮助HToolStripMenuItem1";
            this.帮助HToolStripMenuItem1.Size = new System.Drawing.Size(68, 20);
            this.帮助HToolStripMenuItem1.Text = "帮助(&H)";
            // 
            // 帮助HToolStripMenuItem2
            // 
            this.帮助HToolStripMenuItem2.Enabled = false;
            this.帮助HToolStripMenuItem2.Name = "帮助HToolStripMenuItem2";
            this.帮助HToolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.帮助HToolStripMenuItem2.Text = "帮助(&H)";
            this.帮助HToolStripMenuItem2.Click += new System.EventHandler(this.帮助HToolStripMenuItem2_Click);
            // 
            // 关于AToolStripMenuItem
            // 
            this.关于AToolStripMenuItem.Name = "关于AToolStripMenuItem";
            this.关于AToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.关于AToolStripMenuItem.Text = "关于(&A)";
            this.关于AToolStripMenuItem.Click += new System.EventHandler(this.关于AToolStripMenuItem_Click);
            // 
            // 文件ToolStripMenuItem
            // 
            this.文件ToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.文件ToolStripMenuItem.Name = "文件ToolStripMenuItem";
            this.文件ToolStripMenuItem.Size = new System.Drawing.Size(81, 21);
            this.文件ToolStripMenuItem.Text = "文件(&F)";
            // 
            // 新建ToolStripMenuItem
            // 
            this.新建ToolStripMenuItem.Name = "新建ToolStripMenuItem";
            this.新建ToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.新建ToolStripMenuItem.Text = "新建(&N)";
            // 
            // 打开ToolStripMenuItem
            // 
            this.打开ToolStripMenuItem.Name = "打开ToolStripMenuItem";
            this.打开ToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.打开ToolStripMenuItem.Text = "打开(&O)";
            // 
            // 保存ToolStripMenuItem
            // 
            this.保存ToolStripMenuItem.Name = "保存ToolStripMenuItem";
            this.保存ToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.保存ToolStripMenuItem.Text = "保存(&S)";
            // 
            // 另存为ToolStripMenuItem
            // 
            this.另存为ToolStripMenuItem.Name = "另存为ToolStripMenuItem";
            this.另存为ToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.另存为ToolStripMenuItem.Text = "另存为(&A)";
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.退出ToolStripMenuItem.Text = "退出(&E)";
            // 
            // 设置WToolStripMenuItem
            // 
            this.设置WToolStripMenuItem.Name = "设置WToolStripMenuItem";
            this.设置WToolStripMenuItem.Size = new System.Drawing.Size(81, 21);
            this.设置WToolStripMenuItem.Text = "设置(&W)";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(151, 6);
            // 
            // 设置屏参PToolStripMenuItem
            // 
            this.设置屏参PToolStripMenuItem.Name = "设置屏参PToolStripMenuItem";
            this.设置屏参PToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.设置屏参PToolStripMenuItem.Text = "设置屏参(&P)";
            // 
            // 重设屏参RToolStripMenuItem
            // 
            this.重设屏参RToolStripMenuItem.Name = "重设屏参RToolStripMenuItem";
            this.重设屏参RToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.重设屏参RToolStripMenuItem.Text = "重设屏参(&P)";
            this.重设屏参RToolStripMenuItem.Click += new System.EventHandler(this.重设屏参PToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(168, 6);
            // 
            // 校正时钟TToolStripMenuItem
            // 
            this.校正时钟TToolStripMenuItem.Name = "校正时钟TToolStripMenuItem";
            this.校正时钟TToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.校正时钟TToolStripMenuItem.Text = "校正时钟(&T)";
            // 
            // 系统ToolStripMenuItem
            // 
            this.系统ToolStripMenuItem.Name = "系统ToolStripMenuItem";
            this.系统ToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.系统ToolStripMenuItem.Text = "系统复位(&R)";
            // 
            // 高级选项AToolStripMenuItem
            // 
            this.高级选项AToolStripMenuItem.Name = "高级选项AToolStripMenuItem";
            this.高级选项AToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.高级选项AToolStripMenuItem.Text = "高级选项(&A)";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(168, 6);
            // 
            // 开关PToolStripMenuItem
            // 
            this.开关PToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.软件开机OToolStripMenuItem,
            this.强制关机CToolStripMenuItem,
            this.定时开关ToolStripMenuItem});
            this.开关PToolStripMenuItem.Name = "开关PToolStripMenuItem";
            this.开关PToolStripMenuItem.Size = new System.Drawing.Size(81, 21);
            this.开关PToolStripMenuItem.Text = "开关(&P)";
            // 
            // 软件开机OToolStripMenuItem
            // 
            this.软件开机OToolStripMenuItem.Name = "软件开机OToolStripMenuItem";
            this.软件开机OToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.软件开机OToolStripMenuItem.Text = "强制开机(&O)";
            // 
            // 强制关机CToolStripMenuItem
            // 
            this.强制关机CToolStripMenuItem.Name = "强制关机CToolStripMenuItem";
            this.强制关机CToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.强制关机CToolStripMenuItem.Text = "强制关机(&C)";
            // 
            // 定时开关ToolStripMenuItem
            // 
            this.定时开关ToolStripMenuItem.Name = "定时开关ToolStripMenuItem";
            this.定时开关ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.定时开关ToolStripMenuItem.Text = "定时开关(&S)";
            // 
            // 发送SToolStripMenuItem
            // 
            this.发送SToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.单机发送ToolStripMenuItem,
            this.集群发送MToolStripMenuItem});
            this.发送SToolStripMenuItem.Name = "发送SToolStripMenuItem";
            this.发送SToolStripMenuItem.Size = new System.Drawing.Size(81, 21);
            this.发送SToolStripMenuItem.Text = "发送(&S)";
            // 
            // 单机发送ToolStripMenuItem
            // 
            this.单机发送ToolStripMenuItem.Name = "单机发送ToolStripMenuItem";
            this.单机发送ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.单机发送ToolStripMenuItem.Text = "单机发送(&S)";
            // 
            // 集群发送MToolStripMenuItem
            // 
            this.集群发送MToolStripMenuItem.Name = "集群发送MToolStripMenuItem";
            this.集群发送MToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.集群发送MToolStripMenuItem.Text = "集群发送(&M)";
            // 
            // 调试DToolStripMenuItem
            // 
            this.调试DToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.全亮ToolStripMenuItem,
            this.全屏黑ToolStripMenuItem,
            this.竖条左移ToolStripMenuItem,
            this.斜条左移ToolStripMenuItem,
            this.横条下移ToolStripMenuItem,
            this.退出测试ToolStripMenuItem});
            this.调试DToolStripMenuItem.Name = "调试DToolStripMenuItem";
            this.调试DToolStripMenuItem.Size = new System.Drawing.Size(81, 21);
            this.调试DToolStripMenuItem.Text = "调试(&D)";
            // 
            // 全亮ToolStripMenuItem
            // 
            this.全亮ToolStripMenuItem.Name = "全亮ToolStripMenuItem";
            this.全亮ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.全亮ToolStripMenuItem.Text = "全屏亮(&B)";
            // 
            // 全屏黑ToolStripMenuItem
            // 
            this.全屏黑ToolStripMenuItem.Name = "全屏黑ToolStripMenuItem";
            this.全屏黑ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.全屏黑ToolStripMenuItem.Text = "全屏黑";
            // 
            // 竖条左移ToolStripMenuItem
            // 
            this.竖条左移ToolStripMenuItem.Name = "竖条左移ToolStripMenuItem";
            this.竖条左移ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.竖条左移ToolStripMenuItem.Text = "竖条左移";
            // 
            // 斜条左移ToolStripMenuItem
            // 
            this.斜条左移ToolStripMenuItem.Name = "斜条左移ToolStripMenuItem";
            this.斜条左移ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.斜条左移ToolStripMenuItem.Text = "斜条左移";
            // 
            // 横条下移ToolStripMenuItem
            // 
            this.横条下移ToolStripMenuItem.Name = "横条下移ToolStripMenuItem";
            this.横条下移ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.横条下移ToolStripMenuItem.Text = "横条下移";
            // 
            // 退出测试ToolStripMenuItem
            // 
            this.退出测试ToolStripMenuItem.Name = "退出测试ToolStripMenuItem";
            this.退出测试ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.退出测试ToolStripMenuItem.Text = "退出测试";
            // 
            // 帮助HToolStripMenuItem
            // 
            this.帮助HToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.帮助ToolStripMenuItem,
            this.关于ToolStripMenuItem});
            this.帮助HToolStripMenuItem.Name = "帮助HToolStripMenuItem";
            this.帮助HToolStripMenuItem.Size = new System.Drawing.Size(81, 21);
            this.帮助HToolStripMenuItem.Text = "帮助(&H)";
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
            this.帮助ToolStripMenuItem.Text = "帮助";
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
            this.关于ToolStripMenuItem.Text = "关于";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(152)))), ((int)(((byte)(227)))));
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(0, 69);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(210, 565);
            this.panel1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.label2.Image = global::DH_LED_Player.Properties.Resources.bj1;
            this.label2.Location = new System.Drawing.Point(9, 193);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(184, 26);
            this.label2.TabIndex = 4;
            this.label2.Text = "　　属性列表";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.groupBox_Caption);
            this.panel3.Controls.Add(this.groupBox_TimeSet);
            this.panel3.Controls.Add(this.groupBox_StuntProperty);
            this.panel3.Location = new System.Drawing.Point(9, 218);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(184, 335);
            this.panel3.TabIndex = 3;
            // 
            // groupBox_Caption
            // 
            this.groupBox_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.groupBox_Caption.Controls.Add(this.checkBox_Caption80Height);
            this.groupBox_Caption.Controls.Add(this.checkBox_Caption64Height);
            this.groupBox_Caption.Controls.Add(this.checkBox_Caption48Height);
            this.groupBox_Caption.Controls.Add(this.checkBox_Caption32Height);
            this.groupBox_Caption.Controls.Add(this.checkBox_Caption16Height);
            this.groupBox_Caption.ForeColor = System.Drawing.SystemColors.WindowText;
            this.groupBox_Caption.Location = new System.Drawing.Point(3, 172);
            this.groupBox_Caption.Name = "groupBox_Caption";
            this.groupBox_Caption.Size = new System.Drawing.Size(86, 155);
            this.groupBox_Caption.TabIndex = 2;
            this.groupBox_Caption.TabStop = false;
            this.groupBox_Caption.Text = "分区字幕";
            // 
            // checkBox_Caption80Height
            // 
            this.checkBox_Caption80Height.AutoSize = true;
            this.checkBox_Caption80Height.Location = new System.Drawing.Point(9, 116);
            this.checkBox_Caption80Height.Name = "checkBox_Caption80Height";
            this.checkBox_Caption80Height.Size = new System.Drawing.Size(68, 18);
            this.checkBox_Caption80Height.TabIndex = 4;
            this.checkBox_Caption80Height.Text = "80点高";
            this.checkBox_Caption80Height.UseVisualStyleBackColor = true;
            // 
            // checkBox_Caption64Height
            // 
            this.checkBox_Caption64Height.AutoSize = true;
            this.checkBox_Caption64Height.Location = new System.Drawing.Point(9, 94);
            this.checkBox_Caption64Height.Name = "checkBox_Caption64Height";
            this.checkBox_Caption64Height.Size = new System.Drawing.Size(68, 18);
            this.checkBox_Caption64Height.TabIndex = 3;
            this.checkBox_Caption64Height.Text = "64点高";
            this.checkBox_Caption64Height.UseVisualStyleBackColor = true;
            // 
            // checkBox_Caption48Height
            // 
            this.checkBox_Caption48Height.AutoSize = true;
            this.checkBox_Caption48Height.Location = new System.Drawing.Point(9, 70);
            this.checkBox_Caption48Height.Name = "checkBox_Caption48Height";
            this.checkBox_Caption48Height.Size = new System.Drawing.Size(68, 18);
            this.checkBox_Caption48Height.TabIndex = 2;
            this.checkBox_Caption48Height.Text = "48点高";
            this.checkBox_Caption48Height.UseVisualStyleBackColor = true;
            // 
            // checkBox_Caption32Height
            // 
            this.checkBox_Caption32Height.AutoSize = true;
            this.checkBox_Caption32Height.Location = new System.Drawing.Point(9, 46);
            this.checkBox_Caption32Height.Name = "checkBox_Caption32Height";
            this.checkBox_Caption32Height.Size = new System.Drawing.Size(68, 18);
            this.checkBox_Caption32Height.TabIndex = 1;
            this.checkBox_Caption32Height.Text = "32点高";
            this.checkBox_Caption32Height.UseVisualStyleBackColor = true;
            // 
            // checkBox_Caption16Height
            // 
            this.checkBox_Caption16Height.AutoSize = true;
            this.checkBox_Caption16Height.ForeColor = System.Drawing.SystemColors.WindowText;
            this.checkBox_Caption16Height.Location = new System.Drawing.Point(9, 22);
            this.checkBox_Caption16Height.Name = "checkBox_Caption16Height";
            this.checkBox_Caption16Height.Size = new System.Drawing.Size(68, 18);
            this.checkBox_Caption16Height.TabIndex = 0;
            this.checkBox_Caption16Height.Text = "16点高";
            this.checkBox_Caption16Height.UseVisualStyleBackColor = true;
            // 
            // groupBox_TimeSet
            // 
            this.groupBox_TimeSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.groupBox_TimeSet.Controls.Add(this.checkBox_TimeMode4);
            this.groupBox_TimeSet.Controls.Add(this.checkBox_TimeMode3);
            this.groupBox_TimeSet.Controls.Add(this.checkBox_TimeMode2);
            this.groupBox_TimeSet.Controls.Add(this.checkBox_TimeMode1);
            this.groupBox_TimeSet.Controls.Add(this.checkBox_TimeEnable);
            this.groupBox_TimeSet.ForeColor = System.Drawing.SystemColors.WindowText;
            this.groupBox_TimeSet.Location = new System.Drawing.Point(86, 172);
            this.groupBox_TimeSet.Name = "groupBox_TimeSet";
            this.groupBox_TimeSet.Size = new System.Drawing.Size(93, 155);
            this.groupBox_TimeSet.TabIndex = 3;
            this.groupBox_TimeSet.TabStop = false;
            this.groupBox_TimeSet.Text = "分区时钟";
            // 
            // checkBox_TimeMode4
            // 
            this.checkBox_TimeMode4.AutoSize = true;
            this.checkBox_TimeMode4.Location = new System.Drawing.Point(9, 116);
            this.checkBox_TimeMode4.Name = "checkBox_TimeMode4";
            this.checkBox_TimeMode4.Size = new System.Drawing.Size(82, 18);
            this.checkBox_TimeMode4.TabIndex = 4;
            this.checkBox_TimeMode4.Text = "组合时钟";
            this.checkBox_TimeMode4.UseVisualStyleBackColor = true;
            // 
            // checkBox_TimeMode3
            // 
            this.checkBox_TimeMode3.AutoSize = true;
            this.checkBox_TimeMode3.Location = new System.Drawing.Point(9, 94);
            this.checkBox_TimeMode3.Name = "checkBox_TimeMode3";
            this.checkBox_TimeMode3.Size = new System.Drawing.Size(82, 18);
            this.checkBox_TimeMode3.TabIndex = 3;
            this.checkBox_TimeMode3.Text = "模拟时钟";
            this.checkBox_TimeMode3.UseVisualStyleBackColor = true;
            // 
            // checkBox_TimeMode2
            // 
            this.checkBox_TimeMode2.AutoSize = true;
            this.checkBox_TimeMode2.Location = new System.Drawing.Point(9, 70);
            this.checkBox_TimeMode2.Name = "checkBox_TimeMode2";
            this.checkBox_TimeMode2.Size = new System.Drawing.Size(82, 18);
            this.checkBox_TimeMode2.TabIndex = 2;
            this.checkBox_TimeMode2.Text = "汉字模式";
            this.checkBox_TimeMode2.UseVisualStyleBackColor = true;
            // 
            // checkBox_TimeMode1
            // 
            this.checkBox_TimeMode1.AutoSize = true;
            this.checkBox_TimeMode1.Location = new System.Drawing.Point(9, 46);
            this.checkBox_TimeMode1.Name = "checkBox_TimeMode1";
            this.checkBox_TimeMode1.Size = new System.Drawing.Size(82, 18);
            this.checkBox_TimeMode1.TabIndex = 1;
            this.checkBox_TimeMode1.Text = "字符模式";
            this.checkBox_TimeMode1.UseVisualStyleBackColor = true;
            // 
            // checkBox_TimeEnable
            // 
            this.checkBox_TimeEnable.AutoSize = true;
            this.checkBox_TimeEnable.ForeColor = System.Drawing.SystemColors.WindowText;
            this.checkBox_TimeEnable.Location = new System.Drawing.Point(9, 22);
            this.checkBox_TimeEnable.Name = "checkBox_TimeEnable";
            this.checkBox_TimeEnable.Size = new System.Drawing.Size(82, 18);
            this.checkBox_TimeEnable.TabIndex = 0;
            this.checkBox_TimeEnable.Text = "时钟允许";
            this.checkBox_TimeEnable.UseVisualStyleBackColor = true;
            // 
            // groupBox_StuntProperty
            // 
            this.groupBox_StuntProperty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.groupBox_StuntProperty.Controls.Add(this.label5);
            this.groupBox_StuntProperty.Controls.Add(this.comboBox_MarqueeEnable);
            this.groupBox_StuntProperty.Controls.Add(this.label3);
            this.groupBox_StuntProperty.Controls.Add(this.comboBox_UnityMode);
            this.groupBox_StuntProperty.Controls.Add(this.label4);
            this.groupBox_StuntProperty.Controls.Add(this.label7);
            this.groupBox_StuntProperty.Controls.Add(this.comboBox_RunSpeed);
            this.groupBox_StuntProperty.Controls.Add(this.label8);
            this.groupBox_StuntProperty.Controls.Add(this.comboBox_StayTime);
            this.groupBox_StuntProperty.Controls.Add(this.comboBox_StuntMode);
            this.groupBox_StuntProperty.ForeColor = System.Drawing.SystemColors.WindowText;
            this.groupBox_StuntProperty.Location = new System.Drawing.Point(3, 10);
            this.groupBox_StuntProperty.Name = "groupBox_StuntProperty";
            this.groupBox_StuntProperty.Size = new System.Drawing.Size(176, 155);
            this.groupBox_StuntProperty.TabIndex = 0;
            this.groupBox_StuntProperty.TabStop = false;
            this.groupBox_StuntProperty.Text = "特技设置";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 102);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 14);
            this.label5.TabIndex = 6;
            this.label5.Text = "流水跑边";
            // 
            // comboBox_MarqueeEnable
            // 
            this.comboBox_MarqueeEnable.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox_MarqueeEnable.FormattingEnabled = true;
            this.comboBox_MarqueeEnable.Items.AddRange(new object[] {
            "禁止",
            "启用"});
            this.comboBox_MarqueeEnable.Location = new System.Drawing.Point(75, 99);
            this.comboBox_MarqueeEnable.Name = "comboBox_MarqueeEnable";
            this.comboBox_MarqueeEnable.Size = new System.Drawing.Size(90, 21);
            this.comboBox_MarqueeEnable.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 128);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "模式一致";
            // 
            // comboBox_UnityMode
            // 
            this.comboBox_UnityMode.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox_UnityMode.FormattingEnabled = true;
            this.comboBox_UnityMode.Items.AddRange(new object[] {
            "是",
            "否"});
            this.comboBox_UnityMode.Location = new System.Drawing.Point(75, 125);
            this.comboBox_UnityMode.Name = "comboBox_UnityMode";
            this.comboBox_UnityMode.Size = new System.Drawing.Size(90, 21);
            this.comboBox_UnityMode.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 14);
            this.label4.TabIndex = 0;
            this.label4.Text = "显示特技";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 50);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 14);
            this.label7.TabIndex = 1;
            this.label7.Text = "运行速度";
            // 
            // comboBox_RunSpeed
            // 
            this.comboBox_RunSpeed.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox_RunSpeed.FormattingEnabled = true;
            this.comboBox_RunSpeed.Items.AddRange(new object[] {
            "1(最快)",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16(最慢)"});
            this.comboBox_RunSpeed.Location = new System.Drawing.Point(75, 47);
            this.comboBox_RunSpeed.Name = "comboBox_RunSpeed";
            this.comboBox_RunSpeed.Size = new System.Drawing.Size(90, 21);
            this.comboBox_RunSpeed.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 76);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 14);
            this.label8.TabIndex = 2;
            this.label8.Text = "停留时间";
            // 
            // comboBox_StayTime
            // 
            this.comboBox_StayTime.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox_StayTime.FormattingEnabled = true;
            this.comboBox_StayTime.Items.AddRange(new object[] {
            "0 秒",
            "1 秒",
            "2 秒",
            "3 秒",
            "4 秒",
            "5 秒",
            "6 秒",
            "7 秒",
            "8 秒",
            "9 秒",
            "10 秒",
            "11 秒",
            "12 秒",
            "13 秒",
            "14 秒",
            "15 秒",
            "16 秒",
            "17 秒",
            "18 秒",
            "19 秒",
            "20 秒",
            "21 秒",
            "22 秒",
            "23 秒",
            "24 秒",
            "25 秒",
            "26 秒",
            "27 秒",
            "28 秒",
            "29 秒",
            "30 秒",
            "31 秒",
            "32 秒",
            "33 秒",
            "34 秒",
            "35 秒",
            "36 秒",
            "37 秒",
            "38 秒",
            "39 秒",
            "40 秒",
            "41 秒",
            "42 秒",
            "43 秒",
            "44 秒",
            "45 秒",
            "46 秒",
            "47 秒",
            "48 秒",
            "49 秒",
            "50 秒",
            "51 秒",
            "52 秒",
            "53 秒",
            "54 秒",
            "55 秒",
            "56 秒",
            "57 秒",
            "58 秒",
            "59 秒",
            "60 秒",
            "61 秒",
            "62 秒",
            "63 秒",
            "64 秒",
            "65 秒",
            "66 秒",
            "67 秒",
            "68 秒",
            "69 秒",
            "70 秒",
            "71 秒",
            "72 秒",
            "73 秒",
            "74 秒",
            "75 秒",
            "76 秒",
            "77 秒",
            "78 秒",
            "79 秒",
            "80 秒",
            "81 秒",
            "82 秒",
            "83 秒",
            "84 秒",
            "85 秒",
            "86 秒",
            "87 秒",
            "88 秒",
            "89 秒",
            "90 秒",
            "91 秒",
            "92 秒",
            "93 秒",
            "94 秒",
            "95 秒",
            "96 秒",
            "97 秒",
            "98 秒",
            "99 秒",
            "100 秒",
            "101 秒",
            "102 秒",
            "103 秒",
            "104 秒",
            "105 秒",
            "106 秒",
            "107 秒",
            "108 秒",
            "109 秒",
            "110 秒",
            "111 秒",
            "112 秒",
            "113 秒",
            "114 秒",
            "115 秒",
            "116 秒",
            "117 秒",
            "118 秒",
            "119 秒",
            "120 秒",
            "121 秒",
            "122 秒",
            "123 秒",
            "124 秒",
            "125 秒",
            "126 秒",
            "127 秒",
            "128 秒",
            "129 秒",
            "130 秒",
            "131 秒",
            "132 秒",
            "133 秒",
            "134 秒",
            "135 秒",
            "136 秒",
            "137 秒",
            "138 秒",
            "139 秒",
            "140 秒",
            "141 秒",
            "142 秒",
            "143 秒",
            "144 秒",
            "145 秒",
            "146 秒",
            "147 秒",
            "148 秒",
            "149 秒",
            "150 秒",
            "151 秒",
            "152 秒",
            "153 秒",
            "154 秒",
            "155 秒",
            "156 秒",
            "157 秒",
            "158 秒",
            "159 秒",
            "160 秒",
            "161 秒",
            "162 秒",
            "163 秒",
            "164 秒",
            "165 秒",
            "166 秒",
            "167 秒",
            "168 秒",
            "169 秒",
            "170 秒",
            "171 秒",
            "172 秒",
            "173 秒",
            "174 秒",
            "175 秒",
            "176 秒",
            "177 秒",
            "178 秒",
            "179 秒",
            "180 秒",
            "181 秒",
            "182 秒",
            "183 秒",
            "184 秒",
            "185 秒",
            "186 秒",
            "187 秒",
            "188 秒",
            "189 秒",
            "190 秒",
            "191 秒",
            "192 秒",
            "193 秒",
            "194 秒",
            "195 秒",
            "196 秒",
            "197 秒",
            "198 秒",
            "199 秒",
            "200 秒",
            "201 秒",
            "202 秒",
            "203 秒",
            "204 秒",
            "205 秒",
            "206 秒",
            "207 秒",
            "208 秒",
            "209 秒",
            "210 秒",
            "211 秒",
            "212 秒",
            "213 秒",
            "214 秒",
            "215 秒",
            "216 秒",
            "217 秒",
            "218 秒",
            "219 秒",
            "220 秒",
            "221 秒",
            "222 秒",
            "223 秒",
            "224 秒",
            "225 秒",
            "226 秒",
            "227 秒",
            "228 秒",
            "229 秒",
            "230 秒",
            "231 秒",
            "232 秒",
            "233 秒",
            "234 秒",
            "235 秒",
            "236 秒",
            "237 秒",
            "238 秒",
            "239 秒",
            "240 秒",
            "241 秒",
            "242 秒",
            "243 秒",
            "244 秒",
            "245 秒",
            "246 秒",
            "247 秒",
            "248 秒",
            "249 秒",
            "250 秒",
            "251 秒",
            "252 秒",
            "253 秒",
            "254 秒"});
            this.comboBox_StayTime.Location = new System.Drawing.Point(75, 73);
            this.comboBox_StayTime.Name = "comboBox_StayTime";
            this.comboBox_StayTime.Size = new System.Drawing.Size(90, 21);
            this.comboBox_StayTime.TabIndex = 2;
            // 
            // comboBox_StuntMode
            // 
            this.comboBox_StuntMode.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox_StuntMode.FormattingEnabled = true;
            this.comboBox_StuntMode.Items.AddRange(new object[] {
            "随即显示",
            "静止显示",
            "立即显示",
            "闪烁显示",
            "水平百叶",
            "垂直百叶",
            "向左拉幕",
            "向右拉幕",
            "向上拉幕",
            "向下拉幕",
            "左右对开",
            "左右闭合",
            "上下对开",
            "上下闭合",
            "向上移动",
            "向左移动",
            "向右移动",
            "向上连移",
            "向左连移",
            "向右连移"});
            this.comboBox_StuntMode.Location = new System.Drawing.Point(75, 21);
            this.comboBox_StuntMode.Name = "comboBox_StuntMode";
            this.comboBox_StuntMode.Size = new System.Drawing.Size(90, 21);
            this.comboBox_StuntMode.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.label1.Image = global::DH_LED_Player.Properties.Resources.bj1;
            this.label1.Location = new System.Drawing.Point(9, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(184, 26);
            this.label1.TabIndex = 2;
            this.label1.Text = "　　节目列表";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.panel2.Controls.Add(this.treeView_ProgramList);
            this.panel2.Location = new System.Drawing.Point(9, 34);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(184, 150);
            this.panel2.TabIndex = 0;
            // 
            // treeView_ProgramList
            // 
            this.treeView_ProgramList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.treeView_ProgramList.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.treeView_ProgramList.ImageIndex = 0;
            this.treeView_ProgramList.ImageList = this.imageList1;
            this.treeView_ProgramList.Location = new System.Drawing.Point(0, 0);
            this.treeView_ProgramList.Name = "treeView_ProgramList";
            this.treeView_ProgramList.SelectedImageIndex = 0;
            this.treeView_ProgramList.Size = new System.Drawing.Size(184, 150);
            this.treeView_ProgramList.TabIndex = 0;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "2.bmp");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "1.bmp");
            // 
            // textBox_Screen
            // 
            this.textBox_Screen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.textBox_Screen.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Screen.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_Screen.ForeColor = System.Drawing.Color.Red;
            this.textBox_Screen.Location = new System.Drawing.Point(139, 0);
            this.textBox_Screen.MaxLength = 65535;
            this.textBox_Screen.Multiline = true;
            this.textBox_Screen.Name = "textBox_Screen";
            this.textBox_Screen.Size = new System.Drawing.Size(64, 64);
            this.textBox_Screen.TabIndex = 1;
            this.textBox_Screen.Text = "文本编辑";
            this.textBox_Screen.Enter += new System.EventHandler(this.textBox_Screen_Enter);
            this.textBox_Screen.Leave += new System.EventHandler(this.textBox_Screen_Leave);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.statusStrip1.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.StateScreenSizeInfo,
            this.toolStripStatusLabel2,
            this.StateSystemInfo,
            this.ProgressBar,
            this.toolStripStatusLabel4});
            this.statusStrip1.Location = new System.Drawing.Point(0, 633);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1002, 23);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.ForeColor = System.Drawing.Color.Navy;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(72, 18);
            this.toolStripStatusLabel1.Text = "屏幕宽高：";
            // 
            // StateScreenSizeInfo
            // 
            this.StateScreenSizeInfo.AutoSize = false;
            this.StateScreenSizeInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.StateScreenSizeInfo.ForeColor = System.Drawing.Color.Navy;
            this.StateScreenSizeInfo.Name = "StateScreenSizeInfo";
            this.StateScreenSizeInfo.Size = new System.Drawing.Size(130, 18);
            this.StateScreenSizeInfo.Text = "240×64  LORDELIX-E1";
            this.StateScreenSizeInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.AutoSize = false;
            this.toolStripStatusLabel2.ForeColor = System.Drawing.Color.Navy;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(70, 18);
            this.toolStripStatusLabel2.Text = "系统状态：";
            // 
            // StateSystemInfo
            // 
            this.StateSystemInfo.AutoSize = false;
            this.StateSystemInfo.ForeColor = System.Drawing.Color.Navy;
            this.StateSystemInfo.Margin = new System.Windows.Forms.Padding(0, 3, 5, 2);
            this.StateSystemInfo.Name = "StateSystemInfo";
            this.StateSystemInfo.Size = new System.Drawing.Size(200, 18);
            this.StateSystemInfo.Text = "系统空闲!";
            this.StateSystemInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ProgressBar
            // 
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new System.Drawing.Size(280, 17);
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.ForeColor = System.Drawing.Color.Navy;
            this.toolStripStatusLabel4.Margin = new System.Windows.Forms.Padding(20, 3, 0, 2);
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(203, 18);
            this.toolStripStatusLabel4.Text = "Welcome to use LORDELIX Ledplayer!";
            // 
            // panel_Main
            // 
            this.panel_Main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Main.AutoScroll = true;
            this.panel_Main.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(152)))), ((int)(((byte)(227)))));
            this.panel_Main.Controls.Add(this.panel_Screen);
            this.panel_Main.Location = new System.Drawing.Point(210, 69);
            this.panel_Main.Name = "panel_Main";
            this.panel_Main.Size = new System.Drawing.Size(792, 565);
            this.panel_Main.TabIndex = 3;
            // 
            // panel_Screen
            // 
            this.panel_Screen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_Screen.BackgroundImage")));
            this.panel_Screen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Screen.Controls.Add(this.label_RegionWeek);
            this.panel_Screen.Controls.Add(this.label_RegionDate);
            this.panel_Screen.Controls.Add(this.textBox_Caption);
            this.panel_Screen.Controls.Add(this.pictureBox_Time);
            this.panel_Screen.Controls.Add(this.textBox_Time);
            this.panel_Screen.Controls.Add(this.richTextBox_Screen);
            this.panel_Screen.Controls.Add(this.textBox_Screen);
            this.panel_Screen.Location = new System.Drawing.Point(169, 257);
            this.panel_Screen.Name = "panel_Screen";
            this.panel_Screen.Size = new System.Drawing.Size(420, 64);
            this.panel_Screen.TabIndex = 1;
            // 
            // label_RegionWeek
            // 
            this.label_RegionWeek.BackColor = System.Drawing.Color.Blue;
            this.label_RegionWeek.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_RegionWeek.ForeColor = System.Drawing.Color.Red;
            this.label_RegionWeek.Location = new System.Drawing.Point(12, 35);
            this.label_RegionWeek.Name = "label_RegionWeek";
            this.label_RegionWeek.Size = new System.Drawing.Size(41, 12);
            this.label_RegionWeek.TabIndex = 6;
            this.label_RegionWeek.Text = "星期二";
            // 
            // label_RegionDate
            // 
            this.label_RegionDate.BackColor = System.Drawing.Color.Blue;
            this.label_RegionDate.ForeColor = System.Drawing.Color.Red;
            this.label_RegionDate.Location = new System.Drawing.Point(349, 0);
            this.label_RegionDate.Name = "label_RegionDate";
            this.label_RegionDate.Size = new System.Drawing.Size(64, 16);
            this.label_RegionDate.TabIndex = 5;
            this.label_RegionDate.Text = "日期xxxx";
            this.label_RegionDate.Visible = false;
            // 
            // textBox_Caption
            // 
            this.textBox_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(108)))), ((int)(((byte)(0)))));
            this.textBox_Caption.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Caption.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_Caption.ForeColor = System.Drawing.Color.Red;
            this.textBox_Caption.Location = new System.Drawing.Point(209, 0);
            this.textBox_Caption.MaxLength = 65535;
            this.textBox_Caption.Multiline = true;
            this.textBox_Caption.Name = "textBox_Caption";
            this.textBox_Caption.Size = new System.Drawing.Size(64, 64);
            this.textBox_Caption.TabIndex = 0;
            this.textBox_Caption.TabStop = false;
            this.textBox_Caption.Text = "分区字幕";
            this.textBox_Caption.Visible = false;
            this.textBox_Caption.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox_Caption_MouseClick);
            this.textBox_Caption.TextChanged += new System.EventHandler(this.textBox_Caption_TextChanged);
            // 
            // pictureBox_Time
            // 
            this.pictureBox_Time.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_Time.BackgroundImage")));
            this.pictureBox_Time.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_Time.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_Time.ErrorImage")));
            this.pictureBox_Time.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_Time.Name = "pictureBox_Time";
            this.pictureBox_Time.Size = new System.Drawing.Size(64, 64);
            this.pictureBox_Time.TabIndex = 4;
            this.pictureBox_Time.TabStop = false;
            this.pictureBox_Time.Visible = false;
            // 
            // textBox_Time
            // 
            this.textBox_Time.BackColor = System.Drawing.Color.Blue;
            this.textBox_Time.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Time.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_Time.ForeColor = System.Drawing.Color.Red;
            this.textBox_Time.Location = new System.Drawing.Point(68, 0);
            this.textBox_Time.Multiline = true;
            this.textBox_Time.Name = "textBox_Time";
            this.textBox_Time.Size = new System.Drawing.Size(64, 64);
            this.textBox_Time.TabIndex = 0;
            this.textBox_Time.TabStop = false;
            this.textBox_Time.Visible = false;
            // 
            // richTextBox_Screen
            // 
            this.richTextBox_Screen.BackColor = System.Drawing.Color.Black;
            this.richTextBox_Screen.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox_Screen.ForeColor = System.Drawing.Color.Red;
            this.richTextBox_Screen.Location = new System.Drawing.Point(279, 0);
            this.richTextBox_Screen.Name = "richTextBox_Screen";
            this.richTextBox_Screen.Size = new System.Drawing.Size(64, 64);
            this.richTextBox_Screen.TabIndex = 0;
            this.richTextBox_Screen.TabStop = false;
            this.richTextBox_Screen.Text = "备份文本";
            this.richTextBox_Screen.Visible = false;
            // 
            // toolStripButton_New
            // 
            this.toolStripButton_New.AutoSize = false;
            this.toolStripButton_New.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripButton_New.Image = global::DH_LED_Player.Properties.Resources._01_29_;
            this.toolStripButton_New.ImageTransparentColor = System.Drawing.SystemColors.Window;
            this.toolStripButton_New.Name = "toolStripButton_New";
            this.toolStripButton_New.Size = new System.Drawing.Size(45, 45);
            this.toolStripButton_New.Text = "新建";
            this.toolStripButton_New.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_New.Click += new System.EventHandler(this.toolStripButton_New_Click);
            // 
            // toolStripButton_Open
            // 
            this.toolStripButton_Open.AutoSize = false;
            this.toolStripButton_Open.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Open.Image")));
            this.toolStripButton_Open.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Open.Name = "toolStripButton_Open";
            this.toolStripButton_Open.Size = new System.Drawing.Size(45, 45);
            this.toolStripButton_Open.Text = "打开";
            this.toolStripButton_Open.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Open.Click += new System.EventHandler(this.toolStripButton_Open_Click);
            // 
            // toolStripButton_Save
            // 
            this.toolStripButton_Save.AutoSize = false;
            this.toolStripButton_Save.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Save.Image")));
            this.toolStripButton_Save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Save.Name = "toolStripButton_Save";
            this.toolStripButton_Save.Size = new System.Drawing.Size(45, 45);
            this.toolStripButton_Save.Text = "保存";
            this.toolStripButton_Save.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Save.Click += new System.EventHandler(this.toolStripButton_Save_Click);
            // 
            // toolStripButton_Delete
            // 
            this.toolStripButton_Delete.AutoSize = false;
            this.toolStripButton_Delete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Delete.Image")));
            this.toolStripButton_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Delete.Name = "toolStripButton_Delete";
            this.toolStripButton_Delete.Size = new System.Drawing.Size(45, 45);
            this.toolStripButton_Delete.Text = "删除";
            this.toolStripButton_Delete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Delete.ToolTipText = "删除当前幕";
            this.toolStripButton_Delete.Click += new System.EventHandler(this.toolStripButton_Delete_Click);
            // 
            // toolStripButton_Font
            // 
            this.toolStripButton_Font.AutoSize = false;
            this.toolStripButton_Font.Enabled = false;
            this.toolStripButton_Font.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Font.Image")));
            this.toolStripButton_Font.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Font.Name = "toolStripButton_Font";
            this.toolStripButton_Font.Size = new System.Drawing.Size(45, 45);
            this.toolStripButton_Font.Text = "字体";
            this.toolStripButton_Font.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Font.Click += new System.EventHandler(this.toolStripButton_Font_Click);
            // 
            // toolStripButton_Left
            // 
            this.toolStripButton_Left.AutoSize = false;
            this.toolStripButton_Left.Enabled = false;
            this.toolStripButton_Left.Image = global::DH_LED_Player.Properties.Resources._14_10_;
            this.toolStripButton_Left.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Left.Name = "toolStripButton_Left";
            this.toolStripButton_Left.Size = new System.Drawing.Size(45, 45);
            this.toolStripButton_Left.Text = "左对齐";
            this.toolStripButton_Left.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Left.ToolTipText = "内容左对齐";
            this.toolStripButton_Left.Click += new System.EventHandler(this.toolStripButton_Left_Click);
            // 
            // toolStripButton_Middle
            // 
            this.toolStripButton_Middle.AutoSize = false;
            this.toolStripButton_Middle.Enabled = false;
            this.toolStripButton_Middle.Image = global::DH_LED_Player.Properties.Resources._00_01_;
            this.toolStripButton_Middle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Middle.Name = "toolStripButton_Middle";
            this.toolStripButton_Middle.Size = new System.Drawing.Size(45, 45);
            this.toolStripButton_Middle.Text = "中对齐";
            this.toolStripButton_Middle.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Middle.ToolTipText = "内容中对齐";
            this.toolStripButton_Middle.Click += new System.EventHandler(this.toolStripButton_Middle_Click);
            // 
            // toolStripButton_Right
            // 
            this.toolStripButton_Right.AutoSize = false;
            this.toolStripButton_Right.Enabled = false;
            this.toolStripButton_Right.Image = global::DH_LED_Player.Properties.Resources._22_10_;
            this.toolStripButton_Right.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Right.Name = "toolStripButton_Right";
            this.toolStripButton_Right.Size = new System.Drawing.Size(45, 45);
            this.toolStripButton_Right.Text = "右对齐";
            this.toolStripButton_Right.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Right.ToolTipText = "内容右对齐";
            this.toolStripButton_Right.Click += new System.EventHandler(this.toolStripButton_Right_Click);
            // 
            // toolStripButton_Send
            // 
            this.toolStripButton_Send.AutoSize = false;
            this.toolStripButton_Send.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Send.Image")));
            this.toolStripButton_Send.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Send.Name = "toolStripButton_Send";
            this.toolStripButton_Send.Size = new System.Drawing.Size(50, 45);
            this.toolStripButton_Send.Text = "发送";
            this.toolStripButton_Send.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Send.ToolTipText = "发送节目";
            this.toolStripButton_Send.Click += new System.EventHandler(this.toolStripButton_Send_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.toolStrip1.BackgroundImage = global::DH_LED_Player.Properties.Resources.bj1;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_New,
            this.toolStripButton_Open,
            this.toolStripButton_Save,
            this.toolStripButton_Delete,
            this.toolStripSeparator7,
            this.toolStripButton_Font,
            this.toolStripButton_Left,
            this.toolStripButton_Middle,
            this.toolStripButton_Right,
            this.toolStripButton_Vertical,
            this.toolStripSeparator16,
            this.toolStripButton_Submit,
            this.toolStripButton_Send,
            this.toolStripSeparator4,
            this.toolStripButton_AdjustTime,
            this.toolStripButton_OpenScreen,
            this.toolStripButton_CloseScreen,
            this.toolStripSeparator18,
            this.toolStripButton_Exit,
            this.toolStripSeparator5});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1002, 45);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 45);
            // 
            // toolStripButton_Vertical
            // 
            this.toolStripButton_Vertical.AutoSize = false;
            this.toolStripButton_Vertical.Enabled = false;
            this.toolStripButton_Vertical.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Vertical.Image")));
            this.toolStripButton_Vertical.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Vertical.Name = "toolStripButton_Vertical";
            this.toolStripButton_Vertical.Size = new System.Drawing.Size(45, 45);
            this.toolStripButton_Vertical.Text = "垂居中";
            this.toolStripButton_Vertical.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Vertical.ToolTipText = "内容垂直居中";
            this.toolStripButton_Vertical.Click += new System.EventHandler(this.toolStripButton_Vertical_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 45);
            // 
            // toolStripButton_Submit
            // 
            this.toolStripButton_Submit.AutoSize = false;
            this.toolStripButton_Submit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Submit.Image")));
            this.toolStripButton_Submit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Submit.Name = "toolStripButton_Submit";
            this.toolStripButton_Submit.Size = new System.Drawing.Size(50, 45);
            this.toolStripButton_Submit.Text = "提交";
            this.toolStripButton_Submit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Submit.ToolTipText = "提交编辑的节目";
            this.toolStripButton_Submit.Click += new System.EventHandler(this.toolStripButton_Submit_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 45);
            // 
            // toolStripButton_AdjustTime
            // 
            this.toolStripButton_AdjustTime.AutoSize = false;
            this.toolStripButton_AdjustTime.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_AdjustTime.Image")));
            this.toolStripButton_AdjustTime.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_AdjustTime.Name = "toolStripButton_AdjustTime";
            this.toolStripButton_AdjustTime.Size = new System.Drawing.Size(45, 45);
            this.toolStripButton_AdjustTime.Text = "校时";
            this.toolStripButton_AdjustTime.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_AdjustTime.ToolTipText = "校准时钟";
            this.toolStripButton_AdjustTime.Click += new System.EventHandler(this.toolStripButton_AdjustTime_Click);
            // 
            // toolStripButton_OpenScreen
            // 
            this.toolStripButton_OpenScreen.AutoSize = false;
            this.toolStripButton_OpenScreen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_OpenScreen.Image")));
            this.toolStripButton_OpenScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_OpenScreen.Name = "toolStripButton_OpenScreen";
            this.toolStripButton_OpenScreen.Size = new System.Drawing.Size(45, 45);
            this.toolStripButton_OpenScreen.Text = "开机";
            this.toolStripButton_OpenScreen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_OpenScreen.ToolTipText = "强制开机";
            this.toolStripButton_OpenScreen.Click += new System.EventHandler(this.toolStripButton_OpenScreen_Click);
            // 
            // toolStripButton_CloseScreen
            // 
            this.toolStripButton_CloseScreen.AutoSize = false;
            this.toolStripButton_CloseScreen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_CloseScreen.Image")));
            this.toolStripButton_CloseScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_CloseScreen.Name = "toolStripButton_CloseScreen";
            this.toolStripButton_CloseScreen.Size = new System.Drawing.Size(45, 45);
            this.toolStripButton_CloseScreen.Text = "关机";
            this.toolStripButton_CloseScreen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_CloseScreen.ToolTipText = "强制关机";
            this.toolStripButton_CloseScreen.Click += new System.EventHandler(this.toolStripButton_CloseScreen_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(6, 45);
            // 
            // SerialPort
            // 
            this.SerialPort.BaudRate = 38400;
            this.SerialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.SerialPort_DataReceived);
            // 
            // SystemTimer
            // 
            this.SystemTimer.Enabled = true;
            this.SystemTimer.Tick += new System.EventHandler(this.SystemTimer_Tick);
            // 
            // toolStripButton_Exit
            // 
            this.toolStripButton_Exit.AutoSize = false;
            this.toolStripButton_Exit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Exit.Image")));
            this.toolStripButton_Exit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Exit.Name = "toolStripButton_Exit";
            this.toolStripButton_Exit.Size = new System.Drawing.Size(45, 45);
            this.toolStripButton_Exit.Text = "退出";
            this.toolStripButton_Exit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Exit.ToolTipText = "退出";
            this.toolStripButton_Exit.Click += new System.EventHandler(this.toolStripButton_Exit_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 45);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(152)))), ((int)(((byte)(227)))));
            this.ClientSize = new System.Drawing.Size(1002, 656);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel_Main);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("宋体", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LedPlayerDH编辑系统";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.groupBox_Caption.ResumeLayout(false);
            this.groupBox_Caption.PerformLayout();
            this.groupBox_TimeSet.ResumeLayout(false);
            this.groupBox_TimeSet.PerformLayout();
            this.groupBox_StuntProperty.ResumeLayout(false);
            this.groupBox_StuntProperty.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel_Main.ResumeLayout(false);
            this.panel_Screen.ResumeLayout(false);
            this.panel_Screen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Time)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
