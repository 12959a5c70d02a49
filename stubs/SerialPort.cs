// 替身（stand-in）：本文件不是真正的串口，而是串口加上其后的LED控制卡。
// 仅在非Windows平台编译（见 LedPlayerDH.csproj），使 MainForm 的 SerialPort 在这里绑定到它，
// 在Windows上仍绑定到真正的 System.IO.Ports.SerialPort。
// 它只实现程序调用的成员；对程序写入的每一帧（帧格式见 MainForm 的 Send… 方法与 SerialPort_DataReceived）按控制卡的方式处理：
// 收齐一帧、校验累加和（错误的帧不应答）、保存帧所设置的内容，并以 SerialPort_DataReceived
// 所读的格式应答。每收一帧在标准错误输出写一行，说明卡收到了什么。
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

namespace System.IO.Ports
{
    public class SerialPort : Component
    {
        /// <summary>
        /// These are plain fields with no checks, and only PortName is read here. In the real
        /// class, setting PortName or a buffer size while the port is open throws.
        /// ReceivedBytesThreshold is also ignored: an event follows every write that leaves reply
        /// bytes.
        /// </summary>
        public string PortName = "COM1";
        public int BaudRate = 9600;
        public int ReadBufferSize = 4096;
        public int WriteBufferSize = 2048;
        public int ReceivedBytesThreshold = 1;
        public event SerialDataReceivedEventHandler DataReceived;
        public string CardPort = "COM1";                    //控制卡所接的串口，其它串口上没有应答

        //控制卡所保存的内容
        public byte WidthDiv8, HeightDiv8;                  //屏幕尺寸（新卡为0×0）
        public byte DeviceType, DeviceNo, ScrType, OEnableMode, DataMode, ScanMode, ScanDirt;
        public byte MarqueeSpeed, MarqueeSegmentLength, Bright;
        public bool PowerOn = true;
        public byte OnTimeEnable, OnTimeHour, OnTimeMin, OffTimeHour, OffTimeMin;
        public DateTime Clock;                              //校准后的时钟
        public byte Week;
        public int ResetCount;
        public byte[] ClockRegion;                          //时钟分区帧：x, y, 宽, 高, 模式
        public byte[] Caption;                              //分区字幕点阵
        public Dictionary<int, byte[]> Screens = new Dictionary<int, byte[]>();   //各幕：4字节特技参数 + 点阵
        public int TotalFrames;
        public bool ProgramEnded;

        private bool isOpen;
        private List<byte> frame = new List<byte>();         //正在接收的帧
        private Queue<byte> reply = new Queue<byte>();       //待读取的应答
        private SynchronizationContext context;

        public SerialPort(IContainer container)
        {
            container.Add(this);
        }

        public bool IsOpen
        {
            get { return isOpen; }
        }

        public void Open()
        {
            if (isOpen) throw new InvalidOperationException("The port is already open.");
            // Open accepts any port name without touching hardware, unlike the real class, which
            // fails for a port that does not exist. The context captured here decides where
            // DataReceived runs.
            context = SynchronizationContext.Current ?? new SynchronizationContext();
            isOpen = true;
        }

        public void Close()
        {
            isOpen = false;
            frame.Clear();
            reply.Clear();
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            if (!isOpen) throw new InvalidOperationException("The port is closed.");
            int n = 0;
            while (n < count && reply.Count > 0) buffer[offset + n++] = reply.Dequeue();
            return n;
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (!isOpen) throw new InvalidOperationException("The port is closed.");
            // Unlike a real port, bytes written under any name but CardPort are dropped without
            // error.
            if (PortName != CardPort) return;
            for (int i = 0; i < count; i++)
            {
                frame.Add(buffer[offset + i]);
                if (frame.Count == 1 && frame[0] != 0x64) frame.Clear();     //等待帧头
                else if (frame.Count >= 4 && frame.Count == (frame[2] << 8 | frame[3]))
                {
                    byte[] f = frame.ToArray();
                    frame.Clear();
                    Take(f);
                }
            }
            if (reply.Count > 0) context.Post(RaiseDataReceived, null);
        }

        private void RaiseDataReceived(object state)
        {
            int left = reply.Count;
            while (isOpen && left > 0 && DataReceived != null)
            {
                // The handler runs through the context captured in Open, which is the UI thread
                // under WinForms, and it gets null event args. The real class raises the event on
                // a pool thread with a SerialDataReceivedEventArgs.
                DataReceived(this, null);
                if (reply.Count >= left) break;                     //处理程序未读取
                left = reply.Count;
            }
        }

        private static bool SumIsRight(byte[] f, int len)
        {
            int sum = 0;
            for (int i = 2; i < len - 2; i++) sum += f[i];
            return f[len - 2] == (byte)(sum >> 8) && f[len - 1] == (byte)sum;
        }

