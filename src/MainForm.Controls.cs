/*
 * Declares, as fields of the partial MainForm class, the main window's menu items, toolbar
 * buttons, input controls, status-bar parts, serial port, timer and the helper windows, so every
 * part of the class reaches them by name. It also fixes the upper bound on screen regions as a
 * constant. The Dispose override releases the components container before handing cleanup to the
 * base Form.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;		//加入对托管代码的互操作性调用
using System.IO;							//加入打开文件功能
using System.Diagnostics;					//加入获得执行进程功能
using System.Threading;						//加入多线程功能
using Microsoft.Win32;

namespace DH_LED_Player
{
	/// <summary>
	/// 程序主窗口类
	/// </summary>
	public partial class MainForm : Form
	{
		#region 常数变量
		/// <summary>
		/// 最大区域个数
		/// </summary>
		public const int MaxScreenNum = 200;
		#endregion

		#region 菜单项ToolStripMenuItem变量
		/// <summary>
		/// The menu items come in two groups with near-identical captions, such as 文件 and 文件F, 发送S
		/// and 发送T, or 集群发送M and 集群发送M…1, so check which exact field a handler or layout touches
		/// before renaming or removing one.
		/// </summary>
		private MenuStrip menuStrip1;
		private ToolStripMenuItem 文件ToolStripMenuItem;
		private ToolStripMenuItem 新建ToolStripMenuItem;
		private ToolStripMenuItem 打开ToolStripMenuItem;
		private ToolStripMenuItem 保存ToolStripMenuItem;
		private ToolStripMenuItem 另存为ToolStripMenuItem;
		private ToolStripMenuItem 退出ToolStripMenuItem;
		private ToolStripMenuItem 设置WToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem 设置屏参PToolStripMenuItem;
		private ToolStripMenuItem 重设屏参RToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem 校正时钟TToolStripMenuItem;
		private ToolStripMenuItem 系统ToolStripMenuItem;
		private ToolStripMenuItem 高级选项AToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem 开关PToolStripMenuItem;
		private ToolStripMenuItem 软件开机OToolStripMenuItem;
		private ToolStripMenuItem 强制关机CToolStripMenuItem;
		private ToolStripMenuItem 定时开关ToolStripMenuItem;
		private ToolStripMenuItem 发送SToolStripMenuItem;
		private ToolStripMenuItem 单机发送ToolStripMenuItem;
		private ToolStripMenuItem 集群发送MToolStripMenuItem;
		private ToolStripMenuItem 调试DToolStripMenuItem;
		private ToolStripMenuItem 帮助HToolStripMenuItem;
		private ToolStripMenuItem 帮助ToolStripMenuItem;
		private ToolStripMenuItem 关于ToolStripMenuItem;
		private ToolStripMenuItem 竖条左移ToolStripMenuItem;
		private ToolStripMenuItem 全亮ToolStripMenuItem;
		private ToolStripMenuItem 全屏黑ToolStripMenuItem;
		private ToolStripMenuItem 斜条左移ToolStripMenuItem;
		private ToolStripMenuItem 横条下移ToolStripMenuItem;
		private ToolStripMenuItem 退出测试ToolStripMenuItem;
		private ToolStripMenuItem 文件FToolStripMenuItem;
		private ToolStripMenuItem 新建NToolStripMenuItem;
		private ToolStripMenuItem 打开OToolStripMenuItem;
		private ToolStripMenuItem 保存SToolStripMenuItem;
		private ToolStripMenuItem 退出EToolStripMenuItem;
		private ToolStripMenuItem 设置SToolStripMenuItem;
		private ToolStripMenuItem 设置屏参ToolStripMenuItem;
		private ToolStripMenuItem 系统复位RToolStripMenuItem;
		private ToolStripMenuItem 高级ToolStripMenuItem;
		private ToolStripMenuItem 发送TToolStripMenuItem;
		private ToolStripMenuItem 单机发送SToolStripMenuItem;
		private ToolStripMenuItem 集群发送MToolStripMenuItem1;
		private ToolStripSeparator toolStripSeparator10;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripMenuItem 帮助HToolStripMenuItem1;
		private ToolStripMenuItem 帮助HToolStripMenuItem2;
		private ToolStripMenuItem 关于AToolStripMenuItem;
		private ToolStripMenuItem 校准时钟TtoolStripMenuItem;
		private ToolStripMenuItem 开关PToolStripMenuItem1;
		private ToolStripMenuItem 强制开机OToolStripMenuItem;
		private ToolStripMenuItem 强制关机QToolStripMenuItem;
		private ToolStripMenuItem 定时开关TToolStripMenuItem;
		private ToolStripMenuItem 调整亮度BtoolStripMenuItem;
		#endregion

		#region 界面控件变量
		/// <summary>
		/// Panel, Label and CheckBox are written with their full System.Windows.Forms names
		/// throughout this region, so the short names are never the ones meant here.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel3;
		private StatusStrip statusStrip1;
		/// <summary>
		/// The program list tree and the two screen text boxes (plain and rich) are separate
		/// controls; any change to one that should show in another has to be copied over by code.
		/// </summary>
		private TreeView treeView_ProgramList;
		private TextBox textBox_Screen;
		private ComboBox comboBox_StuntMode;
		private System.Windows.Forms.Label label4;
		private ComboBox comboBox_RunSpeed;
		private System.Windows.Forms.Label label7;
		private GroupBox groupBox_StuntProperty;
		private GroupBox groupBox_TimeSet;
		private ImageList imageList1;
		private System.Windows.Forms.Panel panel_Main;
		/// <summary>
		/// These check boxes for the time area are independent controls, so nothing here limits how
		/// many of them can be ticked at once.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBox_TimeMode3;
		private System.Windows.Forms.CheckBox checkBox_TimeMode2;
		private System.Windows.Forms.CheckBox checkBox_TimeMode1;
		private System.Windows.Forms.CheckBox checkBox_TimeEnable;
		private ToolStripButton toolStripButton_New;
		private ToolStripButton toolStripButton_Open;
		private ToolStripButton toolStripButton_Save;
		private ToolStripButton toolStripButton_Delete;
		private ToolStripButton toolStripButton_Font;
		private ToolStripButton toolStripButton_Left;
		private ToolStripButton toolStripButton_Middle;
		private ToolStripButton toolStripButton_Right;
		private ToolStripButton toolStripButton_Send;
		private ToolStrip toolStrip1;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripSeparator toolStripSeparator16;
		private ToolStripSeparator toolStripSeparator18;
		private System.Windows.Forms.Panel panel_Screen;
		private TextBox textBox_Time;
		private RichTextBox richTextBox_Screen;
		private ToolStripButton toolStripButton_Submit;
		private PictureBox pictureBox_Time;
		private FontDialog fontDialog_Screen;
		private GroupBox groupBox_Caption;
		/// <summary>
		/// The caption height options exist as separate check boxes for 16, 32, 48, 64 and 80 (the
		/// 80 one is declared further down), not as a single list control.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBox_Caption64Height;
		private System.Windows.Forms.CheckBox checkBox_Caption48Height;
		private System.Windows.Forms.CheckBox checkBox_Caption32Height;
		private System.Windows.Forms.CheckBox checkBox_Caption16Height;
		private TextBox textBox_Caption;
		private System.Windows.Forms.Label label8;
		private ComboBox comboBox_StayTime;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripButton toolStripButton_AdjustTime;
		private ToolStripButton toolStripButton_OpenScreen;
		private ToolStripButton toolStripButton_CloseScreen;
		private System.Windows.Forms.Label label3;
		private ComboBox comboBox_UnityMode;
		private System.Windows.Forms.Label label_RegionDate;
		private System.Windows.Forms.Label label_RegionWeek;
		private ToolStripStatusLabel toolStripStatusLabel1;
		private ToolStripStatusLabel StateScreenSizeInfo;
		private ToolStripStatusLabel toolStripStatusLabel2;
		/// <summary>
		/// The progress bar lives inside the status strip, so it is a ToolStripProgressBar and not
		/// a standalone ProgressBar control.
		/// </summary>
		private ToolStripProgressBar ProgressBar;
		private ToolStripStatusLabel toolStripStatusLabel4;
		/// <summary>
		/// There is a single SerialPort object for the whole form; writing to it while it is closed
		/// throws InvalidOperationException, so it must be opened before sending.
		/// </summary>
		private System.IO.Ports.SerialPort SerialPort;
		/// <summary>
		/// The timer is written out in full because System.Threading, imported above, also defines
		/// a Timer type. The Forms timer raises Tick on the UI thread, so its handler can touch
		/// controls without Invoke.
		/// </summary>
		private System.Windows.Forms.Timer SystemTimer;
		private ToolStripStatusLabel StateSystemInfo;
		private System.Windows.Forms.CheckBox checkBox_Caption80Height;
		private System.Windows.Forms.CheckBox checkBox_TimeMode4;
		private ToolStripButton toolStripButton_Vertical;
		private System.Windows.Forms.Label label5;
		private ComboBox comboBox_MarqueeEnable;
		private ToolStripButton toolStripButton_Exit;
		private ToolStripSeparator toolStripSeparator5;
		#endregion

		#region 其他对象变量
		/// <summary>
		/// 模拟时钟图片
		/// </summary>
		private System.Drawing.Bitmap SimClockImage;
		/// <summary>
		/// 注册表子键
		/// </summary>
		private Microsoft.Win32.RegistryKey RegSubKey;
		/// <summary>
		/// 屏参设置窗口实例		（这是手动定义的窗口）
		/// </summary>
		SetForm ParamSetForm;
		/// <summary>
		/// 高级选项窗口
		/// </summary>
		AdvanceForm AdvanForm;
		#endregion

		/// <summary>
		/// 资源释放
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Managed objects are released only when disposing is true, that is, on an explicit
			// Dispose call and not from the finalizer. The null check covers a form whose
			// components container was never created.
			if (disposing && (components != null))
			{
				// Disposing the container also disposes every component that was added to it, so
				// those need no separate cleanup.
				components.Dispose();
			}
			// This call runs whether or not the branch above was taken, so the base Form always
			// gets to free its window handle and child controls. Leaving it out would leak them.
			base.Dispose(disposing);
		}
	}
}
