/*
 * Exercises editing in the main window by setting controls and clicking toolbar buttons and menu
 * items by name. Results are checked in control state, in per-screen fields read with Ui.Screen,
 * and in files and the registry. Submitted starts a form and submits text, which splits it into
 * screens listed under the first node of treeView_ProgramList. Select picks one of those nodes and
 * pumps messages so the selection is handled before the editors are read. Tests that check what
 * survives an exit close the form and start again with Ui.Start(false).
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DH_LED_Player;
using Microsoft.Win32;
using Xunit;

//编辑功能：经由主窗口的按钮、菜单和控件
public class EditTests
{
    /// <summary>
    /// Eight lines, joined with CRLF, are enough to fill more than one screen.
    /// </summary>
    static readonly string Text8 = string.Join("\r\n", Enumerable.Range(1, 8).Select(i => "第" + i + "行节目内容"));

    static T C<T>(MainForm form, string name) { return Ui.Get<T>(form, name); }

    static MainForm Submitted(string text)
    {
        var form = Ui.Start();
        C<RichTextBox>(form, "richTextBox_Screen").Text = text;
        Ui.Click(form, "toolStripButton_Submit");
        return form;
    }

    static void Select(MainForm form, int no)
    {
        var tree = C<TreeView>(form, "treeView_ProgramList");
        tree.SelectedNode = tree.Nodes[0].Nodes[no];
        // DoEvents lets the tree's selection change be handled before the caller reads the
        // editors.
        Application.DoEvents();
    }

    [Fact]
    public void ExitKeepsParametersAndTextsForNextStart()
    {
        Ui.Run(() =>
        {
            var form = Ui.Start();
            C<CheckBox>(form, "checkBox_Caption32Height").Checked = true;
            C<CheckBox>(form, "checkBox_TimeEnable").Checked = true;
            C<CheckBox>(form, "checkBox_TimeMode2").Checked = true;
            C<RichTextBox>(form, "richTextBox_Screen").Text = "保存的节目";
            C<TextBox>(form, "textBox_Caption").Text = "保存的字幕";
            // Screen width and device type are set directly on the form, so the exit must store
            // them and the next start must show 384×64 with that device's name.
            form.ScreenWidth = 384;
            form.DeviceType = 3;
            Ui.Click(form, "退出EToolStripMenuItem");
            Assert.True(form.IsDisposed);

            form = Ui.Start(false);
            Assert.Equal("384×64   LORDELIX-E2", C<ToolStripStatusLabel>(form, "StateScreenSizeInfo").Text);
            Assert.True(C<CheckBox>(form, "checkBox_Caption32Height").Checked);
            Assert.True(C<CheckBox>(form, "checkBox_TimeMode2").Checked);
            // A 32-dot caption pushes the edit box down to start at row 32.
            Assert.Equal(32, C<TextBox>(form, "textBox_Screen").Top);
            Assert.Equal("保存的节目", C<TextBox>(form, "textBox_Screen").Text);
            Assert.Equal("保存的字幕", C<TextBox>(form, "textBox_Caption").Text);
            Ui.Click(form, "toolStripButton_Exit");
            // The width is stored in the registry as a string, not a number.
            Assert.Equal("384", Registry.LocalMachine.OpenSubKey("Software\\WELTANIX").GetValue("ScreenWidth"));
        });
    }

    [Fact]
    public void NewClearsTextRegionsAndList()
    {
        Ui.Run(() =>
        {
            var form = Submitted(Text8);
            C<CheckBox>(form, "checkBox_Caption16Height").Checked = true;
            C<CheckBox>(form, "checkBox_TimeEnable").Checked = true;
            Ui.Click(form, "新建NToolStripMenuItem");
            Assert.Equal("", C<TextBox>(form, "textBox_Screen").Text);
            Assert.Equal("", C<TextBox>(form, "textBox_Caption").Text);
            Assert.False(C<CheckBox>(form, "checkBox_Caption16Height").Checked);
            Assert.False(C<CheckBox>(form, "checkBox_TimeEnable").Checked);
            Assert.False(C<PictureBox>(form, "pictureBox_Time").Visible);
            Assert.Empty(C<TreeView>(form, "treeView_ProgramList").Nodes[0].Nodes);
            // The status text ends with a space, as do several dialog texts checked below.
            Assert.Equal("新建文件完成! ", C<ToolStripStatusLabel>(form, "StateSystemInfo").Text);
        });
    }

    [Fact]
    public void SubmitSplitsTextIntoScreens()
    {
        Ui.Run(() =>
        {
            var form = Submitted(Text8);
            int n = form.ScreenParam.TotalScrNum;
            Assert.InRange(n, 2, 8);
            var nodes = C<TreeView>(form, "treeView_ProgramList").Nodes[0].Nodes.Cast<TreeNode>().Select(t => t.Text);
            Assert.Equal(Enumerable.Range(1, n).Select(i => "第" + i + "幕"), nodes);
            // Joining every screen's StrData rebuilds the submitted text. Line breaks are
            // normalised to \n on both sides because the split may store them either way.
            string joined = string.Concat(Enumerable.Range(0, n).Select(i => Ui.Screen<string>(form, i, "StrData")));
            Assert.Equal(Text8.Replace("\r\n", "\n"), joined.Replace("\r\n", "\n"));
            Assert.StartsWith("第1行", Ui.Screen<string>(form, 0, "StrData"));
            // The first screen starts the text but cannot hold all eight lines.
            Assert.DoesNotContain("第8行", Ui.Screen<string>(form, 0, "StrData"));

            // 1000 lines exceed the program's capacity, so the count stops at MaxScreenNum. The
            // last, full screen counts toward it, and the tree shows the same number of nodes.
            form = Submitted(string.Join("\r\n", Enumerable.Range(1, 1000).Select(i => "第" + i + "行")));    //填满所有幕：最后一幕也计入
            Assert.Equal(MainForm.MaxScreenNum, form.ScreenParam.TotalScrNum);
            Assert.Equal(MainForm.MaxScreenNum, C<TreeView>(form, "treeView_ProgramList").Nodes[0].Nodes.Count);

            Ui.Click(form, "新建NToolStripMenuItem");
            // Submitting empty text shows a dialog and leaves zero screens.
            Assert.Equal(new[] { "节目为空，请输编辑内容！ " }, Ui.Dialogs(() => Ui.Click(form, "toolStripButton_Submit")));
            Assert.Equal(0, form.ScreenParam.TotalScrNum);
        });
    }

    [Fact]
    public void SelectScreenAndKeepEffectsPerScreenOrForAll()
    {
        Ui.Run(() =>
        {
            var form = Submitted(Text8);
            Select(form, 1);
            Assert.Equal(Ui.Screen<string>(form, 1, "StrData"), C<TextBox>(form, "textBox_Screen").Text);

            // With unity mode at index 0, an effect chosen while screen 1 is selected is also
            // written to screen 0.
            C<ComboBox>(form, "comboBox_StuntMode").SelectedIndex = 3;                  //模式一致=是
            Assert.Equal(3, Ui.Screen<byte>(form, 0, "StuntMode"));
            // At index 1 the settings apply only to the selected screen: screen 1 gets RunSpeed 2
            // while screen 0 keeps 7.
            C<ComboBox>(form, "comboBox_UnityMode").SelectedIndex = 1;                  //模式一致=否
            C<ComboBox>(form, "comboBox_RunSpeed").SelectedIndex = 2;
            C<ComboBox>(form, "comboBox_StayTime").SelectedIndex = 5;
            Assert.Equal(7, Ui.Screen<byte>(form, 0, "RunSpeed"));
            Assert.Equal(2, Ui.Screen<byte>(form, 1, "RunSpeed"));

            // Selecting a screen loads its own stored settings back into the combo boxes.
            Select(form, 0);
            Assert.Equal(7, C<ComboBox>(form, "comboBox_RunSpeed").SelectedIndex);
            Select(form, 1);
            Assert.Equal(2, C<ComboBox>(form, "comboBox_RunSpeed").SelectedIndex);
            Assert.Equal(5, C<ComboBox>(form, "comboBox_StayTime").SelectedIndex);
        });
    }

    [Fact]
    public void DeleteCurrentScreen()
    {
        Ui.Run(() =>
        {
            var form = Submitted(Text8);
            int n = form.ScreenParam.TotalScrNum;
            string second = Ui.Screen<string>(form, 1, "StrData");
            // Each screen keeps its own settings, so after deleting screen 0 the old screen 1 must
            // move up together with them.
            C<ComboBox>(form, "comboBox_UnityMode").SelectedIndex = 1;                  //模式一致=否：各幕设置随其内容上移
            Select(form, 1);
            C<ComboBox>(form, "comboBox_StuntMode").SelectedIndex = 5;
            C<ComboBox>(form, "comboBox_StayTime").SelectedIndex = 3;
            // Middle sets HorizontalMode 1 on the selected screen 1.
            Ui.Click(form, "toolStripButton_Middle");
            Select(form, 0);
            C<ComboBox>(form, "comboBox_StuntMode").SelectedIndex = 2;
            // The confirmation names the screen 1-based, so index 0 appears as screen 1.
            Assert.Equal(new[] { "确定删除第 1 幕内容吗？ " }, Ui.Dialogs(() => Ui.Click(form, "toolStripButton_Delete")));
            Assert.Equal(n - 1, form.ScreenParam.TotalScrNum);
            Assert.Equal(second, Ui.Screen<string>(form, 0, "StrData"));
            // Index 0 now holds the old screen 1's text and its effect 5, stay time 3 and
            // centring. Screen 0's effect 2 is gone with it.
            Assert.Equal(new byte[] { 5, 3, 1 }, new[] { "StuntMode", "StayTime", "HorizontalMode" }.Select(f => Ui.Screen<byte>(form, 0, f)));
            Assert.Equal(n - 1, C<TreeView>(form, "treeView_ProgramList").Nodes[0].Nodes.Count);

            Ui.Click(form, "新建NToolStripMenuItem");
            // Deleting from an empty list only shows a dialog.
            Assert.Equal(new[] { "节目列表已无内容！" }, Ui.Dialogs(() => Ui.Click(form, "toolStripButton_Delete")));
        });
    }

    [Fact]
    public void FontOfScreenAndCaption()
    {
        Ui.Run(() =>
        {
            var form = Submitted(Text8);
            var dialog = C<FontDialog>(form, "fontDialog_Screen");
            // choose opens the font dialog from the toolbar, sets the form's fontDialog_Screen to
            // the given font and closes the dialog that was shown.
            Action<Font> choose = font => Ui.Dialogs(() => Ui.Click(form, "toolStripButton_Font"), d => { dialog.Font = font; d.Close(); });

            choose(new Font("宋体", 9F));
            Assert.Equal(9F, C<TextBox>(form, "textBox_Screen").Font.Size);
            Assert.Equal(9F, Ui.Screen<Font>(form, 1, "TextFont").Size);                 //模式一致：所有幕
            // The first text in seen comes from the font dialog itself, and the second is the
            // warning. A 72-point font is too tall for the edit box, so the 9-point font stays.
            var seen = Ui.Dialogs(() => Ui.Click(form, "toolStripButton_Font"), d => { dialog.Font = new Font("宋体", 72F); d.Close(); });
            Assert.Equal(new[] { "字高超出节目编辑框，请选择较小字体！" }, seen.Skip(1));
            Assert.Equal(9F, C<TextBox>(form, "textBox_Screen").Font.Size);

            C<CheckBox>(form, "checkBox_Caption16Height").Checked = true;
            var caption = C<TextBox>(form, "textBox_Caption");
            // A mouse click on the caption box, raised through its OnMouseClick, makes the caption
            // the target of the font button.
            Ui.Call(caption, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            // 36 points is too tall for the 16-dot caption.
            seen = Ui.Dialogs(() => Ui.Click(form, "toolStripButton_Font"), d => { dialog.Font = new Font("宋体", 36F); d.Close(); });
            Assert.Equal(new[] { "字高超出字幕编辑框，请选择较小字体！" }, seen.Skip(1));
            choose(new Font("宋体", 8F));
            Assert.Equal(8F, caption.Font.Size);
            // The caption's font change leaves the edit box's font as it was.
            Assert.Equal(9F, C<TextBox>(form, "textBox_Screen").Font.Size);
        });
    }

    [Fact]
    public void AlignScreenAndCaption()
    {
        Ui.Run(() =>
        {
            var form = Submitted(Text8);
            var screen = C<TextBox>(form, "textBox_Screen");
            Ui.Click(form, "toolStripButton_Middle");
            Assert.Equal(HorizontalAlignment.Center, screen.TextAlign);
            // Middle maps to HorizontalMode 1; it reaches screen 1 too because unity mode is on.
            // Right maps to 2, as the file test shows.
            Assert.Equal(1, Ui.Screen<byte>(form, 1, "HorizontalMode"));
            Ui.Click(form, "toolStripButton_Right");
            Assert.Equal(HorizontalAlignment.Right, screen.TextAlign);
            // Vertical sets VerticalMode 1 and leaves its button checked.
            Ui.Click(form, "toolStripButton_Vertical");
            Assert.Equal(1, Ui.Screen<byte>(form, 0, "VerticalMode"));
            Assert.True(C<ToolStripButton>(form, "toolStripButton_Vertical").Checked);
            Ui.Click(form, "toolStripButton_Left");
            Assert.Equal(HorizontalAlignment.Left, screen.TextAlign);

            C<CheckBox>(form, "checkBox_Caption16Height").Checked = true;
            var caption = C<TextBox>(form, "textBox_Caption");
            // Focus plus DoEvents makes the caption the target of the alignment buttons, so the
            // edit box keeps its left alignment.
            caption.Focus();
            Application.DoEvents();
            Ui.Click(form, "toolStripButton_Middle");
            Assert.Equal(HorizontalAlignment.Center, caption.TextAlign);
            Assert.Equal(HorizontalAlignment.Left, screen.TextAlign);
            Ui.Click(form, "toolStripButton_Vertical");
            // With the caption focused, Vertical changes CaptionRegion's VerticalMode. Screen 0
            // keeps the HorizontalMode 0 set by Left earlier.
            Assert.Equal(0, Ui.Screen<byte>(form, 0, "HorizontalMode"));
            Assert.Equal(1, Ui.Get<byte>(Ui.Get<object>(form, "CaptionRegion"), "VerticalMode"));
        });
    }

    [Fact]
    public void CaptionRegionHeights()
    {
        Ui.Run(() =>
        {
            var form = Ui.Start();
            var screen = C<TextBox>(form, "textBox_Screen");
            var caption = C<TextBox>(form, "textBox_Caption");
            // The height boxes exclude each other. Each one places the edit box at row h with 64 −
            // h rows; for example, 48 leaves a 16-row edit box.
            foreach (var h in new[] { 16, 32, 48 })
            {
                C<CheckBox>(form, "checkBox_Caption" + h + "Height").Checked = true;
                // A Mono text box is at least one line (19 dots) tall, so a 16-dot caption may
                // measure up to 19.
                Assert.InRange(caption.Height, h, Math.Max(h, 19));                     //Mono的文本框至少一行高(19点)
                Assert.Equal(h, screen.Top);
                Assert.Equal(64 - h, screen.Height);
            }
            // Checking 48 cleared 32. The 64 and 80 boxes are disabled because the screen is only
            // 64 dots high.
            Assert.False(C<CheckBox>(form, "checkBox_Caption32Height").Checked);
            Assert.False(C<CheckBox>(form, "checkBox_Caption64Height").Enabled);
            Assert.False(C<CheckBox>(form, "checkBox_Caption80Height").Enabled);
            // Clearing the checked height hides the caption and gives the edit box all 64 rows.
            C<CheckBox>(form, "checkBox_Caption48Height").Checked = false;
            Assert.False(caption.Visible);
            Assert.Equal(64, screen.Height);

            C<CheckBox>(form, "checkBox_Caption16Height").Checked = true;
            // A 16-dot caption holds one line, so the extra lines are dropped.
            caption.Text = "第一行\r\n第二行\r\n第三行";                              //16点高只容一行
            Assert.DoesNotContain("第二行", caption.Text);
            Assert.StartsWith("第一行", caption.Text);
        });
    }

    [Fact]
    public void ClockRegionModes()
    {
        Ui.Run(() =>
        {
            var form = Ui.Start();
            var time = C<TextBox>(form, "textBox_Time");
            var picture = C<PictureBox>(form, "pictureBox_Time");
            var screen = C<TextBox>(form, "textBox_Screen");
            // Enabling the clock picks character mode, shows a 64-dot clock picture and shifts the
            // edit box right by the same 64 dots.
            C<CheckBox>(form, "checkBox_TimeEnable").Checked = true;                    //字符模式
            Assert.True(picture.Visible);
            Assert.Equal(64, picture.Width);
            Assert.Equal(64, screen.Left);
            Assert.Contains(DateTime.Now.ToString("yy-MM-dd"), time.Text);
            Assert.Contains(":", time.Text);
            // The mode boxes exclude each other. Chinese-character mode widens the picture to 96
            // and shows the year followed by the year character.
            C<CheckBox>(form, "checkBox_TimeMode2").Checked = true;                     //汉字模式
            Assert.False(C<CheckBox>(form, "checkBox_TimeMode1").Checked);
            Assert.Equal(96, picture.Width);
            Assert.Contains(DateTime.Now.ToString("yy") + "年", time.Text);
            C<CheckBox>(form, "checkBox_TimeMode3").Checked = true;                     //模拟时钟
            Assert.Equal(64, picture.Width);
            // The combined clock needs more than 64 dots of height, so its box is disabled.
            Assert.False(C<CheckBox>(form, "checkBox_TimeMode4").Enabled);              //64点高不够组合时钟
            C<CheckBox>(form, "checkBox_TimeEnable").Checked = false;
            Assert.False(picture.Visible);
            Assert.Equal(0, screen.Left);
            // The form exits before the registry is written, so the next start reads the 96×96
            // size stored below.
            Ui.Click(form, "退出EToolStripMenuItem");

            using (var key = Registry.LocalMachine.CreateSubKey("Software\\WELTANIX"))
            {
                key.SetValue("ScreenWidth", "96");
                key.SetValue("ScreenHeight", "96");
            }
            form = Ui.Start(false);
            C<CheckBox>(form, "checkBox_TimeEnable").Checked = true;
            // The 96-dot-wide screen is narrower than the 112 dots character mode 2 needs.
            Assert.False(C<CheckBox>(form, "checkBox_TimeMode2").Enabled);              //宽度不足112点
            C<CheckBox>(form, "checkBox_TimeMode4").Checked = true;                     //组合时钟
            // The combined clock uses an 80-dot picture and shows the date label.
            Assert.Equal(80, C<PictureBox>(form, "pictureBox_Time").Width);
            Assert.True(C<Label>(form, "label_RegionDate").Visible);
        });
    }

    [Fact]
    public void SaveAndOpenDhFile()
    {
        Ui.Run(() =>
        {
            var form = Ui.Start();
            // Saving before any submit gives one dialog. Saving with empty text gives another.
            Assert.Equal(new[] { "请提交编辑的节目！ " }, Ui.Dialogs(() => Ui.Click(form, "保存SToolStripMenuItem")));
            C<RichTextBox>(form, "richTextBox_Screen").Text = "";
            Assert.Equal(new[] { "请输入节目内容！ " }, Ui.Dialogs(() => Ui.Click(form, "toolStripButton_Save")));

            form = Submitted(Text8);
            C<CheckBox>(form, "checkBox_Caption32Height").Checked = true;
            C<CheckBox>(form, "checkBox_TimeEnable").Checked = true;
            C<TextBox>(form, "textBox_Caption").Text = "字幕";
            Ui.Call(C<TextBox>(form, "textBox_Caption"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Ui.Dialogs(() => Ui.Click(form, "toolStripButton_Font"), d => { C<FontDialog>(form, "fontDialog_Screen").Font = new Font("宋体", 10F, FontStyle.Bold); d.Close(); });
            C<ComboBox>(form, "comboBox_StuntMode").SelectedIndex = 4;
            Ui.Click(form, "toolStripButton_Right");
            // The height is saved as four hex digits, so 96 (0x60) appears as 0060.
            form.ScreenHeight = 96;
            string file = Path.Combine(Ui.Dir, "节目.dh");
            // ChooseFile fills the shown file dialog with the given path.
            Ui.Dialogs(() => Ui.Click(form, "toolStripButton_Save"), d => Ui.ChooseFile(d, file));
            Assert.Equal("文件保存完成! ", C<ToolStripStatusLabel>(form, "StateSystemInfo").Text);
            string saved = File.ReadAllText(file);
            Assert.Contains("ScreenHeight:0060", saved);
            // The caption text sits between CaptionText: and CaptionTextOver in the part after the
            // REGION CAPTION marker.
            Assert.Contains("CaptionText:字幕CaptionTextOver", saved.Substring(saved.IndexOf("REGION CAPTION")));

            form = Ui.Start();
            Ui.Dialogs(() => Ui.Click(form, "打开OToolStripMenuItem"), d => Ui.ChooseFile(d, file));
            Assert.Equal("文件打开完成! ", C<ToolStripStatusLabel>(form, "StateSystemInfo").Text);
            Assert.Equal(96, form.ScreenHeight);
            Assert.Equal("字幕", C<TextBox>(form, "textBox_Caption").Text);
            Assert.Equal(10F, C<TextBox>(form, "textBox_Caption").Font.Size);
            Assert.True(C<TextBox>(form, "textBox_Caption").Font.Bold);
            Assert.True(C<CheckBox>(form, "checkBox_Caption32Height").Checked);
            // The clock, enabled without choosing a mode, is restored in mode 1.
            Assert.True(C<CheckBox>(form, "checkBox_TimeMode1").Checked);
            Assert.Equal(4, Ui.Screen<byte>(form, 1, "StuntMode"));
            // Right alignment was saved as HorizontalMode 2.
            Assert.Equal(2, Ui.Screen<byte>(form, 1, "HorizontalMode"));
            Assert.True(form.ScreenParam.TotalScrNum > 0);
            Assert.Equal(Text8.Replace("\r\n", "\n"), C<RichTextBox>(form, "richTextBox_Screen").Text.Replace("\r\n", "\n"));

            string old = Path.Combine(Ui.Dir, "old.dh");                                //旧版本：没有参数行
            // A file without parameter lines still loads. The text between ProgramText: and
            // ProgramTextOver becomes one screen, and the hex width 0100 is read as 256.
            File.WriteAllText(old, "WELTANIX LED PLAYER\nScreenWidth:0100\nProgramText:旧节目ProgramTextOver\n");
            form = Ui.Start();
            Ui.Dialogs(() => Ui.Click(form, "toolStripButton_Open"), d => Ui.ChooseFile(d, old));
            Assert.Equal("旧节目", C<RichTextBox>(form, "richTextBox_Screen").Text);
            Assert.Equal(1, form.ScreenParam.TotalScrNum);
            Assert.Equal(256, form.ScreenWidth);

            string txt = Path.Combine(Ui.Dir, "节目.txt");                               //文本文件：没有任何标记
            // A text file with no markers is loaded whole into the editor.
            File.WriteAllText(txt, "第一行\n第二行");
            Ui.Dialogs(() => Ui.Click(form, "toolStripButton_Open"), d => Ui.ChooseFile(d, txt));
            Assert.Equal("文件打开完成! ", C<ToolStripStatusLabel>(form, "StateSystemInfo").Text);
            Assert.Equal("第一行\n第二行", C<RichTextBox>(form, "richTextBox_Screen").Text.Replace("\r\n", "\n"));

            // The text is submitted so Save passes its checks. The path is then replaced by a
            // directory, so writing fails with a single dialog and the editor text is left
            // unchanged.
            Ui.Click(form, "toolStripButton_Submit");                                    //写不进文件：报错，不显示保存完成
            File.Delete(txt);
            Directory.CreateDirectory(txt);
            Assert.Single(Ui.Dialogs(() => Ui.Click(form, "toolStripButton_Save")));
            Assert.NotEqual("文件保存完成! ", C<ToolStripStatusLabel>(form, "StateSystemInfo").Text);
            Assert.Equal("第一行\n第二行", C<RichTextBox>(form, "richTextBox_Screen").Text.Replace("\r\n", "\n"));
        });
    }

    [Fact]
    public void AboutBox()
    {
        Ui.Run(() =>
        {
            var form = Ui.Start();
            var seen = Ui.Dialogs(() => Ui.Click(form, "关于AToolStripMenuItem"));
            // The about box must be the only dialog shown, and its text includes the product
            // version line.
            Assert.Contains("Product Version：2.09d", Assert.Single(seen));
        });
    }
}
