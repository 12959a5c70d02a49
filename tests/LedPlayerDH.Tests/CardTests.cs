/*
 * Drives the main window through its menu items, toolbar buttons and dialogs, then reads private
 * state with Ui.Get to check what reached the card. That state lives in three places: the form,
 * its SerialParam object, and the card object held in the form's SerialPort field. Each test runs
 * inside Ui.Run and opens a form with Ui.Start. Every click that talks to the card finishes later,
 * so the helpers pump messages until SerialParam.SendInfoCode is back to 0 and the status bar
 * shows the expected text. StartWithCard loads the form's screen parameters into the card first,
 * because a card whose size was never set rejects programs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DH_LED_Player;
using Xunit;

//串口功能：经由主窗口的菜单和按钮，控制卡由 stubs/SerialPort.cs 替身扮演
public class CardTests
{
    /// <summary>
    /// Card returns the object in the form's SerialPort field. The assertions read its fields
    /// (WidthDiv8, Screens, PowerOn, ResetCount and so on) to see which commands it received and
    /// with what values.
    /// </summary>
    static object Card(MainForm form) { return Ui.Get<object>(form, "SerialPort"); }
    static string Status(MainForm form) { return Ui.Get<ToolStripStatusLabel>(form, "StateSystemInfo").Text; }
    /// <summary>
    /// A nonzero SendInfoCode means an exchange with the card is still running, and the helpers
    /// treat 0 as idle. Waiting on this as well as on the status text keeps a test from reading the
    /// card halfway through an exchange.
    /// </summary>
    static byte Sending(MainForm form) { return Ui.Get<byte>(Ui.Get<object>(form, "SerialParam"), "SendInfoCode"); }

    //等待串口空闲，状态栏显示 status
    static void Done(MainForm form, string status, int ms = 10000)
    {
        // The pump stops after ms milliseconds at most. If the condition was never met, the Assert
        // below reports the status text actually shown instead of the test hanging.
        Ui.Pump(() => Sending(form) == 0 && Status(form) == status, ms);
        Assert.Equal(status, Status(form));
    }

    //节目发送完：状态栏是否显示“所有节目发送”一步，取决于定时器在卡的应答之间是否刷新过它
    static void Sent(MainForm form)
    {
        // Only idleness is awaited here, because the last status shown after a program send may be
        // either of two texts.
        Ui.Pump(() => Sending(form) == 0);
        Assert.Contains(Status(form), new[] { "所有节目发送完成!", "发送节目完成!" });
    }

    //重设屏参：把主窗口的屏参加载到卡中
    static MainForm StartWithCard()
    {
        var form = Ui.Start();
        Ui.Click(form, "重设屏参RToolStripMenuItem");
        Done(form, "加载屏参完成!");
        // The form starts with a 512×64 screen, and the card stores each size divided by 8, so it
        // should hold 64 and 8.
        Assert.Equal(512 / 8, Ui.Get<byte>(Card(form), "WidthDiv8"));
        Assert.Equal(64 / 8, Ui.Get<byte>(Card(form), "HeightDiv8"));
        return form;
    }

    [Fact]
    public void SendPutsEveryScreenCaptionAndClockOnTheCard()
    {
        Ui.Run(() =>
        {
            var form = StartWithCard();
            Ui.Get<CheckBox>(form, "checkBox_Caption16Height").Checked = true;
            Ui.Get<CheckBox>(form, "checkBox_TimeEnable").Checked = true;
            // Eight lines are more than one screen holds beside a 16-dot caption, so Submit must
            // split them into several screens. The range check only requires between 2 and 8.
            Ui.Get<TextBox>(form, "textBox_Screen").Text = string.Join("\r\n", Enumerable.Range(1, 8).Select(i => "第" + i + "行节目内容"));
            // The same text is copied into richTextBox_Screen, which is the box Submit takes its
            // text from in EditTests' Submitted helper.
            Ui.Get<RichTextBox>(form, "richTextBox_Screen").Text = Ui.Get<TextBox>(form, "textBox_Screen").Text;
            Ui.Click(form, "toolStripButton_Submit");
            int screens = form.ScreenParam.TotalScrNum;
            Assert.InRange(screens, 2, 8);

            Ui.Click(form, "toolStripButton_Send");
            Sent(form);
            var card = Card(form);
            // Screens maps each screen index to the bytes the card received for it: a 4-byte
            // header followed by one bit per dot of textBox_Screen.
            var held = Ui.Get<Dictionary<int, byte[]>>(card, "Screens");
            Assert.Equal(screens, held.Count);
            var box = Ui.Get<TextBox>(form, "textBox_Screen");
            // Example: with the clock enabled the edit box starts 64 dots in, leaving 448 of 512,
            // and a 16-dot caption leaves 48 rows. That gives 4 + 448·48/8 = 2692 bytes per
            // screen.
            Assert.All(held.Values, s => Assert.Equal(4 + box.Width * box.Height / 8, s.Length));
            // A byte of 0xFF counts as eight blank dots here, so any other byte after the header
            // shows that text was drawn.
            Assert.Contains(held.Values, s => s.Skip(4).Any(b => b != 0xFF));       //点阵中有字
            // The caption arrives with no header: the caption box width times 16 rows, at 8 dots
            // per byte.
            Assert.Equal(Ui.Get<TextBox>(form, "textBox_Caption").Width * 16 / 8, Ui.Get<byte[]>(card, "Caption").Length);
            // Byte 4 of the clock region carries the clock mode. Enabling the clock selects mode 1
            // unless another mode box is checked.
            Assert.Equal(1, Ui.Get<byte[]>(card, "ClockRegion")[4]);                 //字符模式
            Assert.True(Ui.Get<bool>(card, "ProgramEnded"));
            var bar = Ui.Get<ToolStripProgressBar>(form, "ProgressBar");
            // A full progress bar shows that every step of the send was counted.
            Assert.Equal(bar.Maximum, bar.Value);

            Ui.Get<RichTextBox>(form, "richTextBox_Screen").Text = "一幕";
            Ui.Click(form, "toolStripButton_Submit");
            // The same dictionary object, read before this send, must now hold one entry. A send
            // therefore replaces the card's screens instead of adding to them.
            Ui.Click(form, "单机发送SToolStripMenuItem");                             //发送→单机发送
            Sent(form);
            Assert.Single(held);
        });
    }

    [Fact]
    public void SendErrorPaths()
    {
        Ui.Run(() =>
        {
            var form = Ui.Start();
            // With nothing submitted, Send only shows a dialog and starts no exchange with the
            // card.
            Assert.Equal(new[] { "发送前，请先提交节目！ " }, Ui.Dialogs(() => Ui.Click(form, "toolStripButton_Send")));

            Ui.Click(form, "toolStripButton_Submit");
            // Without a screen-parameter reset the card's size is still 0×0, so the card refuses
            // the program. The send ends in failure, shows one dialog, and leaves the card holding
            // no screens.
            var seen = Ui.Dialogs(() =>                                                 //新卡尺寸为0×0
            {
                Ui.Click(form, "toolStripButton_Send");
                Done(form, "发送节目失败!");
            });
            Assert.Equal(new[] { "屏幕尺寸不符!\r\n 请设置屏参! " }, seen);
            Assert.Empty(Ui.Get<Dictionary<int, byte[]>>(Card(form), "Screens"));

            // Port number 1 has no card attached. The longer 15-second limit leaves room for the
            // exchange to give up, after which the progress bar is reset to 0.
            form.CommNum = 1;                                                           //COM2 上没有控制卡
            Ui.Click(form, "toolStripButton_Send");
            Done(form, "发送节目失败!", 15000);
            Assert.Equal(0, Ui.Get<ToolStripProgressBar>(form, "ProgressBar").Value);
        });
    }

    [Fact]
    public void ClockPowerAndReset()
    {
        Ui.Run(() =>
        {
            var form = Ui.Start();
            var card = Card(form);
            Ui.Click(form, "toolStripButton_AdjustTime");
            Done(form, "校准时间完成!");
            // Calibrating writes the PC's time into the card's Clock; it must be no more than 5
            // seconds old.
            Assert.InRange((DateTime.Now - Ui.Get<DateTime>(card, "Clock")).TotalSeconds, 0, 5);
            Ui.Click(form, "校准时钟TtoolStripMenuItem");
            Done(form, "校准时间完成!");

            // Toolbar buttons and menu items send the same power commands. Each one is checked
            // through both the status text and the card's PowerOn flag.
            Ui.Click(form, "toolStripButton_CloseScreen");
            Done(form, "关机完成!");
            Assert.False(Ui.Get<bool>(card, "PowerOn"));
            Ui.Click(form, "强制开机OToolStripMenuItem");
            Done(form, "开机完成!");
            Assert.True(Ui.Get<bool>(card, "PowerOn"));
            Ui.Click(form, "强制关机QToolStripMenuItem");
            Done(form, "关机完成!");
            Ui.Click(form, "toolStripButton_OpenScreen");
            Done(form, "开机完成!");
            Assert.True(Ui.Get<bool>(card, "PowerOn"));

            Ui.Click(form, "系统复位RToolStripMenuItem");
            Done(form, "复位控制器完成!");
            // ResetCount is 1 after exactly one reset command.
            Assert.Equal(1, Ui.Get<int>(card, "ResetCount"));
        });
    }

    [Fact]
    public void TimedOnOffReachesCardAndIsKept()
    {
        Ui.Run(() =>
        {
            var form = Ui.Start();
            // Ui.Dialogs gathers the text or title of every dialog and message box shown during
            // the click. The handler works on the timed on/off dialog while it is open.
            var seen = Ui.Dialogs(() => Ui.Click(form, "定时开关TToolStripMenuItem"), dialog =>
            {
                Ui.Get<CheckBox>(dialog, "checkBox_Enable").Checked = true;
                Ui.Get<DateTimePicker>(dialog, "dateTimePicker_OnTime").Value = new DateTime(2026, 1, 1, 7, 15, 0);
                // An off time earlier than the on time raises the warning.
                Ui.Get<DateTimePicker>(dialog, "dateTimePicker_OffTime").Value = new DateTime(2026, 1, 1, 6, 0, 0);   //早于开机：警告
                Ui.Get<DateTimePicker>(dialog, "dateTimePicker_OffTime").Value = new DateTime(2026, 1, 1, 22, 45, 0);
                // Moving the on time past 22:45 raises the warning again and pushes the off time
                // later, to 23:00. Setting the on time back to 7:15 then leaves the off time at
                // 23:00, which the card check below confirms.
                Ui.Get<DateTimePicker>(dialog, "dateTimePicker_OnTime").Value = new DateTime(2026, 1, 1, 23, 0, 0);     //开机晚于关机：警告，关机随之推后
                Ui.Get<DateTimePicker>(dialog, "dateTimePicker_OnTime").Value = new DateTime(2026, 1, 1, 7, 15, 0);
                Ui.Get<Button>(dialog, "button_Send").PerformClick();
            });
            Assert.Equal(new[] { "定时开关显示屏", "关机时间必须大于开机时间!", "关机时间必须大于开机时间!" }, seen);
            Done(form, "定时开关完成!");
            var card = Card(form);
            // The card holds the enable flag 1, on time 7:15 and off time 23:00, each as a
            // separate byte.
            Assert.Equal(new byte[] { 1, 7, 15, 23, 0 }, new[] { "OnTimeEnable", "OnTimeHour", "OnTimeMin", "OffTimeHour", "OffTimeMin" }.Select(n => Ui.Get<byte>(card, n)));

            Ui.Dialogs(() => Ui.Click(form, "定时开关TToolStripMenuItem"), dialog =>  //再次打开时显示保存的时间
            {
                Assert.True(Ui.Get<CheckBox>(dialog, "checkBox_Enable").Checked);
                Assert.Equal(new TimeSpan(7, 15, 0), Ui.Get<DateTimePicker>(dialog, "dateTimePicker_OnTime").Value.TimeOfDay);
                Assert.Equal(new TimeSpan(23, 0, 0), Ui.Get<DateTimePicker>(dialog, "dateTimePicker_OffTime").Value.TimeOfDay);
                dialog.Close();
            });
        });
    }

    [Fact]
    public void TimedOnOffIniDefaultsAndKeepsOtherLines()
    {
        Ui.Run(() =>
        {
            // A second section repeats the OnTime key, so only the value under [SwithForm] may
            // reach the dialog.
            System.IO.File.WriteAllText("SwithForm.ini", "[Other]\nOnTime=01:00:00\n\n[SwithForm]\nOnTime=09:10:00\n");
            var form = Ui.Start();
            Ui.Dialogs(() => Ui.Click(form, "定时开关TToolStripMenuItem"), dialog =>
            {
                Assert.Equal(new TimeSpan(9, 10, 0), Ui.Get<DateTimePicker>(dialog, "dateTimePicker_OnTime").Value.TimeOfDay);
                // The file has no OffTime or enable key, so the dialog falls back to 18:30:30 and
                // leaves enable unchecked.
                Assert.Equal(new TimeSpan(18, 30, 30), Ui.Get<DateTimePicker>(dialog, "dateTimePicker_OffTime").Value.TimeOfDay);   //缺省
                Assert.False(Ui.Get<CheckBox>(dialog, "checkBox_Enable").Checked);
                dialog.Close();
            });
            var lines = System.IO.File.ReadAllLines("SwithForm.ini");
            // After the dialog closes, the other section and the blank line are kept as they were.
            // The [SwithForm] section is rewritten with three keys in this order, spelled as they
            // stand.
            Assert.Equal(new[] { "[Other]", "OnTime=01:00:00", "", "[SwithForm]" }, lines.Take(4));
            Assert.Equal(new[] { "OnTime", "OnTimeEnble", "OffTime" }, lines.Skip(4).Select(l => l.Split('=')[0]));
        });
    }

    [Fact]
    public void ScreenParametersLoadAndRead()
    {
        Ui.Run(() =>
        {
            var form = Ui.Start();
            // Each click opens a password dialog. The handler enters text and presses OK, but the
            // settings dialog never follows, so this input is refused and asked for again each
            // time.
            var asked = Ui.Dialogs(() => { Ui.Click(form, "设置屏参ToolStripMenuItem"); Ui.Click(form, "设置屏参ToolStripMenuItem"); }, dialog =>   //密码不对：每次都再问
            {
                if (!(dialog is InputForm)) { dialog.Close(); return; }
                Ui.Get<TextBox>(dialog, "textBox_Input").Text = "888888";
                Ui.Get<Button>(dialog, "button_OK").PerformClick();
            });
            Assert.Equal(new[] { "密码对话框", "密码对话框" }, asked);
            var card = Card(form);
            var seen = Ui.Dialogs(() => Ui.Click(form, "设置屏参ToolStripMenuItem"), dialog =>
            {
                // Setting PasswordIsRight and closing the dialog passes the check, so the settings
                // dialog opens next.
                if (dialog is InputForm) { ((InputForm)dialog).PasswordIsRight = true; dialog.Close(); return; }   //测试从密码校验之后开始
                // The width is rounded down to a multiple of 8: 260/8 is 32 in integer division,
                // which gives 256 and shows as 256×32.
                Ui.Get<NumericUpDown>(dialog, "numericUpDown_Width").Value = 260;
                Ui.Get<NumericUpDown>(dialog, "numericUpDown_Height").Value = 32;
                Ui.Get<ComboBox>(dialog, "comboBox_DeviceType").SelectedIndex = 3;
                Ui.Get<ComboBox>(dialog, "comboBox_ScanDirt").SelectedIndex = 1;
                Ui.Get<NumericUpDown>(dialog, "numericUpDown_MarqueeSpeed").Value = 4;
                Ui.Get<Button>(dialog, "button_Send").PerformClick();
                Done(form, "加载屏参完成!");
                Assert.Equal("256×32   LORDELIX-E2", Ui.Get<ToolStripStatusLabel>(form, "StateScreenSizeInfo").Text);

                // The dialog values are changed and then Read is pressed. Reading must bring back
                // the card's 256 and 4, replacing the edited values.
                Ui.Get<NumericUpDown>(dialog, "numericUpDown_Width").Value = 128;
                Ui.Get<NumericUpDown>(dialog, "numericUpDown_MarqueeSpeed").Value = 0;
                Ui.Get<Button>(dialog, "button_Read").PerformClick();
                Done(form, "读取屏参完成!");
                Assert.Equal(256, Ui.Get<NumericUpDown>(dialog, "numericUpDown_Width").Value);
                Assert.Equal(4, Ui.Get<NumericUpDown>(dialog, "numericUpDown_MarqueeSpeed").Value);
                dialog.Close();
            });
            Assert.Equal(new[] { "密码对话框", "设置屏参" }, seen);
            // Once the password has been accepted, the settings dialog opens without asking again.
            Assert.Equal(new[] { "设置屏参" }, Ui.Dialogs(() => Ui.Click(form, "设置屏参ToolStripMenuItem")));   //密码对过一次，不再问
            // On a 32-dot-high screen the 32-dot caption box is disabled.
            Assert.False(Ui.Get<CheckBox>(form, "checkBox_Caption32Height").Enabled);      //32点高的屏只能用16点高字幕
            Ui.Get<CheckBox>(form, "checkBox_Caption16Height").Checked = true;          //16点高的节目编辑框
            Ui.Get<RichTextBox>(form, "richTextBox_Screen").Text = "第一行\r\n第二行";
            Ui.Click(form, "toolStripButton_Submit");
            Assert.Equal(2, form.ScreenParam.TotalScrNum);
            Assert.Equal(new[] { "第一行", "第二行" }, new[] { 0, 1 }.Select(i => Ui.Screen<string>(form, i, "StrData").Trim()));
            Ui.Click(form, "toolStripButton_Send");
            Sent(form);
            Assert.Equal(2, Ui.Get<Dictionary<int, byte[]>>(card, "Screens").Count);
            // The card holds 256/8 = 32 and 32/8 = 4, together with the device type, scan
            // direction and marquee speed chosen in the dialog.
            Assert.Equal(new byte[] { 32, 4, 3, 1, 4 }, new[] { "WidthDiv8", "HeightDiv8", "DeviceType", "ScanDirt", "MarqueeSpeed" }.Select(n => Ui.Get<byte>(card, n)));
        });
    }

    [Fact]
    public void BrightnessAndAdvancedOptions()
    {
        Ui.Run(() =>
        {
            var form = StartWithCard();
            var card = Card(form);
            Ui.Dialogs(() => Ui.Click(form, "调整亮度BtoolStripMenuItem"), dialog =>
            {
                // Brightness has 8 levels, 0 to 7, so the saved value 10 is shown as 7.
                Assert.Equal(7, Ui.Get<TrackBar>(dialog, "trackBar_Bright").Value);    //保存的10超出8级，取7
                Ui.Get<TrackBar>(dialog, "trackBar_Bright").Value = 5;
                Ui.Get<Button>(dialog, "button_Send").PerformClick();
            });
            Done(form, "调整亮度完成!");
            Assert.Equal(5, Ui.Get<byte>(card, "Bright"));
            Assert.Equal(5, form.ScreenBright);

            // The state text is captured inside the dialog handler so it can be checked after the
            // dialog closes.
            string state = null;
            Ui.Dialogs(() => Ui.Click(form, "高级ToolStripMenuItem"), dialog =>
            {
                Ui.Get<Button>(dialog, "button_ReadState").PerformClick();
                Done(form, "读取控制器状态完成!");
                state = Ui.Get<TextBox>(dialog, "textBox_RunState").Text;
                Ui.Get<Button>(dialog, "button_SetDeviceNo").PerformClick();
                Done(form, "设置设备编号完成!");
                dialog.Close();
            });
            // The run state is hex bytes separated by spaces, with lines ending in CRLF. The first
            // line holds device type 02 and number 00; the next starts with 0x40 = 512/8, 08 =
            // 64/8, then the device type.
            Assert.StartsWith("02 00 \r\n40 08 02 ", state);                          //设备类型、编号，然后 512/8、64/8、设备类型
            // The brightness of 5 just sent must appear after the first line break.
            Assert.Contains(" 05 ", state.Substring(state.IndexOf("\r\n")));         //亮度
        });
    }
}
