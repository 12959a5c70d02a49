/*
 * Holds the LED screen settings and per-screen program entries, turns the text shown in the
 * caption and screen edit boxes into packed one-bit pixel data, and sends it to the display over a
 * serial port. The conversion methods render each box to a bitmap, read each pixel's red channel,
 * and pack eight pixels per byte into ProgramList[].PixelData or CaptionRegion.PixelData. The Send
 * methods build frames from ScreenParam, PublicParam and that pixel data. Each frame has a fixed
 * two-byte header, a big-endian length, the device type, 0xFF, a command code, a payload and a
 * two-byte checksum from ConSum. SendDataEndFrame and the region and program senders write without
 * opening the port, so they rely on an earlier call such as SendDataStartFrame having opened it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using Microsoft.Win32;

namespace DH_LED_Player
{
    public partial class MainForm : Form
    {
        public string SoftwareName = "LedPlayerDH编辑系统 V2.09d";
        private string DhFilePath = "";		
	
        #region 初始化变量
        private bool OpenScreenFlag = true;
        private bool PromSubmitFlag = false;	// 节目提交状态
        private bool NodesSelectFlag = false;	// 节点选中状态
        private bool DispCurStateFlag = true;	// 每隔1秒读取状态标志
        private int SystemTimeCnt = 0;
        #endregion

        #region 结构体数组
        public ScreenParamStruct ScreenParam = new ScreenParamStruct();
        /// <summary>
        /// One entry per screen (frame), indexed by scrno; only the first ScreenParam.TotalScrNum
        /// entries are walked by the conversion and send code.
        /// </summary>
        ProgramListStruct[] ProgramList = new ProgramListStruct[MaxScreenNum];
        CaptionRegionStruct CaptionRegion = new CaptionRegionStruct();
        TimeRegionStruct TimeRegion = new TimeRegionStruct();
        EventControlStruct EventControl = new EventControlStruct();
        PublicParamStruct PublicParam = new PublicParamStruct();
        SerialParamStruct SerialParam = new SerialParamStruct();
        #endregion

        #region 属性设置
        /// <summary>
        /// These properties read and write ScreenParam and PublicParam fields directly, so a change
        /// through them is what the next frame build picks up.
        /// </summary>
        public int ScreenWidth
        {
            get { return ScreenParam.Width; }
            set { ScreenParam.Width = value; }
        }
        public int ScreenHeight
        {
            get { return ScreenParam.Height; }
            set { ScreenParam.Height = value; }
        }
        public byte DeviceType
        {
            get { return ScreenParam.DeviceType; }
            set { ScreenParam.DeviceType = value; }
        }
        public byte ScreenType
        {
            get { return ScreenParam.ScrType; }
            set { ScreenParam.ScrType = value; }
        }
        public byte ScreenBright
        {
            get { return ScreenParam.BrightVal; }
            set { ScreenParam.BrightVal = value; }
        }
        public byte DataMode
        {
            get { return ScreenParam.DataMode; }
            set { ScreenParam.DataMode = value; }
        }
        public byte OEnableMode
        {
            get { return ScreenParam.OEnableMode; }
            set { ScreenParam.OEnableMode = value; }
        }
        public byte ScanMode
        {
            get { return ScreenParam.ScanMode; }
            set { ScreenParam.ScanMode = value; }
        }
        public byte ScanDirt
        {
            get { return ScreenParam.ScanDirt; }
            set { ScreenParam.ScanDirt = value; }
        }
        /// <summary>
        /// Backs ScreenParam.StartRowNum, which decides the one-row shift applied to program pixel
        /// data (1 shifts down, 2 shifts up, any other value leaves rows alone).
        /// </summary>
        public byte ScreenRowNum
        {
            get { return ScreenParam.StartRowNum; }
            set { ScreenParam.StartRowNum = value; }
        }
        public byte CommType
        {
            get { return ScreenParam.CommType; }
            set { ScreenParam.CommType = value; }
        }
        public byte CommNum
        {
            get { return ScreenParam.CommNum; }
            set { ScreenParam.CommNum = value; }
        }
        public byte BaudRate
        {
            get { return ScreenParam.BaudRate; }
            set { ScreenParam.BaudRate = value; }
        }
        public byte OnTimeEnable
        {
            get { return PublicParam.OnTimeEnable; }
            set { PublicParam.OnTimeEnable = value; }
        }
        public byte OnTimeHour
        {
            get { return PublicParam.OnTimeHour; }
            set { PublicParam.OnTimeHour = value; }
        }
        public byte OnTimeMin
        {
            get { return PublicParam.OnTimeMin; }
            set { PublicParam.OnTimeMin = value; }
        }
        public byte OffTimeHour
        {
            get { return PublicParam.OffTimeHour; }
            set { PublicParam.OffTimeHour = value; }
        }
        public byte OffTimeMin
        {
            get { return PublicParam.OffTimeMin; }
            set { PublicParam.OffTimeMin = value; }
        }
        public byte MarqueeSpeed
        {
            get { return ScreenParam.MarqueeSpeed; }
            set { ScreenParam.MarqueeSpeed = value; }
        }
        public byte MarqueeSegmentLength
        {
            get { return ScreenParam.MarqueeSegmentLength; }
            set { ScreenParam.MarqueeSegmentLength = value; }
        }
        private System.ComponentModel.IContainer components = null;
        #endregion

        //---------------------------------- 主程序 -------------------------------

        public MainForm()
        {
            InitializeComponent();
            this.Text = SoftwareName;
        }
        /// <summary>
        /// Stored parameters are read first, then programs are initialised, then the display and
        /// tree are sized from them; event handlers are attached only after the controls have been
        /// filled.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // 读取系统参数
            ReadRegScreenParam();

            // 节目信息初始化
            InitializeProgramParam();

            // 显示区域设置
            StateDispScreenSizeInfo();
            // Keeps the time picture box's background as the clock image.
            SimClockImage = (Bitmap)pictureBox_Time.BackgroundImage;
            richTextBox_Screen.Lines = textBox_Screen.Lines;
            RegionContrlDispLimit();
            UpdateRegionContrlDisp();
            UpdateScreenRegionDisplay();
            ScreenNumContrlDispLimit();
            UpdateTreeViewNode(ScreenParam.TotalScrNum);

            // 菜单控件
            AddMenuClickEvent();
            AddProgramListOperatEvent();
            AddStuntPropertySetEvent();
            AddTimeSetEvent();
            AddRegionCaptionSetEvent();
            SettingEventEnable(true);
        }
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saves the current parameters on close, pairing with ReadRegScreenParam in
            // MainForm_Load.
            WriteRegScreenParam();
        }
        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // Redraws the screen region layout whenever the window size changes.
            UpdateScreenRegionDisplay();
        }
        /// <summary>
        /// Takes a path that renders all screens as one wide strip, used only when every screen's
        /// text, with line breaks removed, fits on one line of the edit box and has StuntMode 18
        /// and StayTime 0. It returns false without touching PixelData when any screen fails that
        /// test, and true after filling PixelData for every screen and setting
        /// SerialParam.TotalFrameNum.
        /// </summary>
        public bool GetSpecialFontModel()
        {
            int k = 0;
            // The original text of each screen is kept so it can be restored after the
            // line-break-free text has been measured.
            string[] backup = new string[ScreenParam.TotalScrNum];
            string strdata = "";
            for (int scrno = 0; scrno < ScreenParam.TotalScrNum; scrno++)
            {
                backup[scrno] = ProgramList[scrno].StrData;
                ProgramList[scrno].StrData = ProgramList[scrno].StrData.Replace("\r\n", "");
                UpdateScreenEditBoxDisp(scrno);
                // The check reads textBox_Screen after UpdateScreenEditBoxDisp, so it measures
                // whatever that call put into the box: the line of the last character equals the
                // line of the first only when the text did not wrap.
                if ((textBox_Screen.GetLineFromCharIndex(textBox_Screen.Text.Length) == textBox_Screen.GetLineFromCharIndex(0)) &&
                    (ProgramList[scrno].StuntMode == 18) && (ProgramList[scrno].StayTime == 0))
                {
                    k++;
                }
                // The stripped texts are joined in screen order, so screen 0's text comes first in
                // the strip.
                strdata = strdata + ProgramList[scrno].StrData;
                ProgramList[scrno].StrData = backup[scrno];
            }
            // The edit box is refreshed again for the current screen because the loop left it
            // showing the last screen.
            UpdateScreenEditBoxDisp(ScreenParam.CurScrNo);

            if (k == ScreenParam.TotalScrNum)
            {
                int y = textBox_Screen.Height;
                int x = textBox_Screen.Width;
                // The strip is TotalScrNum edit boxes wide; for 3 screens of 64 pixels it is 192
                // pixels, and screen n later takes columns 64n to 64n+63.
                int totalx = textBox_Screen.Width * ScreenParam.TotalScrNum;
                Bitmap bitmap = new Bitmap(totalx, y);
                Graphics g = Graphics.FromImage(bitmap);
                g.Clear(Color.Black);

                SolidBrush brush = new SolidBrush(Color.Red);
                // Text is drawn one pixel left, and at size 24 also one pixel up.
                if (textBox_Screen.Font.Size == 24.0f)
                    g.DrawString(strdata, textBox_Screen.Font, brush, new PointF(-1, -1));
                else
                    g.DrawString(strdata, textBox_Screen.Font, brush, new PointF(-1, 0));
                brush.Dispose();
                g.Dispose();
                // buf holds one byte per pixel in row-major order, so x*y must not exceed 131072
                // or indexing fails.
                Byte[] buf = new Byte[131072];

                for (int scrno = 0; scrno < ScreenParam.TotalScrNum; scrno++)
                {
                    for (int i = 0; i < y; i++)
                    {
                        for (int j = 0; j < x; j++)
                        {
                            // Only the red channel is read; the text is drawn red on a black
                            // background, so lit pixels have nonzero red.
                            buf[i * x + j] = bitmap.GetPixel(j + scrno * x, i).R;
                        }
                    }

                    int temp = 0;
                    int k1 = 0;
                    // Packing walks buf linearly, eight pixels per byte, so the bytes line up with
                    // rows only when x is a multiple of 8.
                    ProgramList[scrno].PixelData = new byte[x * y / 8];
                    if (ProgramList[scrno].VerticalMode == 0)
                    {
                        for (int j = 0; j < (x * y) / 8; j++)
                        {
                            for (int i = 0; i < 8; i++)
                            {
                                // Bits are packed most significant first and then inverted, so a
                                // lit pixel becomes 0 and a dark one 1; red values
                                // 0,255,0,0,0,0,0,255 give 0x41, stored as 0xBE.
                                if (buf[j * 8 + i] == 0)
                                    temp = temp << 1;
                                else
                                {
                                    temp = (temp << 1);
                                    temp = temp + 1;
                                }
                            }
                            ProgramList[scrno].PixelData[k1++] = (byte)~temp;
                            temp = 0;
                        }
                    }
                    else
                    {
                        // Nonzero VerticalMode centres LastPositY rows taken from the top of the
                        // image: with y=32, LastPositY=16 and x=64, i1=8, giving 64 blank 0xFF
                        // bytes, 128 image bytes, then 64 blank bytes, 256 in total.
                        int i1 = (y - ProgramList[scrno].LastPositY) / 2;
                        for (int j = 0; j < i1 * x / 8; j++)
                            ProgramList[scrno].PixelData[k1++] = 0xFF;
                        for (int j = 0; j < (ProgramList[scrno].LastPositY * x) / 8; j++)
                        {
                            for (int i = 0; i < 8; i++)
                            {
                                if (buf[j * 8 + i] == 0)
                                    temp = temp << 1;
                                else
                                {
                                    temp = (temp << 1);
                                    temp = temp + 1;
                                }
                            }
                            ProgramList[scrno].PixelData[k1++] = (byte)~temp;
                            temp = 0;
                        }
                        // The bottom padding uses the remaining rows, so top padding, image and
                        // bottom padding add up to y rows.
                        for (int j = 0; j < ((y - i1 - ProgramList[scrno].LastPositY) * x) / 8; j++)
                            ProgramList[scrno].PixelData[k1++] = 0xFF;
                    }

                    #region 第一行、第二行上下移
                    // m is the number of bytes in one row; the shift moves whole rows of packed
                    // bytes.
                    int m = x / 8;
                    if (ScreenParam.StartRowNum == 1)
                    {
                        // Copying runs from the bottom row upward so each row is moved before it
                        // is overwritten; row 0 is then blanked with 0xFF.
                        for (int i = y - 2; i >= 0; i--)
                        {
                            for (int j = 0; j < m; j++)
                            {
                                ProgramList[scrno].PixelData[m * (i + 1) + j] = ProgramList[scrno].PixelData[m * i + j];
                            }
                        }
                        for (int j = 0; j < m; j++)
                            ProgramList[scrno].PixelData[j] = 0xFF;
                    }
                    else if (ScreenParam.StartRowNum == 2)
                    {
                        // The upward shift runs from the top so each row reads the row below
                        // before that row changes; the last row is then blanked.
                        for (int i = 0; i < y - 1; i++)
                        {
                            for (int j = 0; j < m; j++)
                            {
                                ProgramList[scrno].PixelData[m * i + j] = ProgramList[scrno].PixelData[m * (i + 1) + j];
                            }
                        }
                        for (int j = 0; j < m; j++)
                            ProgramList[scrno].PixelData[m * (y - 1) + j] = 0xFF;
                    }
                    #endregion
                }
                bitmap.Dispose();
                // Trailing screens whose pixel data is all 0xFF (fully dark) are dropped from the
                // frame count, searching back from the last screen and stopping at the first one
                // with a lit pixel; screen 0 is never checked. With 4 screens where screens 3 and
                // 2 are dark and screen 1 is not, the count goes 4, 3, 2 and stays 2.
                SerialParam.TotalFrameNum = ScreenParam.TotalScrNum;
                bool flag = true;
                int i2 = 1;
                while (flag && (i2 < ScreenParam.TotalScrNum))
                {
                    for (int j = 0; j < (x * y) / 8; j++)
                    {
                        if (ProgramList[ScreenParam.TotalScrNum - i2].PixelData[j] != 0xFF)
                            flag = false;
                    }
                    if (flag)
                        SerialParam.TotalFrameNum--;
                    i2++;
                }
                return true;
            }
            return false;
        }
        public void ConversionPixelData()
        {
            // The caption box is switched to black while it is captured so its background has red
            // 0 and packs as dark; its normal green colour has red 9 and would count as lit.
            textBox_Caption.BackColor = Color.Black;
            if (CaptionRegion.Enable)
                GetCaptionFontModel();
            textBox_Caption.BackColor = Color.FromArgb(9, 108, 0);

            // The per-screen capture below runs only when the single-strip path in
            // GetSpecialFontModel does not apply.
            if (!GetSpecialFontModel())
            {
                int scrno = ScreenParam.CurScrNo;
                // The screen box is black during capture for the same reason; its normal grey has
                // red 64.
                textBox_Screen.BackColor = Color.Black;
                // CurScrNo is used as the loop counter so each screen is loaded into the edit box
                // before it is captured, then restored to the saved value afterwards.
                for (ScreenParam.CurScrNo = 0; ScreenParam.CurScrNo < ScreenParam.TotalScrNum; ScreenParam.CurScrNo++)
                {
                    UpdateScreenEditBoxDisp(ScreenParam.CurScrNo);
                    GetProgramFontModel(ScreenParam.CurScrNo);
                }
                // In this path every screen is sent, so no trailing dark screens are trimmed.
                SerialParam.TotalFrameNum = ScreenParam.TotalScrNum;
                textBox_Screen.BackColor = Color.FromArgb(64, 64, 64);
                ScreenParam.CurScrNo = scrno;
                UpdateScreenEditBoxDisp(ScreenParam.CurScrNo);
            }
        }
        /// <summary>
        /// Captures the caption box as it appears on screen and packs it with the same bit rule as
        /// the program data, but with no vertical centring and no row shift.
        /// </summary>
        public void GetCaptionFontModel()
        {
            int i, j;
            int x = textBox_Caption.Width;
            int y = textBox_Caption.Height;
            Rectangle rect = new System.Drawing.Rectangle(0, 0, x, y);

            Bitmap bitmap = new Bitmap(x, y);
            Graphics g = Graphics.FromImage(bitmap);
            g.Clear(Color.Black);
            // The bitmap is cleared to black first, then the control paints itself over it.
            textBox_Caption.DrawToBitmap(bitmap, rect);
            Byte[] buf = new Byte[131072];
            for (i = 0; i < y; i++)
            {
                for (j = 0; j < x; j++)
                {
                    buf[i * x + j] = bitmap.GetPixel(j, i).R;
                }
            }
            g.Dispose();
            bitmap.Dispose();
            int temp = 0;
            int k = 0;
            // Any previous caption pixel data is replaced; its size is width times height divided
            // by 8.
            CaptionRegion.PixelData = new byte[x * y / 8];
            for (j = 0; j < (x * y) / 8; j++)
            {
                for (i = 0; i < 8; i++)
                {
                    if (buf[j * 8 + i] == 0)
                        temp = temp << 1;
                    else
                    {
                        temp = temp << 1;
                        temp = temp + 1;
                    }
                }
                CaptionRegion.PixelData[k++] = (byte)~temp;
                temp = 0;
            }
        }
        /// <summary>
        /// Captures textBox_Screen as currently shown into ProgramList[scrno].PixelData, so the
        /// caller must have loaded that screen into the box first, as ConversionPixelData does.
        /// </summary>
        public void GetProgramFontModel(int scrno)
        {
            int i, j;
            int x = textBox_Screen.Width;
            int y = textBox_Screen.Height;
            Rectangle rect = new System.Drawing.Rectangle(0, 0, x, y);

            Bitmap bitmap = new Bitmap(x, y);
            Graphics g = Graphics.FromImage(bitmap);
            g.Clear(Color.Black);
            textBox_Screen.DrawToBitmap(bitmap, rect);
            Byte[] buf = new Byte[131072];
            for (i = 0; i < y; i++)
            {
                for (j = 0; j < x; j++)
                {
                    buf[i * x + j] = bitmap.GetPixel(j, i).R;
                }
            }
            g.Dispose();
            bitmap.Dispose();
            int temp = 0;
            int k = 0;
            ProgramList[scrno].PixelData = new byte[x * y / 8];
            if (ProgramList[scrno].VerticalMode == 0)
            {
                for (j = 0; j < (x * y) / 8; j++)
                {
                    for (i = 0; i < 8; i++)
                    {
                        if (buf[j * 8 + i] == 0)
                            temp = temp << 1;
                        else
                        {
                            temp = temp << 1;
                            temp = temp + 1;
                        }
                    }
                    ProgramList[scrno].PixelData[k++] = (byte)~temp;
                    temp = 0;
                }
            }
            else
            {
                // Same centring as in GetSpecialFontModel: (y - LastPositY)/2 dark rows above,
                // LastPositY image rows, and the rest dark below.
                int i1 = (y - ProgramList[scrno].LastPositY) / 2;
                for (i = 0; i < i1 * x / 8; i++)
                    ProgramList[scrno].PixelData[k++] = 0xFF;
                for (j = 0; j < (ProgramList[scrno].LastPositY * x) / 8; j++)
                {
                    for (i = 0; i < 8; i++)
                    {
                        if (buf[j * 8 + i] == 0)
                            temp = temp << 1;
                        else
                        {
                            temp = (temp << 1);
                            temp = temp + 1;
                        }
                    }
                    ProgramList[scrno].PixelData[k++] = (byte)~temp;
                    temp = 0;
                }
                for (i = 0; i < ((y - i1 - ProgramList[scrno].LastPositY) * x) / 8; i++)
                    ProgramList[scrno].PixelData[k++] = 0xFF;
            }

            #region 第一行、第二行上下移
            // Same one-row shift as in GetSpecialFontModel, driven by ScreenParam.StartRowNum.
            int l = x / 8;
            if (ScreenParam.StartRowNum == 1)
            {
                for (i = y - 2; i >= 0; i--)
                {
                    for (j = 0; j < l; j++)
                    {
                        ProgramList[scrno].PixelData[l * (i + 1) + j] = ProgramList[scrno].PixelData[l * i + j];
                    }
                }
                for (j = 0; j < l; j++)
                    ProgramList[scrno].PixelData[j] = 0xFF;
            }
            else if (ScreenParam.StartRowNum == 2)
            {
                for (i = 0; i < y - 1; i++)
                {
                    for (j = 0; j < l; j++)
                    {
                        ProgramList[scrno].PixelData[l * i + j] = ProgramList[scrno].PixelData[l * (i + 1) + j];
                    }
                }
                for (j = 0; j < l; j++)
                    ProgramList[scrno].PixelData[l * (y - 1) + j] = 0xFF;
            }
            #endregion
        }

        // 串口通讯函数
        public bool SerialPortInit()
        {
            // Returns true only when it opened the port in this call; if the port is already open
            // it returns false and the short command senders that check it send nothing.
            try
            {
                if (SerialPort.IsOpen) return false;
                // 设置端口名字
                int serialNum = ScreenParam.CommNum + 1;
                // CommNum is zero-based, so CommNum 0 opens COM1.
                SerialPort.PortName = "COM" + serialNum.ToString();
                // 设置端口波特率
                SerialPort.BaudRate = 38400;
                // 设置接收缓冲区大小
                SerialPort.ReadBufferSize = 1024;
                // 设置发送缓冲区大小
                SerialPort.WriteBufferSize = 1024;
                // 接收数据包大小
                SerialPort.ReceivedBytesThreshold = 1;
                // The rate is fixed at 38400 here, and a threshold of 1 raises the received-data
                // event for each arriving byte.
                SerialPort.Open();

                // Receive counters are reset only after a successful open, so a new exchange
                // starts from an empty receive state.
                SerialParam.UartRxCnt = 0;
                SerialParam.UartRxLen = 0;
                return true;
            }
            catch (Exception ex)
            {
                // Any failure to set up or open the port shows a warning and returns false instead
                // of throwing.
                MessageBox.Show("串口被其它程序占用或此串口无效!  \n" + ex.Message, SoftwareName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }
        /// <summary>
        /// Sums the bytes from index 2 up to the two last bytes and stores the low 16 bits of the
        /// sum big-endian in those two bytes. For a reset frame with DeviceType 1 the sum is
        /// 0x10+0x01+0xFF+0x31 = 0x141, so the frame ends 0x01,0x41, replacing the 0xAA,0xBB
        /// placeholders.
        /// </summary>
        private void ConSum(ref byte[] buff, int len)
        {
            UInt32 j = 0;
            for (int i = 2; i < (len - 2); i++)
                j += buff[i];
            buff[len - 2] = (byte)(j >> 8);
            buff[len - 1] = (byte)(j);
        }
        /// <summary>
        /// Recomputes the same sum as ConSum over the same range and returns true only if both
        /// trailing bytes match.
        /// </summary>
        private bool DataSum(ref byte[] buff, int len)
        {
            UInt32 j = 0;
            for (int i = 2; i < (len - 2); i++)
                j += buff[i];
            if ((buff[len - 2] == (byte)(j >> 8)) && (buff[len - 1] == (byte)j))
                return true;
            else
                return false;
        }

        // 发送复位命令
        public void SendResetFrame()
        {
            if (true == SerialPortInit())
            {
                // The length bytes 0x00,0x10 give 16, the size of this array; the 0xFF bytes at 4
                // and 5 are placeholders, and byte 4 is overwritten with the device type.
                byte[] buff = { 0x64, 0x68,
								0x00, 0x10,
								0xFF, 0xFF,
								0x31,							// 命令码(功能码加指令码)
								0x00,0x00,0x00,0x00,0x00,0x00,0x00,	// 保留位
								0xAA,0xBB};
                buff[4] = ScreenParam.DeviceType;
                // The code of the last command sent is kept in SerialParam.SendInfoCode.
                SerialParam.SendInfoCode = buff[6];
                // The checksum must be computed after every payload byte is set, since it covers
                // them.
                ConSum(ref buff, buff.Length);
                SerialPort.Write(buff, 0, buff.Length);
            }
        }
        // 设置设备组内的设备序号
        public void SendSetDeviceNo()
        {
            // Same 16-byte frame layout as SendResetFrame, with command code 0x32 and no payload.
            if (true == SerialPortInit())
            {
                byte[] buff = { 0x64, 0x68,
								0x00, 0x10,
								0xFF, 0xFF,
								0x32,							// 命令码(功能码加指令码)
								0x00,0x00,0x00,0x00,0x00,0x00,0x00,	// 保留位
								0xAA,0xBB};
                buff[4] = ScreenParam.DeviceType;
                SerialParam.SendInfoCode = buff[6];
                ConSum(ref buff, buff.Length);
                SerialPort.Write(buff, 0, buff.Length);
            }
        }
        // 下载显示屏参数
        public bool SendLoadScreenParam()
        {
            if (true == SerialPortInit())
            {
                // This frame is 18 bytes, matching its length byte 0x12, with nine payload bytes.
                byte[] buff = { 0x64, 0x68,
								0x00, 0x12,
								0xFF, 0xFF,
								0x33,							// 命令码(功能码加指令码)
								0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,   // 保留位
								0xAA,0xBB};
                buff[4] = ScreenParam.DeviceType;
                SerialParam.SendInfoCode = buff[6];

                // Width and height are sent in units of 8 pixels, so a 128 by 32 screen sends 16
                // and 4.
                buff[7] = (byte)(ScreenParam.Width / 8);
                buff[8] = (byte)(ScreenParam.Height / 8);
                buff[9] = ScreenParam.ScrType;					// 屏幕类型
                buff[10] = ScreenParam.OEnableMode;				// 输出使能模式
                buff[11] = ScreenParam.DataMode;				// 数据模式
                buff[12] = ScreenParam.ScanMode;				// 行扫描模式
                buff[13] = ScreenParam.ScanDirt;				// 行扫描方向
                // The marquee speed and segment length are sent as the stored value plus one, so a
                // stored 0 goes out as 1.
                buff[14] = (byte)(ScreenParam.MarqueeSpeed + 1);				// 移动字幕区移速
                buff[15] = (byte)(ScreenParam.MarqueeSegmentLength + 1);		// 移动字幕区1字幕段宽
                ConSum(ref buff, buff.Length);
                SerialPort.Write(buff, 0, buff.Length);
                return true;
            }
            return false;
        }
        // 读取屏幕参数
        public void SendReadScreenParam()
        {
            // Same 16-byte layout with command code 0x34 and no payload.
            if (true == SerialPortInit())
            {
                byte[] buff = { 0x64, 0x68,
								0x00, 0x10,
								0xFF, 0xFF,
								0x34,							// 命令码(功能码加指令码)
								0x00,0x00,0x00,0x00,0x00,0x00,0x00,	// 保留位
								0xAA,0xBB};
                buff[4] = ScreenParam.DeviceType;
                SerialParam.SendInfoCode = buff[6];
                ConSum(ref buff, buff.Length);
                SerialPort.Write(buff, 0, buff.Length);
            }
        }
        // 下载系统时间
        public void SendAdjustTimeParam()
        {
            if (true == SerialPortInit())
            {
                // The time is taken once so all fields come from the same moment.
                DateTime dt = DateTime.Now;
                byte[] buff = { 0x64, 0x68,
								0x00, 0x10,
								0xFF, 0xFF,
								0x37,							// 命令码(功能码加指令码)
								0x00,0x00,0x00,0x00,0x00,0x00,0x00,   // 保留位
								0xAA,0xBB};
                buff[4] = ScreenParam.DeviceType;
                SerialParam.SendInfoCode = buff[6];
                // The year is sent as an offset from 2000 in one byte.
                buff[7] = (byte)(dt.Year - 2000);					// Year
                buff[8] = (byte)dt.Month;					        // Mon
                buff[9] = (byte)dt.Day;						        // Day
                // The weekday byte comes from WeekTypeConversion applied to the DayOfWeek enum
                // name.
                buff[10] = WeekTypeConversion(dt.DayOfWeek.ToString());	// Week
                buff[11] = (byte)dt.Hour;					        // Hour
                buff[12] = (byte)dt.Minute;						    // Min
                buff[13] = (byte)dt.Second;						    // Sec
                ConSum(ref buff, buff.Length);
                SerialPort.Write(buff, 0, buff.Length);
            }
        }
        // 开关机命令
        public void SendSwithScreen(bool on)
        {
            if (true == SerialPortInit())
            {
                byte[] buff = { 0x64, 0x68,
								0x00, 0x10,
								0xFF, 0xFF,
								0x38,							// 命令码(功能码加指令码)
								0x00,0x00,0x00,0x00,0x00,0x00,0x00,	// 保留位
								0xAA,0xBB};
                buff[4] = ScreenParam.DeviceType;
                SerialParam.SendInfoCode = buff[6];
                // Byte 7 is 1 to switch on and stays 0 to switch off.
                if (on) buff[7] = 1;
                // OpenScreenFlag is updated only when the port was opened in this call.
                OpenScreenFlag = on;
                ConSum(ref buff, buff.Length);
                SerialPort.Write(buff, 0, buff.Length);
            }
        }
        // 自动开关机设置
        public void SendAutoSwithScreen()
        {
            if (true == SerialPortInit())
            {
                byte[] buff = { 0x64, 0x68,
								0x00, 0x10,
								0xFF, 0xFF,
								0x39,							// 命令码(功能码加指令码)
								0x00,0x00,0x00,0x00,0x00,0x00,0x00,	// 保留位
								0xAA,0xBB};
                buff[4] = ScreenParam.DeviceType;
                SerialParam.SendInfoCode = buff[6];
                // Payload is the enable flag followed by the on hour, on minute, off hour and off
                // minute, in that order.
                buff[7] = PublicParam.OnTimeEnable;
                buff[8] = PublicParam.OnTimeHour;
                buff[9] = PublicParam.OnTimeMin;
                buff[10] = PublicParam.OffTimeHour;
                buff[11] = PublicParam.OffTimeMin;
                ConSum(ref buff, buff.Length);
                SerialPort.Write(buff, 0, buff.Length);
            }
        }
        // 下载屏幕亮度调节值
        public void SendAdjustBrightFrame()
        {
            if (true == SerialPortInit())
            {
                byte[] buff = { 0x64, 0x68,
								0x00, 0x10,
								0xFF, 0xFF,
								0x3A,							// 命令码(功能码加指令码)
								0x00,0x00,0x00,0x00,0x00,0x00,0x00,	// 保留位
								0xAA,0xBB};
                buff[4] = ScreenParam.DeviceType;
                SerialParam.SendInfoCode = buff[6];
                buff[7] = ScreenParam.BrightVal;				// 屏幕亮度值(0 - 7)
                ConSum(ref buff, buff.Length);
                SerialPort.Write(buff, 0, buff.Length);
            }
        }
        // 读取当前运行状态
        public void ReadRunStateFrame()
        {
            // Same 16-byte layout with command code 0x3D and no payload.
            if (true == SerialPortInit())
            {
                byte[] buff = { 0x64, 0x68,
								0x00, 0x10,
								0xFF, 0xFF,
								0x3D,							// 命令码(功能码加指令码)
								0x00,0x00,0x00,0x00,0x00,0x00,0x00,	// 保留位
								0xAA,0xBB};
                buff[4] = ScreenParam.DeviceType;
                SerialParam.SendInfoCode = buff[6];
                ConSum(ref buff, buff.Length);
                SerialPort.Write(buff, 0, buff.Length);
            }
        }
        // 发数据开始
        public void SendDataStartFrame()
        {
            // Opens the port for the data transfer; the region, program and end frames written
            // after it reuse the open port.
            if (true == SerialPortInit())
            {
                byte[] buff = { 0x64, 0x68,
								0x00, 0x10,
								0xFF, 0xFF,
								0x3E,							// 命令码(功能码加指令码)
								0x00,0x00,0x00,0x00,0x00,0x00,0x00,	// 保留位
								0xAA,0xBB};
                buff[4] = ScreenParam.DeviceType;
                SerialParam.SendInfoCode = buff[6];
                ConSum(ref buff, buff.Length);
                SerialPort.Write(buff, 0, buff.Length);
            }
        }
        // 发数据结束
        public void SendDataEndFrame()
        {
            // Unlike the command senders, this writes without calling SerialPortInit, so the port
            // must already be open.
            byte[] buff = { 0x64, 0x68,
							0x00, 0x10,
							0xFF, 0xFF,
							0x3F,								// 命令码(功能码加指令码)
							0x00,0x00,0x00,0x00,0x00,0x00,0x00,	// 保留位
							0xAA,0xBB
						  };
            buff[4] = ScreenParam.DeviceType;
            SerialParam.SendInfoCode = buff[6];
            ConSum(ref buff, buff.Length);
            SerialPort.Write(buff, 0, buff.Length);
        }
        // 时间区数据下传
        public void SendRegionTimeFrame(byte prio)
        {
            // Built field by field rather than from a template; the length fits in byte 3 because
            // the frame is 24 bytes.
            byte[] buff = new byte[24];
            buff[0] = 0x64;
            buff[1] = 0x68;
            buff[2] = 0x00;
            buff[3] = (byte)buff.Length;
            buff[4] = ScreenParam.DeviceType;
            buff[5] = 0xFF;
            buff[6] = 0x52;							// 命令码(功能码加指令码)
            SerialParam.SendInfoCode = buff[6];
            buff[7] = prio;
            // The time region is always placed at 0,0.
            buff[8] = 0;                			// XSTAT
            buff[9] = 0;                			// XSTAT
            buff[10] = 0;               			// YSTAT
            buff[11] = 0;                			// YSTAT
            // Sizes are split into high and low bytes; a width of 96 gives 0 and 96.
            buff[12] = (byte)(pictureBox_Time.Width / 256);               // XSIZE_H
            buff[13] = (byte)(pictureBox_Time.Width % 256);               // XSIZE_L
            buff[14] = (byte)(pictureBox_Time.Height / 256);              // YSIZE_H
            buff[15] = (byte)(pictureBox_Time.Height % 256);              // YSIZE_L
            buff[16] = TimeRegion.DispMode;                               // 时间显示颜色
            for (int i = 0; i < 5; i++)
                buff[17 + i] = 0;
            ConSum(ref buff, buff.Length);
            SerialPort.Write(buff, 0, buff.Length);
        }
        // 标题区数据下传
        public void SendRegionCaptionFrame(byte prio)
        {
            byte j = 0;
            // Header frame of 26 bytes, followed on the port by a 4-byte block and then the
            // caption pixel data.
            byte[] buff1 = new byte[26];
            buff1[0] = 0x64;
            buff1[1] = 0x68;
            // The length field counts the header, the 4-byte block and the pixel data, though the
            // checksum covers only the header; 256 pixel bytes give 286, sent as 0x01,0x1E.
            int len1 = buff1.Length + CaptionRegion.PixelData.Length + 4;
            buff1[2] = (byte)(len1 / 256);
            buff1[3] = (byte)(len1 % 256);
            buff1[4] = ScreenParam.DeviceType;
            buff1[5] = 0xFF;
            buff1[6] = 0x51;						               // 命令码(功能码加指令码)
            buff1[7] = prio;
            buff1[8] = (byte)(textBox_Caption.Left / 256);         // XSTAT
            buff1[9] = (byte)(textBox_Caption.Left % 256);         // XSTAT
            buff1[10] = (byte)(textBox_Caption.Top / 256);         // YSTAT
            buff1[11] = (byte)(textBox_Caption.Top % 256);         // YSTAT
            buff1[12] = (byte)(textBox_Caption.Width / 256);       // XSIZE_H
            buff1[13] = (byte)(textBox_Caption.Width % 256);     // XSIZE_L
            buff1[14] = (byte)(textBox_Caption.Height / 256);            // YSIZE_H
            buff1[15] = (byte)(textBox_Caption.Height % 256);            // YSIZE_L
            // Bytes 16 to 19 are fixed here, where the program frame carries the frame count and
            // frame number.
            buff1[16] = 0;
            buff1[17] = 0x01;
            buff1[18] = 0;
            buff1[19] = 0;
            for (j = 0; j < 4; j++)
                buff1[20 + j] = 0;
            ConSum(ref buff1, buff1.Length);
            SerialPort.Write(buff1, 0, buff1.Length);

            // Fixed four bytes in the slot where program frames carry stunt mode, speed, stay time
            // and marquee flag.
            byte[] buff2 = new byte[4];
            buff2[0] = 0x01;
            buff2[1] = 0x01;
            buff2[2] = 0xFF;
            buff2[3] = 0x0;
            SerialPort.Write(buff2, 0, 4);
            int len2 = CaptionRegion.PixelData.Length;
            // Data of 1024 bytes or more is written in 1024-byte pieces and then the remainder;
            // 2560 bytes go out as writes at 0 and 1024 and a final 512 at 2048.
            if (len2 < 1024)
                SerialPort.Write(CaptionRegion.PixelData, 0, CaptionRegion.PixelData.Length);
            else
            {
                for (j = 0; j < len2 / 1024; j++)
                    SerialPort.Write(CaptionRegion.PixelData, j * 1024, 1024);
                SerialPort.Write(CaptionRegion.PixelData, j * 1024, len2 % 1024);
            }
            // SendInfoCode is set only after all caption data has been written.
            SerialParam.SendInfoCode = 0x51;
        }
        // 节目数据下传
        public void SendProgramInfoFrame(int scrno, byte prio)
        {
            byte j = 0;
            byte[] buff1 = new byte[26];
            buff1[0] = 0x64;
            buff1[1] = 0x68;
            // Same length rule as the caption frame: header, 4-byte block and pixel data together.
            int len1 = buff1.Length + ProgramList[scrno].PixelData.Length + 4;
            buff1[2] = (byte)(len1 / 256);
            buff1[3] = (byte)(len1 % 256);
            buff1[4] = ScreenParam.DeviceType;
            buff1[5] = 0xFF;
            buff1[6] = 0x50;						// 命令码(功能码加指令码)
            buff1[7] = prio;
            buff1[8] = (byte)(textBox_Screen.Left / 256);         // XSTAT
            buff1[9] = (byte)(textBox_Screen.Left % 256);         // XSTAT
            buff1[10] = (byte)(textBox_Screen.Top / 256);         // YSTAT
            buff1[11] = (byte)(textBox_Screen.Top % 256);         // YSTAT
            buff1[12] = (byte)(textBox_Screen.Width / 256);       // XSIZE_H
            buff1[13] = (byte)(textBox_Screen.Width % 256);     // XSIZE_L
            buff1[14] = (byte)(textBox_Screen.Height / 256);            // YSIZE_H
            buff1[15] = (byte)(textBox_Screen.Height % 256);            // YSIZE_L
            // The total frame count and this frame's number are sent as big-endian 16-bit values;
            // frame 3 of 5 gives 0,5 and 0,3.
            buff1[16] = (byte)(SerialParam.TotalFrameNum / 256);
            buff1[17] = (byte)(SerialParam.TotalFrameNum % 256);
            buff1[18] = (byte)(scrno / 256);            // 命令数据（帧号）
            buff1[19] = (byte)(scrno % 256);
            for (j = 0; j < 4; j++)
                buff1[20 + j] = 0;
            ConSum(ref buff1, buff1.Length);
            SerialPort.Write(buff1, 0, buff1.Length);

            byte[] buff2 = new byte[4];
            // The per-screen display settings go in the 4-byte block between the header and the
            // pixel data.
            buff2[0] = ProgramList[scrno].StuntMode;
            buff2[1] = ProgramList[scrno].RunSpeed;
            buff2[2] = ProgramList[scrno].StayTime;
            buff2[3] = ProgramList[scrno].MarqueeEnable;
            SerialPort.Write(buff2, 0, 4);
            int len2 = ProgramList[scrno].PixelData.Length;
            // Same 1024-byte chunking as the caption data.
            if (len2 < 1024)
                SerialPort.Write(ProgramList[scrno].PixelData, 0, ProgramList[scrno].PixelData.Length);
            else
            {
                for (j = 0; j < len2 / 1024; j++)
                    SerialPort.Write(ProgramList[scrno].PixelData, j * 1024, 1024);
                SerialPort.Write(ProgramList[scrno].PixelData, j * 1024, len2 % 1024);
            }
            // Set after the whole frame and its data have been written.
            SerialParam.SendInfoCode = 0x50;
        }
    }
}