        private void Take(byte[] f)
        {
            byte cmd = f[6];
            bool region = cmd == 0x50 || cmd == 0x51;           //节目与字幕帧：累加和只含26字节帧头
            if (f.Length < 16 || !SumIsRight(f, region ? 26 : f.Length))
            {
                Console.Error.WriteLine("LED卡: 命令0x{0:X2} 累加和错误，不应答", cmd);
                return;
            }
            byte[] data = null;
            string info;
            switch (cmd)
            {
                case 0x31: ResetCount++; info = "复位"; break;
                case 0x32: DeviceNo = f[7]; info = "设备编号 " + DeviceNo; break;
                case 0x33:
                    WidthDiv8 = f[7]; HeightDiv8 = f[8]; DeviceType = f[4];
                    ScrType = f[9]; OEnableMode = f[10]; DataMode = f[11]; ScanMode = f[12]; ScanDirt = f[13];
                    MarqueeSpeed = (byte)(f[14] - 1); MarqueeSegmentLength = (byte)(f[15] - 1);
                    info = "加载屏参 " + WidthDiv8 * 8 + "×" + HeightDiv8 * 8 + " 设备类型" + DeviceType + " 屏型" + ScrType
                         + " OE" + OEnableMode + " 数据" + DataMode + " 扫描" + ScanMode + "/" + ScanDirt
                         + " 字幕移速" + MarqueeSpeed + " 段宽" + MarqueeSegmentLength;
                    break;
                case 0x34:
                    data = new byte[] { WidthDiv8, HeightDiv8, DeviceType, ScrType, OEnableMode, DataMode, ScanMode, ScanDirt, MarqueeSpeed, MarqueeSegmentLength };
                    info = "读取屏参";
                    break;
                case 0x37:
                    Clock = new DateTime(2000 + f[7], f[8], f[9], f[11], f[12], f[13]);
                    Week = f[10];
                    info = "校准时钟 " + Clock.ToString("yyyy-MM-dd HH:mm:ss") + " 星期" + Week;
                    break;
                case 0x38: PowerOn = f[7] == 1; info = PowerOn ? "开机" : "关机"; break;
                case 0x39:
                    OnTimeEnable = f[7]; OnTimeHour = f[8]; OnTimeMin = f[9]; OffTimeHour = f[10]; OffTimeMin = f[11];
                    info = "定时开关 使能" + OnTimeEnable + " 开机" + OnTimeHour + ":" + OnTimeMin.ToString("00") + " 关机" + OffTimeHour + ":" + OffTimeMin.ToString("00");
                    break;
                case 0x3A: Bright = f[7]; info = "亮度 " + Bright; break;
                case 0x3D: data = RunState(); info = "读取状态"; break;
                case 0x3E:
                    Screens.Clear(); Caption = null; ClockRegion = null; ProgramEnded = false;
                    data = new byte[] { WidthDiv8, HeightDiv8 };
                    info = "开始接收节目，本卡尺寸 " + WidthDiv8 * 8 + "×" + HeightDiv8 * 8;
                    break;
                case 0x3F: ProgramEnded = true; info = "节目接收完成，共" + Screens.Count + "幕"; break;
                case 0x50:
                    TotalFrames = f[16] << 8 | f[17];
                    int no = f[18] << 8 | f[19];
                    Screens[no] = Sub(f, 26, f.Length - 26);
                    info = "第" + (no + 1) + "幕(共" + TotalFrames + "幕) 特技" + f[26] + " 速度" + f[27] + " 停留" + f[28] + " 跑边" + f[29] + " 点阵" + (f.Length - 30) + "字节";
                    break;
                case 0x51:
                    Caption = Sub(f, 30, f.Length - 30);
                    info = "分区字幕 " + Size(f) + " 点阵" + Caption.Length + "字节";
                    break;
                case 0x52:
                    ClockRegion = new byte[] { f[9], f[11], f[13], f[15], f[16] };
                    info = "分区时钟 " + Size(f) + " 模式" + f[16];
                    break;
                default: info = "未知命令"; break;
            }
            Console.Error.WriteLine("LED卡: 命令0x{0:X2} {1}", cmd, info);
            Answer(cmd, data ?? new byte[0]);
        }

        private static string Size(byte[] f)
        {
            return "x" + (f[8] << 8 | f[9]) + " y" + (f[10] << 8 | f[11]) + " " + (f[12] << 8 | f[13]) + "×" + (f[14] << 8 | f[15]);
        }

        private static byte[] Sub(byte[] f, int start, int len)
        {
            byte[] b = new byte[len];
            Array.Copy(f, start, b, 0, len);
            return b;
        }

        private byte[] RunState()                               //由卡中保存的内容得出32个状态字节
        {
            byte[] s = new byte[32];
            byte[] held = { WidthDiv8, HeightDiv8, DeviceType, ScrType, OEnableMode, DataMode, ScanMode, ScanDirt,
                            MarqueeSpeed, MarqueeSegmentLength, Bright, (byte)(PowerOn ? 1 : 0),
                            OnTimeEnable, OnTimeHour, OnTimeMin, OffTimeHour, OffTimeMin,
                            (byte)(Clock.Year % 100), (byte)Clock.Month, (byte)Clock.Day, Week, (byte)Clock.Hour, (byte)Clock.Minute, (byte)Clock.Second,
                            (byte)Screens.Count, (byte)(Caption != null ? 1 : 0), (byte)(ClockRegion != null ? ClockRegion[4] : 0),
                            DeviceNo, (byte)ResetCount };
            held.CopyTo(s, 0);
            return s;
        }

        private void Answer(byte cmd, byte[] data)              //应答：'a' 's' 长度 设备类型 设备编号 命令 数据 累加和
        {
            byte[] r = new byte[6 + data.Length + 2];
            r[0] = (byte)'a'; r[1] = (byte)'s'; r[2] = (byte)r.Length; r[3] = DeviceType; r[4] = DeviceNo; r[5] = cmd;
            data.CopyTo(r, 6);
            int sum = 0;
            for (int i = 2; i < r.Length - 2; i++) sum += r[i];
            r[r.Length - 2] = (byte)(sum >> 8);
            r[r.Length - 1] = (byte)sum;
            foreach (byte b in r) reply.Enqueue(b);
        }
    }
}
