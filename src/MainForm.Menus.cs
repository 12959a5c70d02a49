/*
 * Keeps the main form's screen settings in step with three sources: the serial link to the display
 * controller, the registry, and program files the user opens. Incoming serial bytes collect in
 * SerialParam.ReciBuff until a whole frame is present. Each frame's code byte either starts or
 * continues a transfer (time frame, caption frame, numbered program frames, then an end frame) or
 * stores settings the controller reports into ScreenParam or AdvanForm.RunState.
 * ReadRegScreenParam and WriteRegScreenParam load and save the same screen, region and text values
 * as strings, and ScreenParamLimit puts out-of-range values back to fixed defaults.
 * InitializeProgramParam must run before any serial data is handled, since it allocates the
 * receive buffer; the other handlers wire menus to toolbar actions, open dialogs, and reset or
 * load the edited program.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Windows.Forms;
using Microsoft.Win32;


namespace DH_LED_Player
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Root for every registry read and write below; the settings live in a subkey of
        /// HKEY_LOCAL_MACHINE, so creating or writing them needs write access to that hive.
        /// </summary>
        private RegistryKey MyRegKey = Registry.LocalMachine;


        //接收串口数据
        private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // At most 8 bytes are taken per event, and n is the count actually read, so a longer
            // frame is built up over several events; e.g. an 18-byte frame may arrive as 8, 8 and
            // 2 bytes.
            byte[] bbuff = new byte[8];
            int i, n;

            n = SerialPort.Read(bbuff, 0, 8);
            for (i = 0; i < n; i++)
            {
                // ReciBuff is the 256-byte array allocated in InitializeProgramParam; wrapping the
                // index to 0 keeps every write inside the array.
                if (SerialParam.UartRxLen >= SerialParam.ReciBuff.Length)
                    SerialParam.UartRxLen = 0;     //缓冲区已满仍未收到完整帧,丢弃已收数据
                SerialParam.ReciBuff[SerialParam.UartRxLen] = bbuff[i];
                SerialParam.UartRxLen++;
            }


            if (SerialParam.UartRxLen > 0)
            {

                // A frame is accepted only when it starts with 'a','s' and its byte 2, the
                // declared total length, equals the number of bytes gathered so far; until then
                // the bytes stay buffered for the next event. Byte 5 is the code that picks the
                // branch below.
                if ((SerialParam.ReciBuff[0] == 'a') && (SerialParam.ReciBuff[1] == 's') && (SerialParam.ReciBuff[2] == SerialParam.UartRxLen))
                {
                    if (SerialParam.ReciBuff[5] == '>')
                    {
                        // Bytes 6 and 7 give width and height in units of 8 pixels, e.g. 64 and 8
                        // mean 512×64; any mismatch with the configured size sets ErrorFlag,
                        // closes the port and stops the transfer.
                        if ((ScreenParam.Width != (SerialParam.ReciBuff[6] * 8)) || (ScreenParam.Height != (SerialParam.ReciBuff[7] * 8)))
                        {
                            SerialParam.ErrorFlag = true;
                            if (SerialPort.IsOpen) SerialPort.Close();

                            MessageBox.Show("屏幕尺寸不符!\r\n 请设置屏参! ", SoftwareName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            // With the size confirmed, sending starts with the time frame when the
                            // time region is on with display mode 1 to 4, else with the caption
                            // frame, else with program frame SendFrameNo.
                            SerialParam.ErrorFlag = false;
                            //发送校时帧
                            if ((TimeRegion.Enable == true) &&
                                (TimeRegion.DispMode > 0) && (TimeRegion.DispMode < 5))
                                SendRegionTimeFrame(1);

                            //发送字幕信息帧
                            else if (CaptionRegion.Enable == true)
                                SendRegionCaptionFrame(2);

                            //发送显示内容
                            else
                            {
                                // Each program frame sent advances SendFrameNo, so the next
                                // response leads to the following frame.
                                SendProgramInfoFrame(SerialParam.SendFrameNo, 3);
                                SerialParam.SendFrameNo++;
                            }
                        }
                    }
                    else if (SerialParam.ReciBuff[5] == 'R')
                    {
                        // 'R' skips the time step: the caption frame if that region is enabled,
                        // otherwise the next program frame.
                        if (CaptionRegion.Enable == true)
                            SendRegionCaptionFrame(2);
                        else
                        {
                            SendProgramInfoFrame(SerialParam.SendFrameNo, 3);
                            SerialParam.SendFrameNo++;
                        }
                    }
                    else if (SerialParam.ReciBuff[5] == 'Q')
                    {
                        // 'Q' sends the next program frame only when TotalFrameNum is above 0;
                        // with no frames nothing is sent.
                        if (SerialParam.TotalFrameNum > 0)
                        {
                            SendProgramInfoFrame(SerialParam.SendFrameNo, 3);
                            SerialParam.SendFrameNo++;
                        }
                    }
                    else if (SerialParam.ReciBuff[5] == 'P')
                    {
                        // 'P' keeps sending until SendFrameNo reaches TotalFrameNum; e.g. with 3
                        // frames and SendFrameNo already 3, the end frame goes out instead and the
                        // counter returns to 0 for the next transfer.
                        if (SerialParam.TotalFrameNum > SerialParam.SendFrameNo)
                        {
                            SendProgramInfoFrame(SerialParam.SendFrameNo, 3);
                            SerialParam.SendFrameNo++;
                        }
                        else
                        {
                            SendDataEndFrame();
                            SerialParam.SendFrameNo = 0;
                        }
                    }
                    else if (SerialParam.ReciBuff[5] == '?')
                    {
                        // '?' ends the exchange by closing the port without sending anything.
                        if (SerialPort.IsOpen) SerialPort.Close();
                    }
                    else if (SerialParam.ReciBuff[5] == '4')
                    {
                        // '4' frames carry the controller's own settings; width and height are
                        // again in units of 8 pixels, and bytes 8 to 13 map one-to-one onto the
                        // screen fields.
                        ScreenParam.Width = SerialParam.ReciBuff[6] * 8;
                        ScreenParam.Height = SerialParam.ReciBuff[7] * 8;
                        ScreenParam.DeviceType = SerialParam.ReciBuff[8];
                        ScreenParam.ScrType = SerialParam.ReciBuff[9];
                        ScreenParam.OEnableMode = SerialParam.ReciBuff[10];
                        ScreenParam.DataMode = SerialParam.ReciBuff[11];
                        ScreenParam.ScanMode = SerialParam.ReciBuff[12];
                        ScreenParam.ScanDirt = SerialParam.ReciBuff[13];

                        // Only a frame whose declared length is 18 carries the marquee bytes 14
                        // and 15; shorter frames leave the marquee settings unchanged.
                        if (SerialParam.ReciBuff[2] == 18)
                        {
                            ScreenParam.MarqueeSpeed = SerialParam.ReciBuff[14];
                            ScreenParam.MarqueeSegmentLength = SerialParam.ReciBuff[15];
                        }

                        // Values taken from the device are clamped before the port closes; e.g. a
                        // reported width byte of 144 gives 1152, which ScreenParamLimit resets to
                        // 512.
                        ScreenParamLimit();

                        if (SerialPort.IsOpen)
                            SerialPort.Close();
                    }
                    else if (SerialParam.ReciBuff[5] == '=')
                    {
                        // '=' frames fill RunState with 34 bytes: bytes 3 and 4 first, then the 32
                        // bytes from offset 6. AdvanForm must already exist, which the
                        // advanced-settings menu handler sets up.
                        AdvanForm.RunState[0] = SerialParam.ReciBuff[3];
                        AdvanForm.RunState[1] = SerialParam.ReciBuff[4];

                        for (i = 0; i < 32; i++)
                            AdvanForm.RunState[i + 2] = SerialParam.ReciBuff[i + 6];

                        if (SerialPort.IsOpen)
                            SerialPort.Close();
                    }

                    // RespInfoCode records the code of the last accepted frame; a '>' frame that
                    // reported a wrong size leaves the earlier code in place.
                    if (SerialParam.ReciBuff[5] != '>')
                        SerialParam.RespInfoCode = SerialParam.ReciBuff[5];
                    else
                    {
                        if (SerialParam.ErrorFlag == false)
                            SerialParam.RespInfoCode = SerialParam.ReciBuff[5];
                    }

                    SerialParam.UartRxLen = 0;     //收到数据帧后,清除数据长度
                    SerialParam.UartRxCnt = 0;
                }
            }
        }

        //从注册表读取屏参
        private void ReadRegScreenParam()
        {
            // The subkey is opened read-only and created only when missing, so on a first run
            // every value below falls back to its default.
            RegSubKey = MyRegKey.OpenSubKey("Software\\WELTANIX");
            if (RegSubKey == null)   //如果该项不存在,则创建该项的数据
            {
                RegSubKey = MyRegKey.CreateSubKey("Software\\WELTANIX");
            }

            // Values are stored as strings by WriteRegScreenParam and parsed back here; a fresh
            // key yields a 512×64 screen with device type 2 and brightness 10.
            ScreenParam.Width = int.Parse(RegSubKey.GetValue("ScreenWidth", "512").ToString(), System.Globalization.NumberStyles.AllowLeadingSign);
            ScreenParam.Height = int.Parse(RegSubKey.GetValue("ScreenHeight", "64").ToString(), System.Globalization.NumberStyles.AllowLeadingSign);
            ScreenParam.DeviceType = byte.Parse(RegSubKey.GetValue("DeviceType", "2").ToString(), System.Globalization.NumberStyles.AllowLeadingSign);
            ScreenParam.ScrType = byte.Parse(RegSubKey.GetValue("ScrType", "0").ToString(), System.Globalization.NumberStyles.AllowLeadingSign);
            ScreenParam.BrightVal = byte.Parse(RegSubKey.GetValue("ScrBright", "10").ToString(), System.Globalization.NumberStyles.AllowLeadingSign);
            ScreenParam.ScanMode = byte.Parse(RegSubKey.GetValue("ScanMode", "0").ToString(), System.Globalization.NumberStyles.AllowLeadingSign);
            ScreenParam.ScanDirt = byte.Parse(RegSubKey.GetValue("ScanDirt", "0").ToString(), System.Globalization.NumberStyles.AllowLeadingSign);
            ScreenParam.OEnableMode = byte.Parse(RegSubKey.GetValue("OEnableMode", "0").ToString(), System.Globalization.NumberStyles.AllowLeadingSign);
            ScreenParam.DataMode = byte.Parse(RegSubKey.GetValue("DataMode", "0").ToString(), System.Globalization.NumberStyles.AllowLeadingSign);
            ScreenParam.StartRowNum = byte.Parse(RegSubKey.GetValue("StartRowNum", "0").ToString(), System.Globalization.NumberStyles.AllowLeadingSign);
            ScreenParam.CommType = byte.Parse(RegSubKey.GetValue("CommType", "0").ToString(), System.Globalization.NumberStyles.AllowLeadingSign);
            ScreenParam.CommNum = byte.Parse(RegSubKey.GetValue("CommNum", "0").ToString(), System.Globalization.NumberStyles.AllowLeadingSign);
            ScreenParam.BaudRate = byte.Parse(RegSubKey.GetValue("BaudRate", "1").ToString(), System.Globalization.NumberStyles.AllowLeadingSign);
            ScreenParam.MarqueeSpeed = byte.Parse(RegSubKey.GetValue("MarqueeSpeed", "0").ToString(), System.Globalization.NumberStyles.AllowLeadingSign);
            ScreenParam.MarqueeSegmentLength = byte.Parse(RegSubKey.GetValue("MarqueeSegmentLength", "0").ToString(), System.Globalization.NumberStyles.AllowLeadingSign);

            // Enable flags are saved as bool.ToString() text, so only the exact text "True" turns
            // a region on; anything else, including a missing value, turns it off.
            if ((RegSubKey.GetValue("TimeRegionEnable", "False").ToString()) == "True") TimeRegion.Enable = true;
            else TimeRegion.Enable = false;
            TimeRegion.DispMode = byte.Parse(RegSubKey.GetValue("TimeRegionDispMode", "0").ToString(), System.Globalization.NumberStyles.AllowLeadingSign);

            if ((RegSubKey.GetValue("CaptionRegionEnable", "False").ToString()) == "True") CaptionRegion.Enable = true;
            else CaptionRegion.Enable = false;
            CaptionRegion.DispMode = byte.Parse(RegSubKey.GetValue("CaptionRegionDispMode", "0").ToString(), System.Globalization.NumberStyles.AllowLeadingSign);

            // The last saved screen and caption texts go straight into the edit boxes.
            textBox_Screen.Text = (RegSubKey.GetValue("ScreenString", "欢迎使用LedPlayerDH编辑系统!").ToString());
            textBox_Caption.Text = (RegSubKey.GetValue("CaptionString", "分区字幕").ToString());
        }

        //写入当前屏参信息到注册表
        private void WriteRegScreenParam()
        {
            // When the screen text box is not the active editor, its lines are first copied from
            // the rich text box, so the saved ScreenString matches what the rich text box shows.
            if (!PublicParam.ScreenFocusFlag)          //同步控件
                textBox_Screen.Lines = richTextBox_Screen.Lines;

            // CreateSubKey opens the key if it exists or creates it, and returns it writable, so a
            // first save also works.
            RegSubKey = MyRegKey.CreateSubKey("Software\\WELTANIX");
            // Every value is written as a string under the same name ReadRegScreenParam reads, so
            // the two methods must keep their key names in step.
            RegSubKey.SetValue("ScreenWidth", ScreenParam.Width.ToString());
            RegSubKey.SetValue("ScreenHeight", ScreenParam.Height.ToString());
            RegSubKey.SetValue("DeviceType", ScreenParam.DeviceType.ToString());
            RegSubKey.SetValue("ScrType", ScreenParam.ScrType.ToString());
            RegSubKey.SetValue("ScrBright", ScreenParam.BrightVal.ToString());
            RegSubKey.SetValue("ScanMode", ScreenParam.ScanMode.ToString());
            RegSubKey.SetValue("ScanDirt", ScreenParam.ScanDirt.ToString());
            RegSubKey.SetValue("OEnableMode", ScreenParam.OEnableMode.ToString());
            RegSubKey.SetValue("DataMode", ScreenParam.DataMode.ToString());
            RegSubKey.SetValue("StartRowNum", ScreenParam.StartRowNum.ToString());
            RegSubKey.SetValue("CommType", ScreenParam.CommType.ToString());
            RegSubKey.SetValue("CommNum", ScreenParam.CommNum.ToString());
            RegSubKey.SetValue("BaudRate", ScreenParam.BaudRate.ToString());
            RegSubKey.SetValue("MarqueeSpeed", ScreenParam.MarqueeSpeed.ToString());
            RegSubKey.SetValue("MarqueeSegmentLength", ScreenParam.MarqueeSegmentLength.ToString());
            RegSubKey.SetValue("TimeRegionEnable", TimeRegion.Enable.ToString());
            RegSubKey.SetValue("TimeRegionDispMode", TimeRegion.DispMode.ToString());
            RegSubKey.SetValue("CaptionRegionEnable", CaptionRegion.Enable.ToString());
            RegSubKey.SetValue("CaptionRegionDispMode", CaptionRegion.DispMode.ToString());
            RegSubKey.SetValue("ScreenString", textBox_Screen.Text);
            RegSubKey.SetValue("CaptionString", textBox_Caption.Text);
        }

        //初始化所有节目参数
        private void InitializeProgramParam()
        {
            // The program count and current selection are cleared before the slots are reset, so
            // no earlier program stays selected.
            ScreenParam.TotalScrNum = 0;        //复位当前区域数 
            ScreenParam.CurScrNo = 0;

            for (int i = 0; i < MaxScreenNum; i++)
            {
                ProgramList[i].ScreenNum = i;
                // Every one of the MaxScreenNum slots gets the same defaults and the screen box's
                // current font, and StrData is emptied so no earlier text carries over.
                ProgramList[i].StuntMode = 18;
                ProgramList[i].RunSpeed = 7;
                ProgramList[i].StayTime = 0;
                ProgramList[i].MarqueeEnable = 1; 
                ProgramList[i].TextFont = textBox_Screen.Font;
                ProgramList[i].HorizontalMode = 0;
                ProgramList[i].VerticalMode = 0;
                ProgramList[i].StrData = "";
            }

            CaptionRegion.Color = 0;
            CaptionRegion.StrData = "";
            CaptionRegion.Font = textBox_Caption.Font;
            CaptionRegion.HorizontalMode = 0;

            // The screen box starts as not the active editor, unity mode is on with its combo on
            // the first entry, and PassWordFlag true makes the settings menu ask for the password
            // once.
            PublicParam.ScreenFocusFlag = false;
            PublicParam.UnityModeFlag = true;
            comboBox_UnityMode.SelectedIndex = 0;  //统一模式
            PublicParam.PassWordFlag = true;

            // The receive buffer is allocated here, so this must run before serial data is
            // handled; its 256-byte size is where SerialPort_DataReceived wraps its index.
            SerialParam.ReciBuff = new byte[256];  
            SerialParam.ErrorFlag = false;

            StateSystemInfo.Text = "系统空闲!";
            // Clamping last keeps whatever ScreenParam already holds inside the allowed ranges.
            ScreenParamLimit();
        }

        //屏参信息范围限定
        private void ScreenParamLimit()
        {
            // An out-of-range value is replaced by a fixed default, not pulled to the nearest
            // limit; e.g. a width of 1152 becomes 512 and a height of 8 becomes 64.
            if (ScreenParam.Width < 32 || ScreenParam.Width > 1024) ScreenParam.Width = 512;        //屏幕限制
            if (ScreenParam.Height < 16 || ScreenParam.Height > 128) ScreenParam.Height = 64;
            if (ScreenParam.DeviceType < 0 || ScreenParam.DeviceType > 3) ScreenParam.DeviceType = 0;      //屏体限制 
            if (ScreenParam.ScrType < 0 || ScreenParam.ScrType > 1) ScreenParam.ScrType = 0;     
            if (ScreenParam.OEnableMode < 0 || ScreenParam.OEnableMode > 1) ScreenParam.OEnableMode = 0;      //屏体模式
            if (ScreenParam.DataMode < 0 || ScreenParam.DataMode > 1) ScreenParam.DataMode = 0;
            if (ScreenParam.ScanMode < 0 || ScreenParam.ScanMode > 2) ScreenParam.ScanMode = 0;      //扫描方式
            if (ScreenParam.ScanDirt < 0 || ScreenParam.ScanDirt > 5) ScreenParam.ScanDirt = 0;     //扫描方向
            if (ScreenParam.StartRowNum < 0 || ScreenParam.StartRowNum > 2) ScreenParam.StartRowNum = 0;
            if (ScreenParam.MarqueeSpeed < 0 || ScreenParam.MarqueeSpeed > 5) ScreenParam.MarqueeSpeed = 0;      //速度限制 
            if (ScreenParam.MarqueeSegmentLength < 0 || ScreenParam.MarqueeSegmentLength > 32) ScreenParam.MarqueeSegmentLength = 0;
        }

        //“时间”和“字幕”及“风格类型”和“节目树”选择的关联使能控制
        private void SettingEventEnable(bool enable)
        {
            // All four event-enable flags are switched together, so time, caption, stunt-mode and
            // tree-selection handling are all on or all off.
            if (enable)
            {
                EventControl.SetTimeEnable = true;
                EventControl.SetCaptionEnable = true;
                EventControl.SetStuntModeEnable = true;
                EventControl.SelectNodesEnable = true;
            }
            else
            {
                EventControl.SetTimeEnable = false;
                EventControl.SetCaptionEnable = false;
                EventControl.SetStuntModeEnable = false;
                EventControl.SelectNodesEnable = false;
            }
        }

        //获取设备类型名称
        public string GetDeviceTypeName(int findex)
        {
            // Indexes 0 to 3 each have their own name; any other value shows the name for index 0.
            if (findex == 0) return "LORDELIX-T1";
            if (findex == 1) return "LORDELIX-T2";
            if (findex == 2) return "LORDELIX-E1";
            if (findex == 3) return "LORDELIX-E2";
            else return "LORDELIX-T1";
        }

        //在状态栏显示屏幕信息
        public void StateDispScreenSizeInfo()
        {
            // Builds text such as "512×64" followed by three spaces and the device type name; it
            // shows the values at the moment of the call, so it is called again after they change.
            StateScreenSizeInfo.Text = ScreenParam.Width.ToString() + "×" + ScreenParam.Height.ToString() + "   " + GetDeviceTypeName(ScreenParam.DeviceType);
        }

        //增加菜单点击事件响应
        private void AddMenuClickEvent()
        {
            // Menu items reuse the toolbar handlers, so each menu command and its toolbar button
            // run the same code; calling this twice would attach each handler twice.
            新建NToolStripMenuItem.Click += new System.EventHandler(this.toolStripButton_New_Click);
            打开OToolStripMenuItem.Click += new System.EventHandler(this.toolStripButton_Open_Click);
            保存SToolStripMenuItem.Click += new System.EventHandler(this.toolStripButton_Save_Click);
            校准时钟TtoolStripMenuItem.Click += new System.EventHandler(this.toolStripButton_AdjustTime_Click);
            强制开机OToolStripMenuItem.Click += new System.EventHandler(this.toolStripButton_OpenScreen_Click);
            强制关机QToolStripMenuItem.Click += new System.EventHandler(this.toolStripButton_CloseScreen_Click);

            单机发送SToolStripMenuItem.Click += new System.EventHandler(this.toolStripButton_Send_Click);
        }

        //程序菜单“退出”按钮
        private void 退出EToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises the form's closing events, so exit from the menu and from the toolbar
            // behave the same.
            this.Close();
        }

        //工具栏“退出”按钮
        private void toolStripButton_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //屏参设置菜单“设置”按钮
        private void 设置屏参ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The password is asked only while PassWordFlag is true; one correct entry clears it,
            // so later openings in the same run go straight to the settings form. A wrong or
            // cancelled entry opens nothing.
            if (PublicParam.PassWordFlag == true)
            {
                InputForm inputfrm = new InputForm("请输入密码:","密码对话框",true);
                inputfrm.ShowDialog();
                if (inputfrm.PasswordIsRight == true)
                {
                    PublicParam.PassWordFlag = false;
                    // ParamSetForm is kept in a field and is replaced by a new instance on each
                    // opening.
                    ParamSetForm = new SetForm(this);
                     ParamSetForm.ShowDialog();
                }
            }
            else
            {
                ParamSetForm = new SetForm(this);
                ParamSetForm.ShowDialog();
            }
        }

        //屏参设置菜单“重发”按钮
        private void 重设屏参PToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendLoadScreenParam();
        }

        //屏参设置菜单“系统复位”按钮
        private void 系统复位RToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendResetFrame();
        }

        //屏参设置菜单“定时开关”按钮
        private void 定时开关TToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The timed-switch and brightness dialogs are created fresh each time and given this
            // form.
            SwithForm ParamSwithForm = new SwithForm(this);
            ParamSwithForm.ShowDialog();
        }

        //屏参设置菜单“亮度调节”按钮
        private void 调整亮度BtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            BrightForm ParamBrightForm = new BrightForm(this);
            ParamBrightForm.ShowDialog();
        }

        //屏参设置菜单“高级设置”按钮
        private void 高级ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // AdvanForm is kept in a field because SerialPort_DataReceived writes RunState into it
            // when a '=' frame arrives.
            AdvanForm = new AdvanceForm(this);
            AdvanForm.ShowDialog();
        }

        //工具栏“发送”按钮
        private void 单机发送SToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
        }

        //帮助菜单的“帮助”按钮
       private void 帮助HToolStripMenuItem2_Click(object sender, EventArgs e)
        {
        }
  
        //帮助菜单的“关于”按钮
        private void 关于AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("\n        " + SoftwareName + "        \n\n       Product Version：2.09d        \n\n      Modified Date：2010.12.18        ",
                "关于" + SoftwareName);
        }

        //菜单获得焦点控件同步
        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Moving focus to the time checkbox makes the screen text box lose focus before the
            // menu command runs, so its focus-loss handling brings the text controls in step
            // first.
            if (textBox_Screen.Focused == true)    //菜单点击，可以触发控件失去焦点
                checkBox_TimeEnable.Focus();
        }
 
        //“新建文件”文件菜单按钮
        private void toolStripButton_New_Click(object sender, EventArgs e)
        {
            // Text, region flags and program count are reset first, and the displays are refreshed
            // afterwards so each update sees the cleared values.
            textBox_Caption.Clear();                                    //初始化
            textBox_Screen.Clear();
            richTextBox_Screen.Clear();
            CaptionRegion.Enable = false;    
            CaptionRegion.DispMode = 0;
            TimeRegion.Enable = false;
            TimeRegion.DispMode = 0;
            ScreenParam.TotalScrNum = 0;
            ScreenParam.CurScrNo = 0;
            ScreenNumContrlDispLimit();
            UpdateTreeViewNode(ScreenParam.TotalScrNum);     
            UpdateRegionContrlDisp();
            UpdateScreenRegionDisplay();
            // An empty path marks the content as not tied to any file.
            DhFilePath = "";
            StateSystemInfo.Text = "新建文件完成! ";
        }

        //“打开文件”文件菜单按钮
        private void toolStripButton_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = "";                     //设置文件打开的初始目录         
            // FilterIndex is 1-based, so 2 preselects the .dh filter.
            openFileDialog1.Filter = "text files (*.txt)|*.txt|dh files (*.dh)|*.dh";     //设置文件类型说明
            openFileDialog1.FilterIndex = 2;                                 //文件过滤索引
            openFileDialog1.RestoreDirectory = true;                   //重新加载时记住上次打开的目录

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (openFileDialog1.FileName.Length > 0)
                {
                    // The file is read as plain text, and its whole content, including the
                    // parameter tags, is parsed from datastr.
                    richTextBox_Screen.LoadFile(openFileDialog1.FileName, RichTextBoxStreamType.PlainText);
                    string datastr = richTextBox_Screen.Text;
                    // Any missing tag or failed parse ends parsing here: fields read before it
                    // keep their new values, later fields keep their old ones, and the text is
                    // still loaded below.
                    try
                    {
                        // Fixed-width fields are hex digits right after their tag, and each offset
                        // is the tag's length; e.g. "ScreenWidth:0200" gives 0x200 = 512 and
                        // "ScreenDeviceType:02" gives 2.
                        ScreenParam.Width = int.Parse(datastr.Substring(datastr.IndexOf("ScreenWidth:") + 12, 4), System.Globalization.NumberStyles.AllowHexSpecifier);
                        ScreenParam.Height = int.Parse(datastr.Substring(datastr.IndexOf("ScreenHeight:") + 13, 4), System.Globalization.NumberStyles.AllowHexSpecifier);
                        ScreenParam.TotalScrNum = int.Parse(datastr.Substring(datastr.IndexOf("ScreenTotalNum:") + 15, 4), System.Globalization.NumberStyles.AllowHexSpecifier);
                        ScreenParam.DeviceType = byte.Parse(datastr.Substring(datastr.IndexOf("ScreenDeviceType:") + 17, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                        ScreenParam.ScrType = byte.Parse(datastr.Substring(datastr.IndexOf("ScreenScrType:") + 14, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                        ScreenParam.ScanMode = byte.Parse(datastr.Substring(datastr.IndexOf("ScreenScanMode:") + 15, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                        ScreenParam.ScanDirt = byte.Parse(datastr.Substring(datastr.IndexOf("ScreenScanDirt:") + 15, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                        ScreenParam.DataMode = byte.Parse(datastr.Substring(datastr.IndexOf("ScreenDataMode:") + 15, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                        ScreenParam.StartRowNum = byte.Parse(datastr.Substring(datastr.IndexOf("ScreenStartRowNum:") + 18, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                        ScreenParam.CommType = byte.Parse(datastr.Substring(datastr.IndexOf("ScreenCommType:") + 15, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                        ScreenParam.CommNum = byte.Parse(datastr.Substring(datastr.IndexOf("ScreenCommNum:") + 14, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                        ScreenParam.BaudRate = byte.Parse(datastr.Substring(datastr.IndexOf("ScreenBaudRate:") + 15, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                        ScreenParam.MarqueeSpeed = byte.Parse(datastr.Substring(datastr.IndexOf("MarqueeSpeed:") + 13, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                        ScreenParam.MarqueeSegmentLength = byte.Parse(datastr.Substring(datastr.IndexOf("MarqueeSegmentLength:") + 21, 2), System.Globalization.NumberStyles.AllowHexSpecifier);

                        // Enable flags are the four characters after the tag; only "True" switches
                        // a region on.
                        string subStr = datastr.Substring(datastr.IndexOf("TimeEnable:") + 11, 4);
                        if (subStr == "True") TimeRegion.Enable = true;
                        else TimeRegion.Enable = false;
                        TimeRegion.DispMode = byte.Parse(datastr.Substring(datastr.IndexOf("TimeDispMode:") + 13, 2), System.Globalization.NumberStyles.AllowHexSpecifier);

                        subStr = datastr.Substring(datastr.IndexOf("CaptionEnable:") + 14, 4);
                        if (subStr == "True") CaptionRegion.Enable = true;
                        else CaptionRegion.Enable = false;
                        CaptionRegion.DispMode = byte.Parse(datastr.Substring(datastr.IndexOf("CaptionDispMode:") + 16, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                        CaptionRegion.Color = byte.Parse(datastr.Substring(datastr.IndexOf("CaptionColor:") + 13, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                        CaptionRegion.HorizontalMode = byte.Parse(datastr.Substring(datastr.IndexOf("CaptionHorizontal:") + 18, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                        CaptionRegion.VerticalMode = byte.Parse(datastr.Substring(datastr.IndexOf("CaptionVertical:") + 16, 2), System.Globalization.NumberStyles.AllowHexSpecifier);

                        // Variable-length fields run from one character past the tag name up to
                        // the matching ...Over marker; e.g.
                        // "CaptionFontName:ArialCaptionFontNameOver" starts at 16, the marker sits
                        // at 21, so the name is "Arial".
                        string captionFontName = datastr.Substring(datastr.IndexOf("CaptionFontName") + 16, datastr.IndexOf("CaptionFontNameOver") - datastr.IndexOf("CaptionFontName") - 16);
                        float captionFontSize = float.Parse(datastr.Substring(datastr.IndexOf("CaptionFontSize") + 16, datastr.IndexOf("CaptionFontSizeOver") - datastr.IndexOf("CaptionFontSize") - 16), System.Globalization.NumberStyles.Float);
                        // Style and unit are decimal integers cast straight to FontStyle and
                        // GraphicsUnit, and the character set is a decimal byte, which together
                        // rebuild the saved Font.
                        int captionFontStyle = int.Parse(datastr.Substring(datastr.IndexOf("CaptionFontStyle") + 17, datastr.IndexOf("CaptionFontStyleOver") - datastr.IndexOf("CaptionFontStyle") - 17));
                        int captionFontUnit = int.Parse(datastr.Substring(datastr.IndexOf("CaptionFontUnit") + 16, datastr.IndexOf("CaptionFontUnitOver") - datastr.IndexOf("CaptionFontUnit") - 16));
                        byte captionFontGdiCharSet = byte.Parse(datastr.Substring(datastr.IndexOf("CaptionFontGdiCharSet") + 22, datastr.IndexOf("CaptionFontGdiCharSetOver") - datastr.IndexOf("CaptionFontGdiCharSet") - 22));
                        CaptionRegion.Font = new Font(captionFontName, captionFontSize, (FontStyle)captionFontStyle, (GraphicsUnit)captionFontUnit, captionFontGdiCharSet);
                        textBox_Caption.Font = CaptionRegion.Font;
                        // The caption text is everything between "CaptionText:" and
                        // "CaptionTextOver".
                        textBox_Caption.Text = datastr.Substring(datastr.IndexOf("CaptionText:") + 12, datastr.IndexOf("CaptionTextOver") - datastr.IndexOf("CaptionText:") - 12);

                        // IndexOf finds the first remaining occurrence of each tag, so each pass
                        // reads the first screen block still left in datastr and cuts it off at
                        // the end of the pass.
                        for (int i = 0; i < ScreenParam.TotalScrNum; i++)
                        {
                            // Screen numbers are 1-based hex in the file; e.g. "ScreenNO.:0001"
                            // fills ProgramList[0].
                            int screenNumber = int.Parse(datastr.Substring(datastr.IndexOf("ScreenNO.:") + 10, 4), System.Globalization.NumberStyles.AllowHexSpecifier) - 1;

                            ProgramList[screenNumber].StuntMode = byte.Parse(datastr.Substring(datastr.IndexOf("StuntMode:") + 10, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                            ProgramList[screenNumber].RunSpeed = byte.Parse(datastr.Substring(datastr.IndexOf("RunSpeed:") + 9, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                            ProgramList[screenNumber].StayTime = byte.Parse(datastr.Substring(datastr.IndexOf("StayTime:") + 9, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                            ProgramList[screenNumber].MarqueeEnable = byte.Parse(datastr.Substring(datastr.IndexOf("MarqueeEnable:") + 14, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                            ProgramList[screenNumber].HorizontalMode = byte.Parse(datastr.Substring(datastr.IndexOf("ScreenHorizontal:") + 17, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                            ProgramList[screenNumber].VerticalMode = byte.Parse(datastr.Substring(datastr.IndexOf("ScreenVertical:") + 15, 2), System.Globalization.NumberStyles.AllowHexSpecifier);

                            string fontName = datastr.Substring(datastr.IndexOf("ScreenFontName:") + 15, datastr.IndexOf("ScreenFontNameOver") - datastr.IndexOf("ScreenFontName:") - 15);
                            float fontSize = float.Parse(datastr.Substring(datastr.IndexOf("ScreenFontSize:") + 15, datastr.IndexOf("ScreenFontSizeOver") - datastr.IndexOf("ScreenFontSize:") - 15), System.Globalization.NumberStyles.Float);
                            int fontStyle = int.Parse(datastr.Substring(datastr.IndexOf("ScreenFontStyle:") + 16, datastr.IndexOf("ScreenFontStyleOver") - datastr.IndexOf("ScreenFontStyle:") - 16));
                            int fontUnit = int.Parse(datastr.Substring(datastr.IndexOf("ScreenFontUnit:") + 15, datastr.IndexOf("ScreenFontUnitOver") - datastr.IndexOf("ScreenFontUnit:") - 15));
                            byte fontGdiCharSet = byte.Parse(datastr.Substring(datastr.IndexOf("ScreenFontGdiCharSet:") + 21, datastr.IndexOf("ScreenFontGdiCharSetOver") - datastr.IndexOf("ScreenFontGdiCharSet:") - 21));
                            ProgramList[screenNumber].TextFont = new Font(fontName, fontSize, (FontStyle)fontStyle, (GraphicsUnit)fontUnit, fontGdiCharSet);

                            // Removes everything up to and including the 11 characters of
                            // "CurParamEnd", leaving its newline, so the next pass finds the next
                            // screen's tags.
                            datastr = datastr.Remove(0, datastr.IndexOf("CurParamEnd\n") + 11);
                        }
                    }
                    catch           //兼容旧版本的dh文件
                    {
                    }

                    // After the loop the screen blocks are gone from datastr; without a
                    // ProgramText tag the remaining text, such as a .txt file, becomes the program
                    // text.
                    if (datastr.IndexOf("ProgramText:") < 0) textBox_Screen.Text = datastr;       //文本文件(*.txt)：全文即节目内容
                    else textBox_Screen.Text = datastr.Substring(datastr.IndexOf("ProgramText:") + 12, datastr.IndexOf("ProgramTextOver") - datastr.IndexOf("ProgramText:") - 12);
                    // Replaces the raw file content that LoadFile put in the rich text box with
                    // the extracted program text.
                    richTextBox_Screen.Lines = textBox_Screen.Lines;

                    DhFilePath = openFileDialog1.FileName;
                    // The limits and redraws run after DhFilePath and the parsed values are set,
                    // so the controls, tree and status bar show the opened file.
                    RegionContrlDispLimit();      
                    UpdateRegionContrlDisp();
                    UpdateScreenRegionDisplay();
                    // Copies the lines back so both text boxes hold the same content after the
                    // display updates.
                    textBox_Screen.Lines = richTextBox_Screen.Lines;

                    UpdateScreenNum();
                    ScreenNumContrlDispLimit();
                    UpdateTreeViewNode(ScreenParam.TotalScrNum);
                    UpdateStuntControlDisplay(ScreenParam.CurScrNo);                    
                    StateDispScreenSizeInfo();
                    StateSystemInfo.Text = "文件打开完成! ";
                }
            }
        }
    }
}
