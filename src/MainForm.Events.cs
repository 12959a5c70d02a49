/*
 * Holds the main form's data records and the handlers that keep its controls in step with them.
 * The time-region check boxes, the caption box and the screen box write the user's choices into
 * shared records such as TimeRegion, CaptionRegion and PublicParam. Guard flags in EventControl
 * stop a handler from reacting to changes it makes itself. DispDateTime builds the clock text in a
 * layout chosen by screen height. SystemTimer_Tick runs the serial exchange: it shows the status
 * for the pending command code and waits for a matching reply code, then on reply or timeout
 * closes the port, retries program sends and resets the progress bar.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.Timers;
using System.Resources;


namespace   DH_LED_Player
{
    public partial class MainForm : Form
    {
        //自定义结构体

        public struct ScreenParamStruct                     //屏体参数
        {
            /// <summary>
            /// In the shown code, Width and Height decide which time display modes are offered, and
            /// a Height above 32 makes DispDateTime add a weekday line.
            /// </summary>
            public  int    Width;                           //屏幕宽度
            public  int    Height;                          //屏幕高度
            public  int    RegionWidth;                     //固定区宽度
            public  int    RegionHeight;                    //固定区高度
            /// <summary>
            /// CurScrNo indexes ProgramList when the screen box gains focus; a TotalScrNum of zero
            /// is treated as having no programs, which keeps the font and alignment buttons
            /// disabled.
            /// </summary>
            public  int    CurScrNo;                        //当前画面编号
            public  int    TotalScrNum;                     //总画面数
            public  byte   DeviceType;                      //设备种类
            public  byte   DeviceCode;                      //设备编号
            public  byte   ScrType;                         //屏体类型     
            public  byte   BrightVal;                       //屏体亮度调节     
            public  byte   DataMode;                        //数据采样方式
            public  byte   OEnableMode;                     //OE极性
            public  byte   ScanMode;                        //扫描方式         
            public  byte   ScanDirt;                        //行选通时序       
            public  byte   StartRowNum;                     //起始行偏移
            public  byte   CommType;                        //通讯方式
            public  byte   CommNum;                         //通讯号码
            public  byte   BaudRate;                        //通讯波特率
            public  byte   MarqueeSpeed;                    //霓虹灯－扫描速度
            public  byte   MarqueeSegmentLength;            //霓虹灯－段长度
        }

        /// <summary>
        /// Shared between the serial code and SystemTimer_Tick, which reads SendInfoCode and
        /// RespInfoCode on every tick; a SendInfoCode of 0 means no command is pending.
        /// </summary>
        private struct SerialParamStruct                    //串口通讯参数
        {
            public byte[]  ReciBuff;                        //接收缓存区
            public uint    UartRxLen;                       //接收数据长度
            public uint    UartRxCnt;                       //接收数据长度计数
            public byte    SendInfoCode;                    //发送数据标识码
            public byte    RespInfoCode;                    //应答数据标识码
            /// <summary>
            /// Advanced once per timer tick modulo 100, and cleared when a status is shown or when
            /// a reply or timeout is handled; a value of 50 or more counts as a timeout.
            /// </summary>
            public uint    RespWaitCnt;                     //应答等待计数器
            public int     TotalFrameNum;                   //发送数据总帧数
            public int     SendFrameNo;                     //当前发送帧号
            /// <summary>
            /// Counts timeouts of the 0x3E program send; it is cleared on a matching reply, and a
            /// second timeout gives up.
            /// </summary>
            public byte    ReSendCnt;                       //重发次数计数
            /// <summary>
            /// While set, a timed-out 0x3E send is not retried; the timer clears it when it gives
            /// up.
            /// </summary>
            public bool    ErrorFlag;                       //数据传送失败
        }

        private struct ProgramListStruct                    //节目配置表
        {
            public int    ScreenNum;                        //屏幕编号
            public byte   StuntMode;                        //动态显示方式
            public byte   RunSpeed;                         //动态播放速度
            public byte   StayTime;                         //静态停留时间
            public byte   TextColor;                        //字幕颜色
            public byte   MarqueeEnable;                    //霓虹灯使能
            public Font   TextFont;                         //字体
            public byte   HorizontalMode;                   //水平对称方式
            public byte   VerticalMode;                     //垂直对称方式
            /// <summary>
            /// Used as a character index into textBox_Screen: the caret is placed one past it when
            /// the screen box is entered.
            /// </summary>
            public int    StartPosition;                    //起始位置
            public int    LastPositY;                       //垂直坐标
            public string StrData;                          //字符串内容
            public byte[] PixelData;                        //点阵数据
        }

        private struct CaptionRegionStruct                  //固定区参数
        {
            public bool   Enable;                           //启用标志
            public byte   DispMode;                         //显示模式
            public byte   Color;                            //字幕颜色
            public Font   Font;                             //字体
            /// <summary>
            /// 0 is left, 1 is centre and 2 is right, as mapped to the caption box alignment on a
            /// left click; a VerticalMode of 1 checks the vertical button.
            /// </summary>
            public byte   HorizontalMode;                   //水平对称方式
            public byte   VerticalMode;                     //垂直对称方式
            public int    LastPositY;                       //垂直坐标
            public string StrData;                          //字符串内容
            public byte[] PixelData;                        //点阵数据
        }
        
        private struct TimeRegionStruct                     //时间区参数
        {
            public bool   Enable;                           //启用标志
            /// <summary>
            /// 0 when the time region shows nothing, otherwise 1 to 4, matching the checked time
            /// mode box.
            /// </summary>
            public byte   DispMode;                         //显示模式
        }

        /// <summary>
        /// While a flag is false, the matching handler ignores its events; handlers clear the flag
        /// around their own changes to controls so those changes are not handled a second time.
        /// </summary>
        private struct EventControlStruct                   //事件控制变量
        {
            public bool   SetTimeEnable;                    //显示时间模式复合框允许
            public bool   SetCaptionEnable;                 //固定区字幕复合框允许
            public bool   SetStuntModeEnable;               //动态显示方式复合框允许
            public bool   SelectNodesEnable;                //字体和颜色选择允许
        }

        private struct PublicParamStruct                    //公共参数
        {
            public bool   UnityModeFlag;                    //统一时钟方式
            public bool   PassWordFlag;                     //密码允许标志
            /// <summary>
            /// Set true on entering the screen box and false on leaving it.
            /// </summary>
            public bool   ScreenFocusFlag;                  //屏幕窗口焦点标志
            public byte   OnTimeEnable;                     //自动开关机使能标志
            public byte   OnTimeHour;                       //自动开机时间小时
            public byte   OnTimeMin;                        //自动开机时间分钟
            public byte   OffTimeHour;                      //自动关机时间小时
            public byte   OffTimeMin;                       //自动关机时间分钟
        }
        
        /// <summary>
        /// Builds the current date and time text with two-digit fields and line breaks; format
        /// false gives dashes and colons, true gives Chinese unit characters, and screens taller
        /// than 32 get an extra weekday line between the date and the time.
        /// </summary>
        private string DispDateTime(bool format)            //公共函数－显示日期时间
        {
            string ss, Year, Month, Day, Week, Hour, Min, Sec;
            //从系统中获得日期与时间
            DateTime CurDateTime = DateTime.Now;
            // Drops the first two digits of the four-digit year, so 2010 becomes "10".
            Year  = CurDateTime.Year.ToString().Remove(0,2);
            Month = CurDateTime.Month.ToString();
            // Each single-digit field gets a leading zero, so month 7 becomes "07".
            if (Month.Length == 1)  Month = '0' + Month;
            Day   = CurDateTime.Day.ToString();
            if (Day.Length == 1)    Day = '0' + Day;
            Week  = CurDateTime.DayOfWeek.ToString();
            // The English DayOfWeek name, such as "Thursday", is passed through
            // WeekFormatConversion before it is used.
            Week  = WeekFormatConversion(Week);
            Hour  = CurDateTime.Hour.ToString();
            if (Hour.Length == 1)   Hour = '0' + Hour;
            Min   = CurDateTime.Minute.ToString();
            if (Min.Length == 1)    Min  = '0' + Min;
            Sec   = CurDateTime.Second.ToString();
            if (Sec.Length == 1)    Sec  = '0' + Sec;
            if (!format)        //字符串格式：10-01-07 12:31:07
            {
                // Example with format false on a 48-high screen: "10-01-07", then a line with a
                // space and the weekday, then "12:31:07"; at a height of 32 or less the weekday
                // line is left out.
                if (ScreenParam.Height > 32)
                    ss = Year + "-" + Month + "-" + Day + "\r\n " + Week + "\r\n" + Hour + ":" + Min + ":" + Sec;
                else
                    ss = Year + "-" + Month + "-" + Day + "\r\n" + Hour + ":" + Min + ":" + Sec;
            }
            else            //字符串格式：10年01月07日 14时02分55秒
            {
                if (ScreenParam.Height > 32)   
                    ss = Year + "年" + Month + "月" + Day + "日\r\n   " + Week + "   \r\n" + Hour + "时" + Min + "分" + Sec + "秒";
                else          //字符串格式：10年03月05日 14时02分55秒
                    ss = Year + "年" + Month + "月" + Day + "日\r\n" + Hour + "时" + Min + "分" + Sec + "秒";
            }
            return ss;
        }

        //事件函数区
        private void AddTimeSetEvent()                      //为显示时间单选框增加对应的事件函数
        {
            // All five boxes share one handler, which tells them apart by control name.
            checkBox_TimeEnable.CheckedChanged += new System.EventHandler(this.TimeSetEvent_CheckedChanged);
            checkBox_TimeMode1.CheckedChanged  += new System.EventHandler(this.TimeSetEvent_CheckedChanged);
            checkBox_TimeMode2.CheckedChanged  += new System.EventHandler(this.TimeSetEvent_CheckedChanged);
            checkBox_TimeMode3.CheckedChanged  += new System.EventHandler(this.TimeSetEvent_CheckedChanged);
            checkBox_TimeMode4.CheckedChanged  += new System.EventHandler(this.TimeSetEvent_CheckedChanged);
        }

        /// <summary>
        /// Makes the enable box and the four mode boxes act as one switch plus a radio group,
        /// copies the choice into TimeRegion, then redraws the screen regions.
        /// </summary>
        private void TimeSetEvent_CheckedChanged(object sender, System.EventArgs e)
        {
            // The programmatic Checked changes below raise this same handler synchronously;
            // clearing SetTimeEnable around them makes those nested calls return at once, so only
            // the user's click is acted on.
            if (EventControl.SetTimeEnable == true)         //软件中自动设置标志
            {
                CheckBox checkbox = (CheckBox)sender;
                switch (checkbox.Name)
                {
                    case "checkBox_TimeEnable":             //显示时间使能标志
                        if (checkbox.Checked == true)       
                        {
                            checkBox_TimeMode1.Enabled = true;
                            // Mode 2 is enabled only for a width of 112 or more, mode 3 only for a
                            // height of 32 or more and mode 4 only for a height of 80 or more; for
                            // example, a 96×64 screen gets modes 1 and 3.
                            if (ScreenParam.Width >= 112)  checkBox_TimeMode2.Enabled = true;       //使能模式2
                            else                           checkBox_TimeMode2.Enabled = false;      //不使能模式2
                            if (ScreenParam.Height >= 32)  checkBox_TimeMode3.Enabled = true;       //使能模式3
                            if (ScreenParam.Height >= 80)  checkBox_TimeMode4.Enabled = true;       //使能模式4
                            EventControl.SetTimeEnable = false; 
                            // Turning time on selects mode 1 by default; DispMode is set to 1
                            // directly below because the guarded change does not run the mode 1
                            // case.
                            if (!checkBox_TimeMode1.Checked)  checkBox_TimeMode1.Checked = true;    //显示模式1
                            EventControl.SetTimeEnable = true; 
                            TimeRegion.Enable   = true;
                            TimeRegion.DispMode = 1; 
                        }
                        else
                        {
                            checkBox_TimeMode1.Enabled = false;                 //不使能模式1
                            checkBox_TimeMode2.Enabled = false;                 //不使能模式2
                            checkBox_TimeMode3.Enabled = false;                 //不使能模式3
                            checkBox_TimeMode4.Enabled = false;                 //不使能模式4
                            EventControl.SetTimeEnable = false; 
                            // Turning time off clears every mode box and sets DispMode to 0, again
                            // with the guard off so the mode cases do not run.
                            if (checkBox_TimeMode1.Checked) checkBox_TimeMode1.Checked = false; 
                            if (checkBox_TimeMode2.Checked) checkBox_TimeMode2.Checked = false; 
                            if (checkBox_TimeMode3.Checked) checkBox_TimeMode3.Checked = false; 
                            if (checkBox_TimeMode4.Checked) checkBox_TimeMode4.Checked = false; 
                            EventControl.SetTimeEnable = true; 
                            TimeRegion.Enable   = false;
                            TimeRegion.DispMode = 0; 
                        }
                        break;
                    case "checkBox_TimeMode1":              //模式1
                        // Checking a mode unchecks the other three so that at most one is checked;
                        // unchecking the current mode by hand leaves none checked and DispMode at
                        // 0.
                        if (checkBox_TimeMode1.Checked == true)    
                        {
                            TimeRegion.DispMode = 1;
                            EventControl.SetTimeEnable = false; 
                            if (checkBox_TimeMode2.Checked) checkBox_TimeMode2.Checked = false;         
                            if (checkBox_TimeMode3.Checked) checkBox_TimeMode3.Checked = false;         
                            if (checkBox_TimeMode4.Checked) checkBox_TimeMode4.Checked = false;    
                            EventControl.SetTimeEnable = true;
                        } 
                        else                               TimeRegion.DispMode = 0;    
                        break;
                    case "checkBox_TimeMode2":              //模式2
                        if (checkBox_TimeMode2.Checked == true)     
                        {
                            TimeRegion.DispMode = 2;
                            EventControl.SetTimeEnable = false; 
                            if (checkBox_TimeMode1.Checked) checkBox_TimeMode1.Checked = false;         
                            if (checkBox_TimeMode3.Checked) checkBox_TimeMode3.Checked = false;              
                            if (checkBox_TimeMode4.Checked) checkBox_TimeMode4.Checked = false;    
                            EventControl.SetTimeEnable = true; 
                        } 
                        else                               TimeRegion.DispMode = 0;  
                        break;
                    case "checkBox_TimeMode3":              //模式3
                        if (checkBox_TimeMode3.Checked == true)     
                        {
                            TimeRegion.DispMode = 3;
                            EventControl.SetTimeEnable = false; 
                            if (checkBox_TimeMode1.Checked) checkBox_TimeMode1.Checked = false;         
                            if (checkBox_TimeMode2.Checked) checkBox_TimeMode2.Checked = false;         
                            if (checkBox_TimeMode4.Checked) checkBox_TimeMode4.Checked = false;
                            EventControl.SetTimeEnable = true; 
                        } 
                        else                               TimeRegion.DispMode = 0;  
                        break;
                    case "checkBox_TimeMode4":              //模式4
                        if (checkBox_TimeMode4.Checked == true)     
                        {
                            TimeRegion.DispMode = 4;
                            EventControl.SetTimeEnable = false; 
                            if (checkBox_TimeMode1.Checked) checkBox_TimeMode1.Checked = false;         
                            if (checkBox_TimeMode2.Checked) checkBox_TimeMode2.Checked = false;         
                            if (checkBox_TimeMode3.Checked) checkBox_TimeMode3.Checked = false;    
                            EventControl.SetTimeEnable = true; 
                        } 
                        else                               TimeRegion.DispMode = 0;
                        break;
                    default: break;
                }
                // Runs only for user-driven changes, after TimeRegion has been updated.
                UpdateScreenRegionDisplay();                //根据新的状态，重新更新屏体显示
            }
        }

        /// <summary>
        /// A left click on the caption box switches editing to the fixed region: the program list
        /// and stunt settings are disabled, the font and alignment buttons are enabled, and their
        /// checked state and the box alignment are loaded from CaptionRegion.
        /// </summary>
        private void textBox_Caption_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)      //当在固定区文本框中使用鼠标左键单击时
            {
                if (treeView_ProgramList.Enabled == true)  treeView_ProgramList.Enabled = false;        //禁用节目列表         
                if (groupBox_StuntProperty.Enabled == true) groupBox_StuntProperty.Enabled = false;     //禁用动态显示方式
                // Only the font button is tested; the five buttons are switched together here and
                // in textBox_Screen_Enter.
                if (toolStripButton_Font.Enabled == false)
                {
                    toolStripButton_Font.Enabled   = true;              //使能字体按钮
                    toolStripButton_Left.Enabled   = true;              //使能左齐按钮
                    toolStripButton_Middle.Enabled = true;              //使能居中按钮
                    toolStripButton_Right.Enabled  = true;              //使能右齐按钮
                    toolStripButton_Vertical.Enabled  = true;           //使能垂直方向对称按钮
                }
                // A HorizontalMode outside 0 to 2 leaves the alignment and the buttons as they
                // were.
                if (CaptionRegion.HorizontalMode == 2)                  //右齐
                {
                    textBox_Caption.TextAlign = HorizontalAlignment.Right;
                    toolStripButton_Left.Checked   = false;
                    toolStripButton_Middle.Checked = false;
                    toolStripButton_Right.Checked  = true;
                }
                else if (CaptionRegion.HorizontalMode == 1)            //居中
                {
                    textBox_Caption.TextAlign = HorizontalAlignment.Center;
                    toolStripButton_Left.Checked   = false;
                    toolStripButton_Middle.Checked = true;
                    toolStripButton_Right.Checked  = false;
                }
                else if (CaptionRegion.HorizontalMode == 0)            //左齐
                {
                    textBox_Caption.TextAlign = HorizontalAlignment.Left;
                    toolStripButton_Left.Checked   = true;
                    toolStripButton_Middle.Checked = false;
                    toolStripButton_Right.Checked  = false;
                }
                if (CaptionRegion.VerticalMode == 1)   toolStripButton_Vertical.Checked = true;
                else                                   toolStripButton_Vertical.Checked = false;
            }
        }

        /// <summary>
        /// Entering the screen box undoes the caption click: with at least one program, the list
        /// and stunt settings come back; with none, the font and alignment buttons are disabled.
        /// </summary>
        private void textBox_Screen_Enter(object sender, System.EventArgs e)
        {
            if (ScreenParam.TotalScrNum > 0)
            {
                if (treeView_ProgramList.Enabled == false)  treeView_ProgramList.Enabled = true;        //节目列表可用 
                if (groupBox_StuntProperty.Enabled == false) groupBox_StuntProperty.Enabled = true;     //动态播放指示等可用
            }
            else if (toolStripButton_Font.Enabled == true)
            {
                toolStripButton_Font.Enabled   = false;         //字体按钮不可用
                toolStripButton_Left.Enabled   = false;         //左齐按钮不可用
                toolStripButton_Middle.Enabled = false;         //居中按钮不可用
                toolStripButton_Right.Enabled  = false;         //右齐按钮不可用
                toolStripButton_Vertical.Enabled  = false;      //垂直方向对称按钮不可用
            }
            textBox_Screen.BackColor = Color.Black;
            // richTextBox_Screen holds the screen text while this box is not focused; the text is
            // copied in here and copied back on leave.
            textBox_Screen.Lines = richTextBox_Screen.Lines;        //复制对应背景显示信息  
            // Scrolling to the end first means the second ScrollToCaret scrolls up to the current
            // program's start, one character past StartPosition.
            textBox_Screen.SelectionStart = textBox_Screen.Text.Length;
            textBox_Screen.ScrollToCaret();
            textBox_Screen.SelectionStart = ProgramList[ScreenParam.CurScrNo].StartPosition + 1;
            textBox_Screen.ScrollToCaret();
            PublicParam.ScreenFocusFlag = true;                 //屏幕窗口获取焦点
        }

        private void textBox_Screen_Leave(object sender, System.EventArgs e)
        {
            // Saves the edits back before the box is greyed, so the next enter restores them.
            richTextBox_Screen.Lines = textBox_Screen.Lines;        //同步背景丰富文本与前文字文本框
            textBox_Screen.BackColor = Color.FromArgb(64,64,64);
            PublicParam.ScreenFocusFlag = false;                    //屏幕窗口失去焦点
        }

        /// <summary>
        /// Rejects typing that would make the caption taller than its box by removing the last
        /// character.
        /// </summary>
        private void textBox_Caption_TextChanged(object sender, System.EventArgs e)
        {
            if (EventControl.SetCaptionEnable  == true)             //固定区字幕复合框使能标志判定
            {
                // The line count is the difference between the line numbers of the last and first
                // characters, plus one, so it does not depend on whether numbering starts at 0 or
                // 1.
                int  Line   = textBox_Caption.GetLineFromCharIndex(textBox_Caption.Text.Length) - textBox_Caption.GetLineFromCharIndex(0) + 1;    //行数(Mono的行号从1起)
                float Ratio;
                // Converts the font size from points to pixels: 12 pt at 96 DPI gives 12/72*96 =
                // 16.
                using (Graphics g = textBox_Caption.CreateGraphics()) Ratio = textBox_Caption.Font.Size /72 * g.DpiY;    //换算比例
                // The first line takes the converted size and each further line takes Font.Height,
                // with 6 pixels of slack. For example, with Font.Height 16, Ratio 16 and a box
                // height of 40, three lines need 48, which is over 46, and are trimmed; two lines
                // need 32 and stay. A single line is never trimmed.
                if(Line >1 && (Line-1)*textBox_Caption.Font.Height + (int)Ratio > textBox_Caption.Height +6)      //行数受限于固定区需要高度
                {
                    // Setting Text raises this handler again, so trimming repeats one character at
                    // a time until the text fits.
                    textBox_Caption.Text = textBox_Caption.Text.Remove(textBox_Caption.Text.Length - 1);    //减去最后一个字符
                    textBox_Caption.SelectionStart = textBox_Caption.Text.Length;
                    textBox_Caption.ScrollToCaret();
                }
            }
        }

        /// <summary>
        /// Runs the serial command state machine on every tick. It shows the status once per
        /// command, then either handles a reply whose code matches SendInfoCode or, after 50 ticks
        /// without one, treats the command as timed out.
        /// </summary>
        private void SystemTimer_Tick(object sender, EventArgs e)
        {
            SerialParam.RespWaitCnt = (SerialParam.RespWaitCnt + 1) % 100;      //应答等待
            // DispCurStateFlag makes the status text be written once per command; it is set back
            // to true after a reply or a timeout.
            if (SerialParam.SendInfoCode != 0 && DispCurStateFlag == true)      //发送数据标识码当为非0时，则显示信息
            {                
                if      (SerialParam.SendInfoCode == 0x31) StateSystemInfo.Text = "复位控制器...";
                else if (SerialParam.SendInfoCode == 0x32) StateSystemInfo.Text = "设置设备编号...";
                else if (SerialParam.SendInfoCode == 0x33) StateSystemInfo.Text = "加载屏参...";
                else if (SerialParam.SendInfoCode == 0x34) StateSystemInfo.Text = "读取屏参...";
                else if (SerialParam.SendInfoCode == 0x37) StateSystemInfo.Text = "校准时间...";
                else if (SerialParam.SendInfoCode == 0x3A) StateSystemInfo.Text = "调整亮度...";
                else if (SerialParam.SendInfoCode == 0x3C) StateSystemInfo.Text = "设置播放天数...";
                else if (SerialParam.SendInfoCode == 0x3D) StateSystemInfo.Text = "读取控制器状态...";
                else if (SerialParam.SendInfoCode == 0x3E) StateSystemInfo.Text = "发送节目...";
                else if (SerialParam.SendInfoCode == 0x39) StateSystemInfo.Text = "定时开关...";
                else if (SerialParam.SendInfoCode == 0x38)
                {
                    if (OpenScreenFlag == true)            StateSystemInfo.Text = "开机...";
                    else                                   StateSystemInfo.Text = "关机...";
                }
                else if (SerialParam.SendInfoCode == 0x3F)  StateSystemInfo.Text = "所有节目发送...";
                else if (SerialParam.SendInfoCode == 0x50)
                {
                    // Code 0x50 reports frame progress: the frame number is shown and also used
                    // directly as the progress bar value.
                    StateSystemInfo.Text = "发送第" + SerialParam.SendFrameNo.ToString() + "幕数据...";
                    ProgressBar.Value = SerialParam.SendFrameNo;
                }
                else if (SerialParam.SendInfoCode == 0x51)  StateSystemInfo.Text = "发送分区字幕...";
                else if (SerialParam.SendInfoCode == 0x52)  StateSystemInfo.Text = "发送分区时钟...";
                // The wait count restarts at zero once the status is shown, so the timeout is
                // measured from this point.
                SerialParam.RespWaitCnt = 0;
                DispCurStateFlag = false;
            }
            if (SerialParam.SendInfoCode != 0 && SerialParam.SendInfoCode == SerialParam.RespInfoCode)  //等待确定的应答
            {
                // The parameter and state dialogs are refreshed only after their read commands are
                // acknowledged.
                if (SerialParam.SendInfoCode == 0x34)  ParamSetForm.ParamControlIntialize();            //屏参参数获得
                if (SerialParam.SendInfoCode == 0x3D)  AdvanForm.DispRunState();                        //读取控制器状态 
                // Codes 0x30 to 0x3D end with their reply: the port is closed and SendInfoCode is
                // cleared. Other codes, such as 0x3E, 0x50, 0x51 and 0x52, keep SendInfoCode set
                // after the reply.
                if (SerialParam.SendInfoCode >= 0x30 && SerialParam.SendInfoCode <= 0x3D)               //分散的应答数据
                {
                    if (SerialPort.IsOpen) SerialPort.Close();
                    SerialParam.SendInfoCode = 0;                
                }
                if (SerialParam.SendInfoCode == 0x3F)                                                    //所有节目发送应答
                {
                    ProgressBar.Value = ProgressBar.Maximum;
                    SerialParam.SendInfoCode = 0;
                }
                // Replaces the "..." in the status with the completion text, except for 0x50 frame
                // replies, whose text is rewritten for each frame.
                if (SerialParam.SendInfoCode != 0x50) StateSystemInfo.Text = StateSystemInfo.Text.Replace("...", "完成!");
                SerialParam.RespInfoCode = 0;
                SerialParam.RespWaitCnt  = 0;
                SerialParam.ReSendCnt    = 0;
                DispCurStateFlag         = true;
             }
             else if (SerialParam.SendInfoCode != 0 && SerialParam.RespWaitCnt >= 50)       //超时无应答
             {
                if (SerialPort.IsOpen) SerialPort.Close();
                // A program send is retried from its first frame once: the first timeout raises
                // ReSendCnt to 1 and resends, and the second raises it to 2 and fails. Any timeout
                // while ErrorFlag is set also fails.
                if (SerialParam.SendInfoCode == 0x3E)                 //发送节目,重发两次
                {
                    SerialParam.ReSendCnt++;
                    if (SerialParam.ReSendCnt < 2 && SerialParam.ErrorFlag ==false)  SendDataStartFrame();//开始发送第1帧，第一帧需要包含相关信息
                    else
                    {
                        StateSystemInfo.Text  = StateSystemInfo.Text.Replace("...", "失败!");
                        ProgressBar.Value = ProgressBar.Minimum;
                        SerialParam.ErrorFlag = false;                        //清除传送错误标识
                        SerialParam.SendInfoCode = 0;
                    }
                }
                else
                {
                    StateSystemInfo.Text = StateSystemInfo.Text.Replace("...", "失败!");
                    ProgressBar.Value = ProgressBar.Minimum;
                    SerialParam.SendInfoCode = 0;
                }
                SerialParam.RespInfoCode = 0;
                SerialParam.RespWaitCnt  = 0;
                DispCurStateFlag         = true;
             }
             //进度条持续50秒后，系统自动复位
             if (ProgressBar.Value == ProgressBar.Maximum) SystemTimeCnt++;
             else SystemTimeCnt = 0;
             if (SystemTimeCnt >= 50) ProgressBar.Value = ProgressBar.Minimum;
        }  
    } 
}
