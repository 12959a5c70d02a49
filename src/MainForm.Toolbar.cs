/*
 * Runs the form's toolbar: saving the program to a .dh text file, deleting a page, setting font
 * and alignment on the caption box or the current page, submitting the edited text, and sending it
 * or control commands to the screen. Submit must run before Send, because it sets PromSubmitFlag
 * and calls UpdateScreenNum, which splits textBox_Screen's text into pages that fit the box height
 * and fills ProgramList and ScreenParam.TotalScrNum. The formatting buttons change either
 * CaptionRegion or ProgramList[ScreenParam.CurScrNo], chosen by which box has focus.
 * UpdateScreenEditBoxDisp copies a stored page's settings back into the editor and buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DH_LED_Player
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes the whole program as a text file. richTextBox_Screen serves as a scratch buffer:
        /// a header of screen, time, caption and per-page settings is built in it, followed by the
        /// program text, and the result is written to DhFilePath. Afterwards the buffer is given
        /// back its program text.
        /// </summary>
        private void toolStripButton_Save_Click(object sender, EventArgs e)
        {
            // textBox_Screen and richTextBox_Screen mirror each other, and ScreenFocusFlag decides
            // which one holds the latest edit. Copying here makes ProgramText below match what the
            // user sees.
            if (PublicParam.ScreenFocusFlag) richTextBox_Screen.Lines = textBox_Screen.Lines;
            
            // Saved before the buffer is cleared, so it can be both appended to the file and
            // restored into the box at the end.
            string ProgramText = richTextBox_Screen.Text;
            string CaptionText = textBox_Caption.Text;

            // Saving needs both text and a submitted page count, since the PROGRAM LIST section
            // loops over TotalScrNum entries of ProgramList.
            if (ProgramText == "") MessageBox.Show("请输入节目内容！ ", SoftwareName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            else if(ScreenParam.TotalScrNum == 0) MessageBox.Show("请提交编辑的节目！ ", SoftwareName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            else
            {
                // An empty DhFilePath means no file has been chosen yet; once one is chosen, later
                // saves write to it without asking.
                if (DhFilePath == "")
                {
                    SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                    saveFileDialog1.InitialDirectory = "";

                    //设置文件类型 
                    saveFileDialog1.Filter = "dh files (*.dh)|*.dh"; 
              
                    //设置默认文件类型显示顺序 
                    saveFileDialog1.FilterIndex = 2; 
              
                    //保存对话框是否记忆上次打开的目录 
                    saveFileDialog1.RestoreDirectory = true; 
              
                    //点了保存按钮进入 
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK && saveFileDialog1.FileName.Length > 0) 
                    { 
                        // Writes the bare program text first. The same file is overwritten with
                        // the full format by WriteAllText below.
                        try 
                        { 
                            //保存richTextBox_Screen的内容为文本文件 
                            richTextBox_Screen.SaveFile(saveFileDialog1.FileName, RichTextBoxStreamType.PlainText); 
                        } 
                        catch (Exception ex) 
                        { 
                            MessageBox.Show(ex.Message, SoftwareName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation); 
                        }
                    }
                    // If the dialog is cancelled, FileName is empty, so DhFilePath stays empty and
                    // the method returns before the buffer is touched.
                    DhFilePath = saveFileDialog1.FileName;
                    if (DhFilePath == "") return;
                }

                richTextBox_Screen.Clear();
                
                richTextBox_Screen.Text += "WELTANIX LED PLAYER\n";
                richTextBox_Screen.Text += "-----------------------------------------\n";
                richTextBox_Screen.Text += "LED SCREEN PARAM\n";
                // Numeric values are written in lowercase hex with fixed width, for example a
                // Width of 128 gives "0080" with "x4" and a ScanMode of 10 gives "0a" with "x2".
                richTextBox_Screen.Text += "ScreenWidth:" + ScreenParam.Width.ToString("x4") + "\n";
                richTextBox_Screen.Text += "ScreenHeight:" + ScreenParam.Height.ToString("x4") + "\n";
                richTextBox_Screen.Text += "ScreenTotalNum:" + ScreenParam.TotalScrNum.ToString("x4") + "\n";
                richTextBox_Screen.Text += "ScreenDeviceType:" + ScreenParam.DeviceType.ToString("x2") + "\n";
                richTextBox_Screen.Text += "ScreenScrType:" + ScreenParam.ScrType.ToString("x2") + "\n";
                richTextBox_Screen.Text += "ScreenScanMode:" + ScreenParam.ScanMode.ToString("x2") + "\n";
                richTextBox_Screen.Text += "ScreenScanDirt:" + ScreenParam.ScanDirt.ToString("x2") + "\n";
                richTextBox_Screen.Text += "ScreenDataMode:" + ScreenParam.DataMode.ToString("x2") + "\n";
                richTextBox_Screen.Text += "ScreenStartRowNum:" + ScreenParam.StartRowNum.ToString("x2") + "\n";
                richTextBox_Screen.Text += "ScreenCommType:" + ScreenParam.CommType.ToString("x2") + "\n";
                richTextBox_Screen.Text += "ScreenCommNum:" + ScreenParam.CommNum.ToString("x2") + "\n";
                richTextBox_Screen.Text += "ScreenBaudRate:" + ScreenParam.BaudRate.ToString("x2") + "\n";
                richTextBox_Screen.Text += "MarqueeSpeed:" + ScreenParam.MarqueeSpeed.ToString("x2") + "\n";
                richTextBox_Screen.Text += "MarqueeSegmentLength:" + ScreenParam.MarqueeSegmentLength.ToString("x2") + "\n";

                richTextBox_Screen.Text += "-----------------------------------------\n";
                richTextBox_Screen.Text += "REGION TIME PARAM\n";
                // Enable is written through ToString(), so it appears as True or False rather than
                // hex.
                richTextBox_Screen.Text += "TimeEnable:" + TimeRegion.Enable.ToString() + "\n";
                richTextBox_Screen.Text += "TimeDispMode:" + TimeRegion.DispMode.ToString("x2") + "\n";

                richTextBox_Screen.Text += "-----------------------------------------\n";
                richTextBox_Screen.Text += "REGION CAPTION PARAM\n";
                richTextBox_Screen.Text += "CaptionEnable:" + CaptionRegion.Enable.ToString() + "\n";
                richTextBox_Screen.Text += "CaptionDispMode:" + CaptionRegion.DispMode.ToString("x2") + "\n";
                richTextBox_Screen.Text += "CaptionColor:" + CaptionRegion.Color.ToString("x2") + "\n";
                richTextBox_Screen.Text += "CaptionHorizontal:" + CaptionRegion.HorizontalMode.ToString("x2") + "\n";
                richTextBox_Screen.Text += "CaptionVertical:" + CaptionRegion.VerticalMode.ToString("x2") + "\n";
                // Font name, size, style, unit and charset are each closed by a matching "...Over"
                // marker, so a value's end is marked explicitly rather than by the line break
                // alone. Style and Unit are written as their integer enum values.
                richTextBox_Screen.Text += "CaptionFontName:" + CaptionRegion.Font.Name + "CaptionFontNameOver\n";
                richTextBox_Screen.Text += "CaptionFontSize:" + CaptionRegion.Font.Size.ToString() + "CaptionFontSizeOver\n";
                richTextBox_Screen.Text += "CaptionFontStyle:" + ((int)CaptionRegion.Font.Style).ToString() + "CaptionFontStyleOver\n";
                richTextBox_Screen.Text += "CaptionFontUnit:" + ((int)CaptionRegion.Font.Unit).ToString() + "CaptionFontUnitOver\n";
                richTextBox_Screen.Text += "CaptionFontGdiCharSet:" + CaptionRegion.Font.GdiCharSet.ToString() + "CaptionFontGdiCharSetOver\n";
                // CaptionText is closed by CaptionTextOver, the same way ProgramText is closed at
                // the end of the file, so the free text is delimited by its marker.
                richTextBox_Screen.Text += "CaptionText:" + CaptionText + "CaptionTextOver\n";
                
                richTextBox_Screen.Text += "-----------------------------------------\n";
                richTextBox_Screen.Text += "PROGRAM LIST PARAM\n";
                // One block per submitted page, closed by CurParamEnd. Page numbers are written
                // 1-based, so the first page appears as "0001".
                for (uint i = 0; i < ScreenParam.TotalScrNum; i++)
                {
                    richTextBox_Screen.Text += "ScreenNO.:" + (i + 1).ToString("x4") + "\n";

                    richTextBox_Screen.Text += "StuntMode:" + ProgramList[i].StuntMode.ToString("x2") + "\n";
                    richTextBox_Screen.Text += "RunSpeed:" + ProgramList[i].RunSpeed.ToString("x2") + "\n";
                    richTextBox_Screen.Text += "StayTime:" + ProgramList[i].StayTime.ToString("x2") + "\n";

                    richTextBox_Screen.Text += "MarqueeEnable:" + ProgramList[i].MarqueeEnable.ToString("x2") + "\n";

                    richTextBox_Screen.Text += "ScreenHorizontal:" + ProgramList[i].HorizontalMode.ToString("x2") + "\n";
                    richTextBox_Screen.Text += "ScreenVertical:" + ProgramList[i].VerticalMode.ToString("x2") + "\n";
                    richTextBox_Screen.Text += "ScreenFontName:" + ProgramList[i].TextFont.Name + "ScreenFontNameOver\n";
                    richTextBox_Screen.Text += "ScreenFontSize:" + ProgramList[i].TextFont.Size.ToString() + "ScreenFontSizeOver\n";
                    richTextBox_Screen.Text += "ScreenFontStyle:" + ((int)ProgramList[i].TextFont.Style).ToString() + "ScreenFontStyleOver\n";
                    richTextBox_Screen.Text += "ScreenFontUnit:" + ((int)ProgramList[i].TextFont.Unit).ToString() + "ScreenFontUnitOver\n";
                    richTextBox_Screen.Text += "ScreenFontGdiCharSet:" + ProgramList[i].TextFont.GdiCharSet.ToString() + "ScreenFontGdiCharSetOver\n";

                    richTextBox_Screen.Text += "CurParamEnd\n";
                }
                // The full program text goes last, closed by ProgramTextOver; each page's StrData
                // is not written.
                richTextBox_Screen.Text += "ProgramText:" + ProgramText + "ProgramTextOver\n";
                try 
                { 
                    //保存richTextBox_Screen的内容为文本文件 
                    System.IO.File.WriteAllText(DhFilePath, richTextBox_Screen.Text, System.Text.Encoding.Default);    //Mono的SaveFile纯文本只写ASCII 
                    StateSystemInfo.Text = "文件保存完成! ";
                } 
                catch (Exception ex) 
                {
                    MessageBox.Show(ex.Message, SoftwareName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation); 
                }

                
                // Puts the program text back in place of the file image that was built in the box.
                richTextBox_Screen.Text = ProgramText;
            }            
        }

        /// <summary>
        /// Removes the current page (ScreenParam.CurScrNo) from ProgramList by shifting later
        /// entries down one slot, then rebuilds the editor text by joining the remaining pages'
        /// StrData.
        /// </summary>
        private void toolStripButton_Delete_Click(object sender, EventArgs e)
        {
            string ProgramText = "";
            // Requires at least one page node under the tree root and a selected node whose index
            // lies within the submitted page count.
            if (treeView_ProgramList.Nodes[0].Nodes.Count > 0 && treeView_ProgramList.SelectedNode.Index < ScreenParam.TotalScrNum)
            {
                // The 1-based page number is taken before the deletion, so the confirm prompt and
                // the status text name the page the user picked.
                int tmp = ScreenParam.CurScrNo + 1;
                if(MessageBox.Show("确定删除第 " + tmp.ToString() + " 幕内容吗？ ", SoftwareName, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    // Shifts entries left over the deleted slot. For example, with TotalScrNum 3
                    // and CurScrNo 1, ProgramList[1] takes ProgramList[2]. When the last page is
                    // deleted, nothing needs to move.
                    if (ScreenParam.CurScrNo < ScreenParam.TotalScrNum - 1)
                    {
                        for (int i = ScreenParam.CurScrNo; i < ScreenParam.TotalScrNum - 1; i++)
                        {
                            ProgramList[i] = ProgramList[i + 1];
                        }
                    }
                    // The guard keeps the count from going below zero.
                    if (ScreenParam.TotalScrNum > 0) ScreenParam.TotalScrNum--;
                    
                    if (ScreenParam.TotalScrNum > 0)
                    {
                        // Clamps the current index after deleting the last page. With TotalScrNum
                        // 3 and CurScrNo 2, the count drops to 2 and CurScrNo becomes 1.
                        if (ScreenParam.CurScrNo >= ScreenParam.TotalScrNum) ScreenParam.CurScrNo = ScreenParam.TotalScrNum - 1;
                        for (int i = 0; i < ScreenParam.TotalScrNum; i++) ProgramText += ProgramList[i].StrData;
                        richTextBox_Screen.Text = ProgramText;
                    }
                    else 
                    {
                        // With no pages left, the formatting buttons, tree and stunt group are
                        // disabled.
                        ScreenNumContrlDispLimit();
                        richTextBox_Screen.Text = "";
                    }

                    // Rebuilds the tree for the new count, so it stays in step with ProgramList.
                    UpdateTreeViewNode(ScreenParam.TotalScrNum);
                    
                    StateSystemInfo.Text = "第" + tmp.ToString() + "幕删除完成! ";
                }

            }
            else MessageBox.Show("节目列表已无内容！", SoftwareName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            
        }
        /// <summary>
        /// Opens the font dialog for the caption or the current page and applies the choice only if
        /// one line of it fits the target box's height.
        /// </summary>
        private void toolStripButton_Font_Click(object sender, EventArgs e)
        {
            // The caption is the target when it is enabled and either the program tree is disabled
            // (no pages) or the caption box has focus.
            if (CaptionRegion.Enable && (!treeView_ProgramList.Enabled || textBox_Caption.Focused))
            {
                fontDialog_Screen.Font = textBox_Caption.Font;
                // The dialog's result is not read. It starts from the box's current font, and
                // whatever Font it holds afterwards is checked and applied.
                fontDialog_Screen.ShowDialog();
                float dpiY;
                using (Graphics g = textBox_Caption.CreateGraphics()) dpiY = g.DpiY;
                // Converts points to pixels as size / 72 * DpiY. For example, 36 pt at 96 DPI is
                // 48 px, which is rejected if the box is 40 px high.
                if ((fontDialog_Screen.Font.Size / 72) * dpiY > textBox_Caption.Height)
                {
                    MessageBox.Show("字高超出字幕编辑框，请选择较小字体！", SoftwareName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    CaptionRegion.Font = fontDialog_Screen.Font;
                    textBox_Caption.Font = fontDialog_Screen.Font;
                }
            }
            else if(textBox_Screen.Focused || !textBox_Caption.Focused)
            {
                // Page fonts can only be set once at least one page exists in the tree.
                if (treeView_ProgramList.Nodes[0].Nodes.Count > 0)
                {
                    fontDialog_Screen.Font = textBox_Screen.Font;
                    fontDialog_Screen.ShowDialog();
                    float dpiY;
                    using (Graphics g = textBox_Screen.CreateGraphics()) dpiY = g.DpiY;
                    if ((fontDialog_Screen.Font.Size / 72) * dpiY > textBox_Screen.Height)
                    {
                        MessageBox.Show("字高超出节目编辑框，请选择较小字体！", SoftwareName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        // Stores the font on the current page. When UnityModeFlag is set,
                        // UnityModeProcess is called with that page index, as after every page
                        // setting change in this file.
                        ProgramList[ScreenParam.CurScrNo].TextFont = fontDialog_Screen.Font;
                        if (PublicParam.UnityModeFlag) UnityModeProcess(ScreenParam.CurScrNo);
                        textBox_Screen.Font = fontDialog_Screen.Font;
                    }
                }
            }
        }

        /// <summary>
        /// Alignment buttons act as a radio group. HorizontalMode is stored as 0 for left, 1 for
        /// centre and 2 for right, the values UpdateScreenEditBoxDisp maps back to TextAlign.
        /// </summary>
        private void toolStripButton_Left_Click(object sender, EventArgs e)
        {
            toolStripButton_Middle.Checked = false;
            toolStripButton_Right.Checked = false;
            toolStripButton_Left.Checked = true;
            // The caption box receives the alignment only when it has focus and the caption is
            // enabled; otherwise the current page does.
            if (textBox_Caption.Focused && CaptionRegion.Enable)
            {
                textBox_Caption.TextAlign = HorizontalAlignment.Left;
                CaptionRegion.HorizontalMode = 0;
            }
            else
            {
                textBox_Screen.TextAlign = HorizontalAlignment.Left;
                ProgramList[ScreenParam.CurScrNo].HorizontalMode = 0;
                if (PublicParam.UnityModeFlag) UnityModeProcess(ScreenParam.CurScrNo);
            }
        }

        private void toolStripButton_Middle_Click(object sender, EventArgs e)
        {
            toolStripButton_Left.Checked = false;
            toolStripButton_Right.Checked = false;
            toolStripButton_Middle.Checked = true;
            if (textBox_Caption.Focused && CaptionRegion.Enable)
            {
                textBox_Caption.TextAlign = HorizontalAlignment.Center;
                CaptionRegion.HorizontalMode = 1;
            }
            else
            {
                textBox_Screen.TextAlign = HorizontalAlignment.Center;
                ProgramList[ScreenParam.CurScrNo].HorizontalMode = 1;
                if (PublicParam.UnityModeFlag) UnityModeProcess(ScreenParam.CurScrNo);
            }
        }

        private void toolStripButton_Right_Click(object sender, EventArgs e)
        {
            toolStripButton_Left.Checked = false;
            toolStripButton_Middle.Checked = false;
            toolStripButton_Right.Checked = true;
            if (textBox_Caption.Focused && CaptionRegion.Enable)
            {
                textBox_Caption.TextAlign = HorizontalAlignment.Right;
                CaptionRegion.HorizontalMode = 2;
            }
            else
            {
                textBox_Screen.TextAlign = HorizontalAlignment.Right;
                ProgramList[ScreenParam.CurScrNo].HorizontalMode = 2;
                if (PublicParam.UnityModeFlag) UnityModeProcess(ScreenParam.CurScrNo);
            }
        }
        /// <summary>
        /// Toggles VerticalMode between 0 and 1 for the caption or the current page, then shows the
        /// new state on the button. Any value other than 0 toggles to 0.
        /// </summary>
        private void toolStripButton_Vertical_Click(object sender, EventArgs e)
        {
            if (textBox_Caption.Focused && CaptionRegion.Enable)
            {
                if (CaptionRegion.VerticalMode == 0) CaptionRegion.VerticalMode = 1;
                else CaptionRegion.VerticalMode = 0;

                if (CaptionRegion.VerticalMode == 1) toolStripButton_Vertical.Checked = true;
                else toolStripButton_Vertical.Checked = false;
            }
            else
            {
                if (ProgramList[ScreenParam.CurScrNo].VerticalMode == 0) ProgramList[ScreenParam.CurScrNo].VerticalMode = 1;
                else ProgramList[ScreenParam.CurScrNo].VerticalMode = 0;

                if (ProgramList[ScreenParam.CurScrNo].VerticalMode == 1) toolStripButton_Vertical.Checked = true;
                else toolStripButton_Vertical.Checked = false;
                if (PublicParam.UnityModeFlag) UnityModeProcess(ScreenParam.CurScrNo);
            }
        }

        /// <summary>
        /// Splits the editor text into pages and refreshes the tree, button states and stunt
        /// controls. The button is disabled while this runs so it cannot be triggered again before
        /// finishing.
        /// </summary>
        private void toolStripButton_Submit_Click(object sender, EventArgs e)
        {
            toolStripButton_Submit.Enabled = false;
            // The reverse of the copy in the Save handler: when richTextBox_Screen holds the
            // latest edit, its lines are moved into textBox_Screen, which UpdateScreenNum
            // measures.
            if (!PublicParam.ScreenFocusFlag) textBox_Screen.Lines = richTextBox_Screen.Lines;
            
            if (textBox_Screen.Text == "")
            {
                // An empty program clears the page count and the tree. PromSubmitFlag is not set
                // here.
                ScreenParam.TotalScrNum = 0;
                UpdateTreeViewNode(ScreenParam.TotalScrNum);
                MessageBox.Show("节目为空，请输编辑内容！ ", SoftwareName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                textBox_Screen.Focus();
            }
            else
            {
                // Assigns a different alignment and then the original one, so TextAlign ends
                // unchanged but is set again just before UpdateScreenNum measures character
                // positions.
                HorizontalAlignment tmp = textBox_Screen.TextAlign;
                if (textBox_Screen.TextAlign == HorizontalAlignment.Left) textBox_Screen.TextAlign = HorizontalAlignment.Center;
                else if (textBox_Screen.TextAlign == HorizontalAlignment.Center) textBox_Screen.TextAlign = HorizontalAlignment.Left;
                else if (textBox_Screen.TextAlign == HorizontalAlignment.Right) textBox_Screen.TextAlign = HorizontalAlignment.Center;
                textBox_Screen.TextAlign = tmp;

                // Pagination must come before the display limit and the tree update, because both
                // read the TotalScrNum it sets.
                UpdateScreenNum();
                ScreenNumContrlDispLimit();

                UpdateTreeViewNode(ScreenParam.TotalScrNum);
                
                if (PublicParam.UnityModeFlag) UnityModeProcess(ScreenParam.CurScrNo);
                UpdateStuntControlDisplay(ScreenParam.CurScrNo);

                StateSystemInfo.Text = "节目提交完成! ";
                // Send checks this flag, so pages must be submitted before they can be
                // transmitted.
                PromSubmitFlag = true;
            }
            
            toolStripButton_Submit.Enabled = true;
        }
        /// <summary>
        /// Starts transmission of the submitted pages. The progress bar is sized to one step per
        /// page and starts at frame 1.
        /// </summary>
        private void toolStripButton_Send_Click(object sender, EventArgs e)
        {
            if (PromSubmitFlag)
            {
                if (ScreenParam.TotalScrNum > 0)
                {
                    SerialParam.SendFrameNo = 0;
                    ProgressBar.Maximum = ScreenParam.TotalScrNum;
                    ProgressBar.Value = SerialParam.SendFrameNo + 1;

                    // Pixel data is converted before the first frame is sent, and the frame number
                    // and resend counter are reset first.
                    ConversionPixelData();  //数据转换

                    SerialParam.ReSendCnt = 0;
                    SendDataStartFrame();
                }
                else MessageBox.Show("节目为空，请输编辑内容！ ", SoftwareName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else MessageBox.Show("发送前，请先提交节目！ ", SoftwareName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        private void toolStripButton_AdjustTime_Click(object sender, EventArgs e)
        {
            SendAdjustTimeParam();
        }

        private void toolStripButton_OpenScreen_Click(object sender, EventArgs e)
        {
            // The same call opens the screen with true and closes it with false.
            SendSwithScreen(true);
        }

        private void toolStripButton_CloseScreen_Click(object sender, EventArgs e)
        {
            SendSwithScreen(false);
        }

        /// <summary>
        /// For every toolbar item except font, alignment and vertical, focus moves from
        /// textBox_Screen to checkBox_TimeEnable. Those excluded buttons choose their target by
        /// which box has focus, so focus is left on the box for them.
        /// </summary>
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name != "toolStripButton_Font" && 
                e.ClickedItem.Name != "toolStripButton_Left" && e.ClickedItem.Name != "toolStripButton_Middle" && e.ClickedItem.Name != "toolStripButton_Right" &&
                e.ClickedItem.Name != "toolStripButton_Vertical")
            {
                if (textBox_Screen.Focused) checkBox_TimeEnable.Focus();
            }
        }

        /// <summary>
        /// Splits textBox_Screen's text into pages, each page being the leading characters whose
        /// lines fit inside the box height. The text is cut down page by page in the box itself and
        /// restored at the end. Each page is measured with the font already stored in ProgramList
        /// for that index.
        /// </summary>
        public void UpdateScreenNum()
        {
            float scrollBitMapTotalHeight = 0;
            int CurrentNum = 0;
            int NoDisplayNum = 0;
            int tempLastPositY = 0;
            // Holds the full text so each page's offset into it can be computed and the box
            // restored afterwards.
            string lastStrData = textBox_Screen.Text;

            ProgressBar.Maximum = MaxScreenNum;
            ProgressBar.Value = 1;

            textBox_Screen.DeselectAll();
            if (textBox_Screen.TextLength != 0)
            {
                CurrentNum = 0;
                do
                {                    
                    // Drops the characters taken by the previous page; on the first pass
                    // NoDisplayNum is 0, so nothing is removed.
                    textBox_Screen.Text = textBox_Screen.Text.Remove(0, NoDisplayNum);
                    textBox_Screen.SelectionStart = 0;
                    textBox_Screen.ScrollToCaret();
                    textBox_Screen.Font = ProgramList[CurrentNum].TextFont;
                    
                    using (Graphics g = textBox_Screen.CreateGraphics())
                        scrollBitMapTotalHeight = (ProgramList[CurrentNum].TextFont.Size / 72) * g.DpiY;
 
                    NoDisplayNum = 0;
                    int firstPositY = textBox_Screen.GetPositionFromCharIndex(0).Y;    //首行的垂直坐标(Mono中不一定为0)
                    // Counts characters whose line top, relative to the first line, plus one line
                    // height still fits. With a 64 px box and 16 px lines at offsets 0, 16, 32 and
                    // 48, four lines fit (48 + 16 = 64), and a line at 64 would need 80 px.
                    while (textBox_Screen.GetPositionFromCharIndex(NoDisplayNum).Y - firstPositY + scrollBitMapTotalHeight <= textBox_Screen.Height && NoDisplayNum < textBox_Screen.Text.Length)
                    {
                        tempLastPositY = textBox_Screen.GetPositionFromCharIndex(NoDisplayNum).Y - firstPositY;
                        NoDisplayNum++;
                    }
                    // The offset of this page in the full text, which is the number of characters
                    // already removed.
                    ProgramList[CurrentNum].StartPosition = lastStrData.Length - textBox_Screen.Text.Length;
                    // The bottom of the last counted line. In the example above, 16 + 48 = 64.
                    ProgramList[CurrentNum].LastPositY = (int)(scrollBitMapTotalHeight + tempLastPositY);
                    ProgramList[CurrentNum].StrData = textBox_Screen.Text.Substring(0, NoDisplayNum);

                    // Page count is capped at MaxScreenNum. The last allowed page is still counted
                    // before the loop stops, so TotalScrNum never exceeds MaxScreenNum.
                    if (CurrentNum < MaxScreenNum - 1) CurrentNum++;
                    else { CurrentNum++; break; }
                    ProgressBar.Value = CurrentNum;
                    // If one line is taller than the box, no character fits and NoDisplayNum stays
                    // 0. Without this break, the next pass would remove nothing and repeat
                    // forever.
                    if (scrollBitMapTotalHeight > textBox_Screen.Height)
                    {
                        MessageBox.Show("字高超出节目编辑框，请选择较小字体！", SoftwareName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;
                    }
                } while (NoDisplayNum < textBox_Screen.Text.Length);
                ScreenParam.TotalScrNum = CurrentNum;
                ScreenParam.CurScrNo = 0;
            }
            else
            {
                ScreenParam.TotalScrNum = 0;
                ScreenParam.CurScrNo = 0;
            }

            // Restores the full text that was cut down while measuring.
            textBox_Screen.Text = lastStrData;
            textBox_Screen.SelectionStart = 0;
            ProgressBar.Value = MaxScreenNum;
        }

        /// <summary>
        /// Enables the formatting buttons, program tree and stunt group when any page exists, and
        /// disables them otherwise. The state of the font button decides for all five toolbar
        /// buttons together.
        /// </summary>
        public void ScreenNumContrlDispLimit()
        {
            if (ScreenParam.TotalScrNum > 0)
            {
                if (!toolStripButton_Font.Enabled)
                {
                    toolStripButton_Font.Enabled = true;
                    toolStripButton_Left.Enabled = true;
                    toolStripButton_Middle.Enabled = true;
                    toolStripButton_Right.Enabled = true;
                    toolStripButton_Vertical.Enabled = true;
                }
                if (!treeView_ProgramList.Enabled) treeView_ProgramList.Enabled = true;
                if (!groupBox_StuntProperty.Enabled) groupBox_StuntProperty.Enabled = true;
            }
            else
            {
                if (toolStripButton_Font.Enabled)
                {
                    toolStripButton_Font.Enabled = false;
                    toolStripButton_Left.Enabled = false;
                    toolStripButton_Middle.Enabled = false;
                    toolStripButton_Right.Enabled = false;
                    toolStripButton_Vertical.Enabled = false;
                }
                if (treeView_ProgramList.Enabled) treeView_ProgramList.Enabled = false;
                if (groupBox_StuntProperty.Enabled) groupBox_StuntProperty.Enabled = false;
            }
        }

        /// <summary>
        /// Loads page curno's font, text, alignment and vertical flag into textBox_Screen and the
        /// toolbar buttons. A HorizontalMode outside 0 to 2 leaves the alignment and button checks
        /// as they were.
        /// </summary>
        public void UpdateScreenEditBoxDisp(int curno)
        {
            if (ScreenParam.TotalScrNum > 0)
            {
                textBox_Screen.Font = ProgramList[curno].TextFont;
                textBox_Screen.Text = ProgramList[curno].StrData;

                if (ProgramList[curno].HorizontalMode == 2)
                {
                    textBox_Screen.TextAlign = HorizontalAlignment.Right;
                    toolStripButton_Left.Checked = false;
                    toolStripButton_Middle.Checked = false;
                    toolStripButton_Right.Checked = true;
                }
                else if (ProgramList[curno].HorizontalMode == 1)
                {
                    textBox_Screen.TextAlign = HorizontalAlignment.Center;
                    toolStripButton_Left.Checked = false;
                    toolStripButton_Middle.Checked = true;
                    toolStripButton_Right.Checked = false;
                }
                else if (ProgramList[curno].HorizontalMode == 0)
                {
                    textBox_Screen.TextAlign = HorizontalAlignment.Left;
                    toolStripButton_Left.Checked = true;
                    toolStripButton_Middle.Checked = false;
                    toolStripButton_Right.Checked = false;
                }

                if (ProgramList[curno].VerticalMode == 1) toolStripButton_Vertical.Checked = true;
                else toolStripButton_Vertical.Checked = false;
            }
            else textBox_Screen.Text = "";

            // Moves the caret to the start and scrolls to it, so each page is shown from its first
            // line.
            textBox_Screen.SelectionStart = 0;
            textBox_Screen.ScrollToCaret();
        }
    }
}
