/*
 * Keeps the LED screen editor's region controls consistent with the screen size and with the
 * stored time, caption and effect settings, and draws the preview layout from them.
 * RegionContrlDispLimit turns off time and caption options the screen is too small for.
 * UpdateRegionContrlDisp copies the TimeRegion and CaptionRegion state into the check boxes.
 * UpdateScreenRegionDisplay then sizes and positions the preview panel, clock and text boxes. The
 * EventControl flags are cleared while the code itself changes controls and set again afterwards,
 * so that change handlers which test them skip those changes. Selecting a node in the program list
 * loads that screen's effect settings into the combo boxes, and changes made in those boxes are
 * written back to ProgramList.
 */
using System;
using System.Net.Sockets;
using System.Timers;
using System.Drawing;
using System.Windows.Forms;



namespace DH_LED_Player
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Fits the time and caption options to ScreenParam. It disables options that do not fit,
		/// clears any checked option that no longer fits and sets the matching DispMode. Options
		/// that fit are enabled again.
		/// </summary>
		public void RegionContrlDispLimit()
		{
			// SetTimeEnable stays false until every time check box below has been changed, and is
			// set true again at the end.
			EventControl.SetTimeEnable = false;
			// Below 16 pixels of height or 80 of width no time mode fits. The time region is
			// turned off with mode 0 and every time box is disabled and cleared.
			if ((ScreenParam.Height < 16) || (ScreenParam.Width < 80))
			{
                TimeRegion.Enable = false;
                TimeRegion.DispMode = 0;
                if (groupBox_TimeSet.Enabled) groupBox_TimeSet.Enabled = false;
                if (checkBox_TimeEnable.Checked) checkBox_TimeEnable.Checked = false;
                if (checkBox_TimeMode1.Enabled) checkBox_TimeMode1.Enabled = false;
                if (checkBox_TimeMode2.Enabled) checkBox_TimeMode2.Enabled = false;
                if (checkBox_TimeMode3.Enabled) checkBox_TimeMode3.Enabled = false;
                if (checkBox_TimeMode4.Enabled) checkBox_TimeMode4.Enabled = false;
                
                if (checkBox_TimeMode1.Checked)checkBox_TimeMode1.Checked = false;
                if (checkBox_TimeMode2.Checked) checkBox_TimeMode2.Checked = false;
                if (checkBox_TimeMode3.Checked) checkBox_TimeMode3.Checked = false;
                if (checkBox_TimeMode4.Checked) checkBox_TimeMode4.Checked = false;
			}
			else
			{
				if (!groupBox_TimeSet.Enabled) groupBox_TimeSet.Enabled = true;
				if (!checkBox_TimeMode1.Enabled) checkBox_TimeMode1.Enabled = true;
				/// 日历模式1必须在上屏尺寸宽度大于111像素时才允许使用
				if (ScreenParam.Width < 112)
				{
					if (checkBox_TimeMode2.Enabled) checkBox_TimeMode2.Enabled = false;
					if (checkBox_TimeMode2.Checked)
					{
						checkBox_TimeMode2.Checked = false;
						TimeRegion.DispMode = 0;
					}
				}
				else
				{
                    // Unlike the branches above, this sets Enabled without first testing it.
                    checkBox_TimeMode2.Enabled = true; 
                }
				/// 日历模式2必须在屏幕尺寸高度大于31像素时才允许使用											
				if (ScreenParam.Height < 32)
				{
					if (checkBox_TimeMode3.Enabled) checkBox_TimeMode3.Enabled = false;
					if (checkBox_TimeMode3.Checked)
					{
						checkBox_TimeMode3.Checked = false;
						TimeRegion.DispMode = 0;
					}
				}
				else
				{
                    checkBox_TimeMode3.Enabled = true;
                }

				/// 仿真模象钟必须在上屏尺寸高度大于79像素时才允许使用										
				if (ScreenParam.Height < 80)
				{
					if (checkBox_TimeMode4.Enabled) checkBox_TimeMode4.Enabled = false;
					if (checkBox_TimeMode4.Checked)
					{
						checkBox_TimeMode4.Checked = false;
						TimeRegion.DispMode = 0;
					}
                    // The date and week labels belong to the mode 4 clock face, so they are hidden
                    // whenever that mode cannot fit.
                    if (label_RegionDate.Visible) label_RegionDate.Visible = false;
                    if (label_RegionWeek.Visible) label_RegionWeek.Visible = false;
				}
				else
				{
                    checkBox_TimeMode4.Enabled = true;
                }
			}
            EventControl.SetTimeEnable = true;

			// SetCaptionEnable is off here, so RegionCaptionSetEvent_CheckedChanged ignores the
			// box changes below. For that reason every branch sets CaptionRegion.DispMode itself.
			EventControl.SetCaptionEnable = false;
			/// 如屏幕尺寸高度小于是32像素，则标题区域不需要使用
			if ((ScreenParam.Height < 32)||(ScreenParam.Width <= 96))
			{
				if (CaptionRegion.Enable) CaptionRegion.Enable = false;
				CaptionRegion.DispMode = 0;
				if (groupBox_Caption.Enabled) groupBox_Caption.Enabled = false;
				if (checkBox_Caption16Height.Checked) checkBox_Caption16Height.Checked = false;
				if (checkBox_Caption32Height.Checked) checkBox_Caption32Height.Checked = false;
				if (checkBox_Caption48Height.Checked) checkBox_Caption48Height.Checked = false;
				if (checkBox_Caption64Height.Checked) checkBox_Caption64Height.Checked = false;
				if (checkBox_Caption80Height.Checked) checkBox_Caption80Height.Checked = false;
			}
			else if (ScreenParam.Height == 32)
			{
				if (!groupBox_Caption.Enabled) groupBox_Caption.Enabled = true;
				if (!checkBox_Caption16Height.Enabled) checkBox_Caption16Height.Enabled = true;
				if (checkBox_Caption32Height.Enabled) checkBox_Caption32Height.Enabled = false;
				if (checkBox_Caption48Height.Enabled) checkBox_Caption48Height.Enabled = false;
				if (checkBox_Caption64Height.Enabled) checkBox_Caption64Height.Enabled = false;
				if (checkBox_Caption80Height.Enabled) checkBox_Caption80Height.Enabled = false;
				// If a caption taller than the screen allows was chosen, it is lowered to the
				// tallest one allowed. On a 32-pixel screen that is the 16-pixel caption, mode 1.
				if ((checkBox_Caption32Height.Checked)||(checkBox_Caption48Height.Checked)||(checkBox_Caption64Height.Checked)||(checkBox_Caption80Height.Checked))
				{
					CaptionRegion.DispMode = 1;
					if (!checkBox_Caption16Height.Checked) checkBox_Caption16Height.Checked = true;
				}
				if (checkBox_Caption32Height.Checked) checkBox_Caption32Height.Checked = false;
				if (checkBox_Caption48Height.Checked) checkBox_Caption48Height.Checked = false;
				if (checkBox_Caption64Height.Checked) checkBox_Caption64Height.Checked = false;
				if (checkBox_Caption80Height.Checked) checkBox_Caption80Height.Checked = false;
			}
			else if (ScreenParam.Height == 48)
			{
				if (!groupBox_Caption.Enabled) groupBox_Caption.Enabled = true;
				if (!checkBox_Caption16Height.Enabled) checkBox_Caption16Height.Enabled = true;
				if (!checkBox_Caption32Height.Enabled) checkBox_Caption32Height.Enabled = true;
				if (checkBox_Caption48Height.Enabled) checkBox_Caption48Height.Enabled = false;
				if (checkBox_Caption64Height.Enabled) checkBox_Caption64Height.Enabled = false;
				if (checkBox_Caption80Height.Enabled) checkBox_Caption80Height.Enabled = false;
				// On a 48-pixel screen the tallest caption allowed is 32 pixels, so any taller
				// choice becomes mode 2.
				if ((checkBox_Caption48Height.Checked)||(checkBox_Caption64Height.Checked)||(checkBox_Caption80Height.Checked))
				{
					CaptionRegion.DispMode = 2;
					if (!checkBox_Caption32Height.Checked) checkBox_Caption32Height.Checked = true;
				}
				if (checkBox_Caption48Height.Checked) checkBox_Caption48Height.Checked = false;
				if (checkBox_Caption64Height.Checked) checkBox_Caption64Height.Checked = false;
				if (checkBox_Caption80Height.Checked) checkBox_Caption80Height.Checked = false;
			}
			else if (ScreenParam.Height == 64)
			{
				if (!groupBox_Caption.Enabled) groupBox_Caption.Enabled = true;
				if (!checkBox_Caption16Height.Enabled) checkBox_Caption16Height.Enabled = true;
				if (!checkBox_Caption32Height.Enabled) checkBox_Caption32Height.Enabled = true;
				if (!checkBox_Caption48Height.Enabled) checkBox_Caption48Height.Enabled = true;
				if (checkBox_Caption64Height.Enabled) checkBox_Caption64Height.Enabled = false;
				if (checkBox_Caption80Height.Enabled) checkBox_Caption80Height.Enabled = false;
				// On a 64-pixel screen a 64 or 80 choice falls back to the 48-pixel caption, mode
				// 3.
				if ((checkBox_Caption64Height.Checked)||(checkBox_Caption80Height.Checked))
				{
					CaptionRegion.DispMode = 3;
					if (!checkBox_Caption48Height.Checked) checkBox_Caption48Height.Checked = true;
				}
				if (checkBox_Caption64Height.Checked) checkBox_Caption64Height.Checked = false;
				if (checkBox_Caption80Height.Checked) checkBox_Caption80Height.Checked = false;
			}
			else if (ScreenParam.Height == 80)
			{
				if (!groupBox_Caption.Enabled) groupBox_Caption.Enabled = true;
				if (!checkBox_Caption16Height.Enabled) checkBox_Caption16Height.Enabled = true;
				if (!checkBox_Caption32Height.Enabled) checkBox_Caption32Height.Enabled = true;
				if (!checkBox_Caption48Height.Enabled) checkBox_Caption48Height.Enabled = true;
				if (!checkBox_Caption64Height.Enabled) checkBox_Caption64Height.Enabled = true;
				if (checkBox_Caption80Height.Enabled) checkBox_Caption80Height.Enabled = false;
				// On an 80-pixel screen only the 80-pixel caption is too tall, and it falls back
				// to 64 pixels, mode 4.
				if (checkBox_Caption80Height.Checked)
				{
					CaptionRegion.DispMode = 4;
					if (!checkBox_Caption64Height.Checked) checkBox_Caption64Height.Checked = true;
 				}
				if (checkBox_Caption80Height.Checked) checkBox_Caption80Height.Checked = false;
			}
			else if (ScreenParam.Height >= 96)
			{
				if (!groupBox_Caption.Enabled) groupBox_Caption.Enabled = true;
				if (!checkBox_Caption16Height.Enabled) checkBox_Caption16Height.Enabled = true;
				if (!checkBox_Caption32Height.Enabled) checkBox_Caption32Height.Enabled = true;
				if (!checkBox_Caption48Height.Enabled) checkBox_Caption48Height.Enabled = true;
				if (!checkBox_Caption64Height.Enabled) checkBox_Caption64Height.Enabled = true;
				if (!checkBox_Caption80Height.Enabled) checkBox_Caption80Height.Enabled = true;
			}
			EventControl.SetCaptionEnable = true;
		}

		/// <summary>
		/// Copies the stored region state into the check boxes, for instance after settings are
		/// loaded. Each DispMode value checks exactly one box: time modes 1 to 4 and caption modes
		/// 1 to 5 (16, 32, 48, 64 and 80 pixels). Any other value leaves every box in that group
		/// unchecked.
		/// </summary>
		public void UpdateRegionContrlDisp()
		{
			/// 更新区域时间选择框显示
			/// 更新区域时间选择框显示模式设置
			EventControl.SetTimeEnable = false;
			// An enabled time region checks the enable box. This path does not change which mode
			// boxes are enabled, because RegionContrlDispLimit decides that.
			if (TimeRegion.Enable)
			{
				checkBox_TimeEnable.Checked = true; 
				if (TimeRegion.DispMode == 1) checkBox_TimeMode1.Checked = true;
				else checkBox_TimeMode1.Checked = false;
				if (TimeRegion.DispMode == 2) checkBox_TimeMode2.Checked = true;
				else checkBox_TimeMode2.Checked = false;
				if (TimeRegion.DispMode == 3) checkBox_TimeMode3.Checked = true;
				else checkBox_TimeMode3.Checked = false;
				if (TimeRegion.DispMode == 4) checkBox_TimeMode4.Checked = true;
				else checkBox_TimeMode4.Checked = false;
			}
			else
			{
				// When the time region is off, the mode boxes are disabled as well as unchecked,
				// and the mode 4 date and week labels are hidden.
				if (checkBox_TimeMode1.Enabled) checkBox_TimeMode1.Enabled = false;
				if (checkBox_TimeMode2.Enabled) checkBox_TimeMode2.Enabled = false;
				if (checkBox_TimeMode3.Enabled) checkBox_TimeMode3.Enabled = false;
				if (checkBox_TimeMode4.Enabled) checkBox_TimeMode4.Enabled = false;

				if (checkBox_TimeEnable.Checked) checkBox_TimeEnable.Checked = false;
				if (checkBox_TimeMode1.Checked)checkBox_TimeMode1.Checked = false;
				if (checkBox_TimeMode2.Checked) checkBox_TimeMode2.Checked = false;
				if (checkBox_TimeMode3.Checked) checkBox_TimeMode3.Checked = false;
				if (checkBox_TimeMode4.Checked) checkBox_TimeMode4.Checked = false;

                if (label_RegionDate.Visible) label_RegionDate.Visible = false;
                if (label_RegionWeek.Visible) label_RegionWeek.Visible = false;
			}
			EventControl.SetTimeEnable = true;

			/// 更新区域标题选择框显示
			EventControl.SetCaptionEnable = false;
			// The caption group has no separate enable box. Unchecking all five height boxes is
			// how "no caption" is shown.
			if (CaptionRegion.Enable)
			{
				if (CaptionRegion.DispMode == 1) checkBox_Caption16Height.Checked = true;
				else checkBox_Caption16Height.Checked = false;
				if (CaptionRegion.DispMode == 2) checkBox_Caption32Height.Checked = true;
				else checkBox_Caption32Height.Checked = false;
				if (CaptionRegion.DispMode == 3) checkBox_Caption48Height.Checked = true;
				else checkBox_Caption48Height.Checked = false;
				if (CaptionRegion.DispMode == 4) checkBox_Caption64Height.Checked = true;
				else checkBox_Caption64Height.Checked = false;
				if (CaptionRegion.DispMode == 5) checkBox_Caption80Height.Checked = true;
				else checkBox_Caption80Height.Checked = false;
			}
			else
			{
				checkBox_Caption16Height.Checked = false;
				checkBox_Caption32Height.Checked = false;
				checkBox_Caption48Height.Checked = false;
				checkBox_Caption64Height.Checked = false;
				checkBox_Caption80Height.Checked = false;

			}
			EventControl.SetCaptionEnable = true;
		}

		/// <summary>
		/// Lays out the preview to match ScreenParam at one pixel per LED. The time picture goes on
		/// the left, the caption goes above the main text, and the main text takes the space that
		/// is left. It reads TimeRegion and CaptionRegion, so call it again after either of them
		/// changes.
		/// </summary>
		public void UpdateScreenRegionDisplay()
		{
			panel_Screen.Width = ScreenParam.Width;
			panel_Screen.Height = ScreenParam.Height;

			/// 计算 上屏 控件 显示的左边距
			if (panel_Main.Width-panel_Screen.Width > 0)panel_Screen.Left = (panel_Main.Width-panel_Screen.Width)/2;
			else panel_Screen.Left = 0;

            // The screen is set a third of the way down rather than centred. If the screen is
            // taller than panel_Main, the result is negative.
            panel_Screen.Top = (panel_Main.Height - panel_Screen.Height) / 3;
			if ((TimeRegion.Enable)&&((TimeRegion.DispMode > 0)&&(TimeRegion.DispMode < 5)))
			{
				Bitmap pic;
				// Modes 1 and 2 build a new Bitmap on each call, and the previous one is disposed
				// here. The shared SimClockImage used by modes 3 and 4 is never disposed here,
				// because later calls reuse it.
				if (pictureBox_Time.BackgroundImage != SimClockImage && pictureBox_Time.BackgroundImage != null) pictureBox_Time.BackgroundImage.Dispose();	//释放上次生成的时钟图
				// Modes 1 and 2 draw the hidden time text box into a bitmap and show it as a
				// picture 64 or 96 pixels wide. Below 32 pixels of height only the time fits;
				// otherwise the date and time are used.
				if (TimeRegion.DispMode == 1)
				{
					pictureBox_Time.Width = 64; pictureBox_Time.Height = panel_Screen.Height;
					textBox_Time.Width = 64; textBox_Time.Height = panel_Screen.Height;
					pic = new Bitmap (64, pictureBox_Time.Height);
					if (pictureBox_Time.Height < 32) textBox_Time.Text = DispTime(false); 
					else textBox_Time.Text = DispDateTime(false); 
					textBox_Time.DrawToBitmap (pic, new Rectangle (0, 0, 64, pictureBox_Time.Height));
					pictureBox_Time.BackgroundImage = pic;
				}
				else if (TimeRegion.DispMode == 2)
				{
					pictureBox_Time.Width = 96; pictureBox_Time.Height = panel_Screen.Height;
					textBox_Time.Width = 96; textBox_Time.Height = panel_Screen.Height;
					pic = new Bitmap (96, pictureBox_Time.Height);
					if (pictureBox_Time.Height < 32) textBox_Time.Text = DispTime(true); 
					else textBox_Time.Text = DispDateTime(true); 
					textBox_Time.DrawToBitmap (pic, new Rectangle (0, 0, 96, pictureBox_Time.Height));
					pictureBox_Time.BackgroundImage = pic;
				}
				else if (TimeRegion.DispMode == 3)
				{
					// Mode 3 shows the clock image in a square as tall as the screen.
					pictureBox_Time.Width = panel_Screen.Height;
					pictureBox_Time.Height = panel_Screen.Height;
					pictureBox_Time.BackgroundImage = SimClockImage;
				}
				else if (TimeRegion.DispMode == 4)
				{
					// Mode 4 leaves a 16-pixel band under the clock for the date. For example, a
					// 96-pixel-high screen gives an 80 by 80 clock, the week label at Top
					// int(80*0.56) = 44 and the date label at Top 80.
					pictureBox_Time.Width = panel_Screen.Height-16;
					pictureBox_Time.Height = panel_Screen.Height-16;
					pictureBox_Time.BackgroundImage = SimClockImage;

                    label_RegionWeek.Left = (pictureBox_Time.Width-label_RegionWeek.Width)/2+1;
                    label_RegionWeek.Top = (int) (pictureBox_Time.Height*0.56);
                    label_RegionWeek.Text = GetWeekDispString();
                    
					label_RegionDate.Width = pictureBox_Time.Width;
					label_RegionDate.Left = 0;
                    label_RegionDate.Top = pictureBox_Time.Height;
                    // The label width is passed in so GetDateDispString can pick the short or long
                    // date format and pad it to the width.
                    label_RegionDate.Text = GetDateDispString(label_RegionDate.Width);
				}

                pictureBox_Time.Left = 0;
                pictureBox_Time.Top = 0; 
				pictureBox_Time.Visible = true;
			}
			else pictureBox_Time.Visible = false;
			
            // These labels depend only on DispMode being 4. TimeRegion.Enable is not tested here.
            if (TimeRegion.DispMode == 4)
            {
                label_RegionWeek.Visible = true;
                label_RegionDate.Visible = true;
            }
            else
            {
                label_RegionWeek.Visible = false;
                label_RegionDate.Visible = false;
            }

            // The main text takes the width to the right of the time picture. For example, a
            // 256-pixel screen with the 96-pixel mode 2 picture gives a text box 160 wide at Left
            // 96.
            if ((TimeRegion.Enable)&&((TimeRegion.DispMode > 0)&&(TimeRegion.DispMode < 5)))
			{
				textBox_Screen.Width = panel_Screen.Width - pictureBox_Time.Width;
				textBox_Screen.Left = panel_Screen.Width - textBox_Screen.Width;
			}
			else
			{	
                textBox_Screen.Width = panel_Screen.Width;
                textBox_Screen.Left = 0;
            }

			if (CaptionRegion.Enable)
			{
				// The caption has the same width and left edge as the main text, so it sits above
				// that text and never above the clock.
				textBox_Caption.Width = textBox_Screen.Width;
				textBox_Caption.Left = textBox_Screen.Left;
				if (CaptionRegion.DispMode == 1)
				{
					textBox_Caption.Top = 0;
					textBox_Caption.Height = 16;
				}
				else if (CaptionRegion.DispMode == 2)
				{
					textBox_Caption.Top = 0;
					textBox_Caption.Height = 32;
				}
				else if (CaptionRegion.DispMode == 3)
				{ 
					textBox_Caption.Top = 0;
					textBox_Caption.Height = 48;
				}
				else if (CaptionRegion.DispMode == 4)
				{
					textBox_Caption.Top = 0;
					textBox_Caption.Height = 64;
				}
				else if (CaptionRegion.DispMode == 5)
				{
					textBox_Caption.Top = 0;
					textBox_Caption.Height = 80;
				}

				// The main text fills the height under the caption. For example, a 96-pixel screen
				// with a 32-pixel caption gives a text box 64 high at Top 32. If the caption is
				// enabled with a mode outside 1 to 5, the text gets the full height.
				if ((CaptionRegion.DispMode > 0)&&(CaptionRegion.DispMode < 6))
				{
					textBox_Screen.Height = panel_Screen.Height- textBox_Caption.Height;
					textBox_Screen.Top = textBox_Caption.Top + textBox_Caption.Height;
					textBox_Caption.Visible = true;
				}
				else
				{
					textBox_Screen.Height = panel_Screen.Height;
					textBox_Screen.Top = 0;
				}
			}
			else
			{
				textBox_Screen.Height = panel_Screen.Height;
				textBox_Screen.Top = 0;
				textBox_Caption.Visible = false;
			}

            // The marquee option is enabled only for device types 2 and 3.
            if ((ScreenParam.DeviceType==2)||(ScreenParam.DeviceType==3)) comboBox_MarqueeEnable.Enabled = true;
            else comboBox_MarqueeEnable.Enabled = false;
		}

		/// <summary>
		/// Rebuilds the program list as one root node with screen_num child nodes, one per screen.
		/// Every child uses the same key. Nodes are told apart by their Index, which is used as the
		/// screen number.
		/// </summary>
		private void UpdateTreeViewNode(int screen_num)
		{
			int num;
			treeView_ProgramList.Nodes.Clear();
			TreeNode NewNode = treeView_ProgramList.Nodes.Add("ParentNode","播放列表", 0, 0);
			for (int i = 0; i < screen_num; i++)
			{
				num = i + 1;
				NewNode.Nodes.Add("ScreenNo.","第"+num.ToString()+"幕",2,2);
			}

			treeView_ProgramList.ExpandAll();
			// Focus is taken while SelectNodesEnable is false, so any selection event raised by
			// focusing is ignored. The SelectedNode assignment that follows runs with the flag
			// true, so ProgramListEvent_AfterSelect loads screen CurScrNo. If CurScrNo is out of
			// range, nothing is selected.
			if (NewNode.Nodes.Count > 0)
			{
				EventControl.SelectNodesEnable = false;
				treeView_ProgramList.Focus();
				EventControl.SelectNodesEnable = true;
				if (NewNode.Nodes.Count > ScreenParam.CurScrNo)
				treeView_ProgramList.SelectedNode = treeView_ProgramList.Nodes[0].Nodes[ScreenParam.CurScrNo];
			}
		}

		private void AddProgramListOperatEvent()
		{
			treeView_ProgramList.AfterSelect += new TreeViewEventHandler(ProgramListEvent_AfterSelect);
		}

		/// <summary>
		/// Handles a click on a screen node. Events on the root are ignored, and so are events
		/// raised while SelectNodesEnable is false.
		/// </summary>
		private void ProgramListEvent_AfterSelect(object sender, TreeViewEventArgs e) 
		{
			if (EventControl.SelectNodesEnable)
			{
				TreeView nodesTreeView = (TreeView)sender;
				if (nodesTreeView.Nodes[0].Nodes.Count > 0)
				{
					if (nodesTreeView.SelectedNode.Parent ==  nodesTreeView.Nodes[0])
					{ 
						// The old node's highlight must be removed before CurScrNo is overwritten,
						// because CurScrNo is the only record of which node was highlighted.
						// NodesSelectFlag skips this on the first selection.
						if (NodesSelectFlag)
						nodesTreeView.Nodes[0].Nodes[ScreenParam.CurScrNo].BackColor = Color.FromArgb(216,228,248);
						nodesTreeView.SelectedNode.BackColor = Color.FromArgb (117,152,227);
						// The node index becomes the current screen number, and the effect combo
						// boxes and edit box are then refreshed from that screen's ProgramList
						// entry.
						ScreenParam.CurScrNo = nodesTreeView.SelectedNode.Index;
						UpdateStuntControlDisplay(ScreenParam.CurScrNo);
						UpdateScreenEditBoxDisp (ScreenParam.CurScrNo);
						NodesSelectFlag = true;
					}
				}
			}
		}

        /// <summary>
        /// In unity mode, copies the effect, speed, stay time, marquee, font and alignment settings
        /// of screen cur_no to every ProgramList slot up to MaxScreenNum, including slots past
        /// TotalScrNum. Font is a reference type, so every screen ends up holding the same Font
        /// object. A cur_no outside 0 to TotalScrNum-1 does nothing.
        /// </summary>
        private void UnityModeProcess(int cur_no)
        {
            if ((cur_no >= 0) && (cur_no < ScreenParam.TotalScrNum))
            {
                byte temp_stunt_mode = ProgramList[cur_no].StuntMode;
                byte temp_run_speed = ProgramList[cur_no].RunSpeed;
                byte temp_stay_time = ProgramList[cur_no].StayTime;
                byte temp_marquee_enable = ProgramList[cur_no].MarqueeEnable;
                Font temp_font = ProgramList[cur_no].TextFont;
                byte temp_horizontalMode = ProgramList[cur_no].HorizontalMode;
                byte temp_verticalMode = ProgramList[cur_no].VerticalMode;
                for (int i = 0; i < MaxScreenNum; i++)
                {
                    ProgramList[i].StuntMode = temp_stunt_mode;
                    ProgramList[i].RunSpeed = temp_run_speed;
                    ProgramList[i].StayTime = temp_stay_time;
                    ProgramList[i].MarqueeEnable = temp_marquee_enable;
                    ProgramList[i].TextFont = temp_font;
                    ProgramList[i].HorizontalMode = temp_horizontalMode;
                    ProgramList[i].VerticalMode = temp_verticalMode;
                }
            }     
        }

		/// <summary>
		/// Shows a screen's stored settings in the combo boxes. Each stored byte is used directly
		/// as the SelectedIndex, so the combo items must stay in the same order as the stored
		/// codes. The flag stops the change handler from writing the values back.
		/// </summary>
		private void UpdateStuntControlDisplay(int list_index)
		{
			EventControl.SetStuntModeEnable = false;
			comboBox_StuntMode.SelectedIndex = ProgramList[list_index].StuntMode;
			comboBox_RunSpeed.SelectedIndex = ProgramList[list_index].RunSpeed;
			comboBox_StayTime.SelectedIndex = ProgramList[list_index].StayTime;
            comboBox_MarqueeEnable.SelectedIndex = ProgramList[list_index].MarqueeEnable;
			EventControl.SetStuntModeEnable = true;
		}

		private void AddStuntPropertySetEvent()
		{
			comboBox_StuntMode.SelectedIndexChanged += new EventHandler(StuntPropertySetEvent_SelectedIndexChanged);
			comboBox_RunSpeed.SelectedIndexChanged += new EventHandler(StuntPropertySetEvent_SelectedIndexChanged);
			comboBox_StayTime.SelectedIndexChanged += new EventHandler(StuntPropertySetEvent_SelectedIndexChanged);
            comboBox_MarqueeEnable.SelectedIndexChanged += new EventHandler(StuntPropertySetEvent_SelectedIndexChanged);
            comboBox_UnityMode.SelectedIndexChanged += new EventHandler(StuntPropertySetEvent_SelectedIndexChanged);
		}

		/// <summary>
		/// Every effect combo box shares this handler, and the sender's Name picks which
		/// ProgramList field to update. Renaming a control stops its changes from being saved.
		/// </summary>
		private void StuntPropertySetEvent_SelectedIndexChanged(object sender, EventArgs e) 
		{
			if (EventControl.SetStuntModeEnable)
			{
				// With no screen nodes there is no current screen to update, so the change is
				// dropped.
				if (treeView_ProgramList.Nodes[0].Nodes.Count > 0)
				{
					ComboBox stuntPropertyComboBox = (ComboBox)sender;
					if (stuntPropertyComboBox.Name == "comboBox_StuntMode")
					{
						ProgramList[ScreenParam.CurScrNo].StuntMode =(byte) stuntPropertyComboBox.SelectedIndex;
                        if (PublicParam.UnityModeFlag) UnityModeProcess(ScreenParam.CurScrNo);
					}
					else if (stuntPropertyComboBox.Name == "comboBox_RunSpeed")
					{
						ProgramList[ScreenParam.CurScrNo].RunSpeed =(byte) stuntPropertyComboBox.SelectedIndex;
                        if (PublicParam.UnityModeFlag) UnityModeProcess(ScreenParam.CurScrNo);
					}
					else if (stuntPropertyComboBox.Name == "comboBox_StayTime")
					{
						ProgramList[ScreenParam.CurScrNo].StayTime =(byte) stuntPropertyComboBox.SelectedIndex;
                        if (PublicParam.UnityModeFlag) UnityModeProcess(ScreenParam.CurScrNo);
					}
                    else if (stuntPropertyComboBox.Name == "comboBox_MarqueeEnable")
                    {
                        ProgramList[ScreenParam.CurScrNo].MarqueeEnable = (byte)stuntPropertyComboBox.SelectedIndex;
                        if (PublicParam.UnityModeFlag) UnityModeProcess(ScreenParam.CurScrNo);
                    }
                    else if (stuntPropertyComboBox.Name == "comboBox_UnityMode")
                    {
                        // Index 0 turns unity mode on and at once copies the current screen's
                        // settings to all screens. Any other index only turns the mode off and
                        // leaves the copied values as they are.
                        if (stuntPropertyComboBox.SelectedIndex == 0)
                        {
                            PublicParam.UnityModeFlag = true;
                            if (PublicParam.UnityModeFlag) UnityModeProcess(ScreenParam.CurScrNo);
                        }
                        else
                        {
                            PublicParam.UnityModeFlag = false;
                        }
                    }
				}
			}
		}

		private void AddRegionCaptionSetEvent()
		{
			checkBox_Caption16Height.CheckedChanged += new EventHandler(RegionCaptionSetEvent_CheckedChanged);
			checkBox_Caption32Height.CheckedChanged += new EventHandler(RegionCaptionSetEvent_CheckedChanged);
			checkBox_Caption48Height.CheckedChanged += new EventHandler(RegionCaptionSetEvent_CheckedChanged);
			checkBox_Caption64Height.CheckedChanged += new EventHandler(RegionCaptionSetEvent_CheckedChanged);
			checkBox_Caption80Height.CheckedChanged += new EventHandler(RegionCaptionSetEvent_CheckedChanged);
		}

		/// <summary>
		/// Makes the five caption-height boxes act like radio buttons. Checking one sets its
		/// DispMode and unchecks the others, with the flag cleared so that those unchecks do not
		/// call this handler again. The layout is redrawn afterwards.
		/// </summary>
		private void RegionCaptionSetEvent_CheckedChanged(object sender, EventArgs e)
		{
			if (EventControl.SetCaptionEnable)
			{
				CheckBox regionCaptionCheckBox = (CheckBox)sender;

				if (regionCaptionCheckBox.Name == "checkBox_Caption16Height")
				{
					if (regionCaptionCheckBox.Checked) 
					{
						CaptionRegion.DispMode = 1;
						EventControl.SetCaptionEnable = false;
						if (checkBox_Caption80Height.Checked) checkBox_Caption80Height.Checked = false;
						if (checkBox_Caption32Height.Checked) checkBox_Caption32Height.Checked = false;
						if (checkBox_Caption48Height.Checked) checkBox_Caption48Height.Checked = false;
						if (checkBox_Caption64Height.Checked) checkBox_Caption64Height.Checked = false;
						EventControl.SetCaptionEnable = true;
					}
				}
				else if (regionCaptionCheckBox.Name == "checkBox_Caption32Height")
				{
					if (regionCaptionCheckBox.Checked) 
					{
						CaptionRegion.DispMode = 2;
						EventControl.SetCaptionEnable = false;
						if (checkBox_Caption80Height.Checked) checkBox_Caption80Height.Checked = false;
						if (checkBox_Caption16Height.Checked) checkBox_Caption16Height.Checked = false;
						if (checkBox_Caption48Height.Checked) checkBox_Caption48Height.Checked = false;
						if (checkBox_Caption64Height.Checked) checkBox_Caption64Height.Checked = false;
						EventControl.SetCaptionEnable = true;
					}
				}
				else if (regionCaptionCheckBox.Name == "checkBox_Caption48Height")
				{
					if (regionCaptionCheckBox.Checked) 
					{
						CaptionRegion.DispMode = 3;
						EventControl.SetCaptionEnable = false;
						if (checkBox_Caption80Height.Checked) checkBox_Caption80Height.Checked = false;
						if (checkBox_Caption32Height.Checked) checkBox_Caption32Height.Checked = false;
						if (checkBox_Caption16Height.Checked) checkBox_Caption16Height.Checked = false;
						if (checkBox_Caption64Height.Checked) checkBox_Caption64Height.Checked = false;
						EventControl.SetCaptionEnable = true;
					}
				}
				else if (regionCaptionCheckBox.Name == "checkBox_Caption64Height")
				{
					if (regionCaptionCheckBox.Checked) 
					{
						CaptionRegion.DispMode = 4;
						EventControl.SetCaptionEnable = false;
						if (checkBox_Caption80Height.Checked) checkBox_Caption80Height.Checked = false;
						if (checkBox_Caption32Height.Checked) checkBox_Caption32Height.Checked = false;
						if (checkBox_Caption48Height.Checked) checkBox_Caption48Height.Checked = false;
						if (checkBox_Caption16Height.Checked) checkBox_Caption16Height.Checked = false;
						EventControl.SetCaptionEnable = true;
					}
				}
				else if (regionCaptionCheckBox.Name == "checkBox_Caption80Height")
				{
					if (regionCaptionCheckBox.Checked) 
					{
						CaptionRegion.DispMode = 5;
						EventControl.SetCaptionEnable = false;
						if (checkBox_Caption32Height.Checked) checkBox_Caption32Height.Checked = false;
						if (checkBox_Caption48Height.Checked) checkBox_Caption48Height.Checked = false;
						if (checkBox_Caption64Height.Checked) checkBox_Caption64Height.Checked = false;
						if (checkBox_Caption16Height.Checked) checkBox_Caption16Height.Checked = false;
						EventControl.SetCaptionEnable = true;
					}
				}

				// Unchecking a box does not change DispMode unless no box is left checked. For
				// example, unchecking the only checked 32-pixel box gives DispMode 0, which
				// disables the caption so the main text gets the full height.
				if (       (!checkBox_Caption16Height.Checked) 
					   &&(!checkBox_Caption32Height.Checked)
					   &&(!checkBox_Caption48Height.Checked)
					   &&(!checkBox_Caption64Height.Checked)
					   &&(!checkBox_Caption80Height.Checked))
				    CaptionRegion.DispMode = 0;
				if ((CaptionRegion.DispMode > 0)&&(CaptionRegion.DispMode < 6)) 
					CaptionRegion.Enable = true;
				else CaptionRegion.Enable = false;
				UpdateScreenRegionDisplay();
			}
		}

		/// <summary>
		/// Turns an English day-of-week name, as given by DayOfWeek.ToString, into its Chinese
		/// display text. Any other input returns a single space.
		/// </summary>
		private string WeekFormatConversion(string week)
		{
			string week_string = " ";

			if (week == "Monday") week_string = "星期一";
			else if (week == "Tuesday") week_string = "星期二";
			else if (week == "Wednesday") week_string = "星期三";
			else if (week == "Thursday") week_string = "星期四";
			else if (week == "Friday") week_string = "星期五";
			else if (week == "Saturday") week_string = "星期六";
			else if (week == "Sunday") week_string = "星期日";
			return week_string;
		}


		/// <summary>
		/// Numbers the weekdays from Monday = 1 to Sunday = 7, and returns 0 for any other string.
		/// This differs from the DayOfWeek enum values, where Sunday is 0.
		/// </summary>
		private byte WeekTypeConversion(string week)
		{
			byte week_num = 0;

			if (week == "Monday") week_num = 1;
			else if (week == "Tuesday") week_num = 2;
			else if (week == "Wednesday") week_num = 3;
			else if (week == "Thursday") week_num = 4;
			else if (week == "Friday") week_num = 5;
			else if (week == "Saturday") week_num = 6;
			else if (week == "Sunday") week_num = 7;
			return week_num;
		}

		/// <summary>
		/// Builds the date for the mode 4 label: a two-digit year, a month and a day, each padded
		/// to two digits. Widths under 96 use the short form yy-MM-dd with one leading space per
		/// full 16 pixels over 64; for example, width 80 gives one space. Wider labels use the
		/// Chinese year, month and day form with one space per 16 pixels over 96; for example,
		/// width 128 gives two spaces.
		/// </summary>
		private string GetDateDispString(int dwidth)
		{
			int space_num = 0;
			string date_disp_str = "";
			string space = "";
			string year_string, month_String, day_string;

			DateTime time = DateTime.Now;
			year_string = time.Year.ToString();
			// Removing the first two characters of a four-digit year leaves its last two digits.
			year_string = year_string.Remove(0,2);
			month_String =  time.Month.ToString();
			if (month_String.Length == 1) month_String = "0"+month_String;
			day_string = time.Day.ToString();
			if (day_string.Length == 1) day_string = "0"+day_string;

			if (dwidth < 96)
			{
				if (dwidth > 64) space_num = (dwidth-64)/16;
				if (space_num < 0) space_num = 0;
				for (int i = 0; i < space_num; i++) space += " ";

				date_disp_str = space + year_string + "-" + month_String + "-" +  day_string;
			}
			else
			{
				if (dwidth > 96) space_num = (dwidth-96)/16;
				if (space_num < 0) space_num = 0;
				for (int i = 0; i < space_num; i++) space = space + " ";
				date_disp_str = space + year_string + "年" + month_String + "月" +  day_string + "日";
			}
			return date_disp_str;
		}

		private string GetWeekDispString()
		{
			return WeekFormatConversion(System.DateTime.Now.DayOfWeek.ToString());
		}

		/// <summary>
		/// Returns the current time as two-digit hour, minute and second, for example 09:05:03 when
		/// format is false. When format is true, the numbers are followed by the Chinese hour,
		/// minute and second characters.
		/// </summary>
		private  string DispTime( bool format)
		{
			string TimeStr;
			string hour_str, min_str, sec_str;
			DateTime time = DateTime.Now;

			hour_str = time.Hour.ToString();
			if (hour_str.Length ==1) hour_str = "0" + hour_str;
			min_str = time.Minute.ToString();
			if (min_str.Length ==1) min_str = "0" + min_str;
			sec_str = time.Second.ToString();
			if (sec_str.Length ==1) sec_str = "0" + sec_str;

			if(!format)
			{	
				if (ScreenParam.Height > 32) TimeStr = hour_str + ":" +  min_str + ":" + sec_str;
				else TimeStr = hour_str + ":" +  min_str + ":" + sec_str;
			}
			else
			{
				if (ScreenParam.Height > 32) TimeStr = hour_str + "时" +  min_str + "分" + sec_str + "秒";
				else TimeStr = hour_str + "时" +  min_str + "分" + sec_str + "秒";
			}
			return TimeStr;
		}
	}
}
