/*
 * Handlers for the document-mode toolbar of the main form. Most of them first check
 * tabBar.SelectedIndex: on tab 0 they forward to the matching handler of the other toolbar
 * (insertFontPic), and otherwise they drive the KoDraw window at wnds.SelectedWindowIndex or every
 * window in wnds.KoWindows. The clip flow runs in three steps. DocBtClip_Click saves the current
 * file and measures the drawable area on screen. It then opens a Clip form, whose OK and Save
 * events crop that area into a new image file. Font and color settings are copied into unmanaged
 * buffers and passed as int pointers to each window, to MultipleScreen and to the selected
 * camera's window. The handlers share capForm, frame.CurFilePath, m_localFont and the saved
 * font-size fields.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.IO;
using System.IO.Ports;

using Veltetec.oComponent;
using Veltetec.oTool;
using Veltetec.Forms;

namespace Veltetec
{
	public partial class MainForm
	{
		#region 文作工具列
		
		/// <summary>
		/// 开启对应工具卷
		/// </summary>
		private void DocBtClip_Click(object sender, EventArgs e)
		{
			// Tab 0 hands the click to the other toolbar's clip handler, passing that toolbar's
			// own button as sender; any other tab clips the document in the selected window.
			if (tabBar.SelectedIndex == 0)
				BtClip_Click(insertFontPic.BtClip, null);
			else
			{
				// 因為可以放word, excel, power等等格式, 所以不限檔案格式, 但檔案不存在時不能開
				if (Path.GetExtension(frame.CurFilePath[wnds.SelectedWindowIndex]) == ".pdf")
				{
					// The extension test is an exact string compare. An empty path gives an empty
					// extension, so it passes this test and is stopped by the next check.
					MsgFromIni2(32);
					return;
				}	

				if (String.IsNullOrEmpty(frame.CurFilePath[wnds.SelectedWindowIndex]))
				{
					// With no current file there is nothing to save or reload, so the handler
					// stops before touching the window.
					MsgFromIni2(30);
					return;
				}

				// The window's content is written back to its own path first, so the reload below
				// starts from what is currently on screen.
				wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(frame.CurFilePath[wnds.SelectedWindowIndex], 0);

				// The list view is told the file changed, so its entry matches the content just
				// saved.
				olv.WhenFileBeChangedInFolder(frame.CurFilePath[wnds.SelectedWindowIndex]);

				// The document is reloaded only when a rotation is set. The three view-mode
				// branches all reload at 100 and center the canvas; they differ only in the zoom
				// arguments.
				if (DoctheLowerToolbar.TeRotate.Value != 0)
				{
					if (DoctheLowerToolbar.ChangeScreen.Bt0.Selected) //当前模式
					{
						if (Application.ProductName == "JCAM")
							wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);
						else
							wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);

						wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(frame.CurFilePath[wnds.SelectedWindowIndex], 100);
						wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(100, -1);
						wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);
					}
					else if (DoctheLowerToolbar.ChangeScreen.Bt1.Selected) //同屏同图模式
					{
						if (Application.ProductName == "JCAM")
							wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);
						else
							wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);

						wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(frame.CurFilePath[wnds.SelectedWindowIndex], 100);
						wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-2, 100);

						wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);
					}
					else if (DoctheLowerToolbar.ChangeScreen.Bt2.Selected) //同屏不同图模式
					{
						if (Application.ProductName == "JCAM")
							wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);
						else
							wnds.KoWindows[wnds.SelectedWindowIndex].KoSetParam(72, 0, 1);

						wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(frame.CurFilePath[wnds.SelectedWindowIndex], 100);
						wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
						wnds.KoWindows[wnds.SelectedWindowIndex].KoCenterCanvas(0);
					}

					//旋转角度置0
					DoctheLowerToolbar.TeRotate.TrackValueChaned -= new EventHandler(DocTeRotate_ValueChaned);
					// The change handlers are detached around each reset, so setting Value to 0
					// does not run the rotation handlers again on the freshly reloaded document.
					DoctheLowerToolbar.TeRotate.Value = 0;
					DoctheLowerToolbar.TeRotate.TrackValueChaned += new EventHandler(DocTeRotate_ValueChaned);
					DoctheLowerToolbar.VideoTeRotate1.TrackEditBarEx1.TrackValueChaned -= new EventHandler(VideoTeRotate1_ValueChaned);
					DoctheLowerToolbar.VideoTeRotate1.TrackEditBarEx1.Value = 0;
					DoctheLowerToolbar.VideoTeRotate1.TrackEditBarEx1.TrackValueChaned += new EventHandler(VideoTeRotate1_ValueChaned);
				}

				// A CRect is copied into an unmanaged buffer so KoGetParam(46, …) can fill it
				// through an int pointer.
				CRect rectHandle = new CRect();
				IntPtr pcRectHandle = Marshal.AllocHGlobal(Marshal.SizeOf(rectHandle));
				Marshal.StructureToPtr(rectHandle, pcRectHandle, false);

				//获取可画区域大小
				wnds.KoWindows[wnds.SelectedWindowIndex].KoGetParam(46, (int)pcRectHandle);
				// This PtrToStructure overload fills an existing object, so CRect has to be a
				// class with sequential or explicit layout for rectHandle to receive the values.
				Marshal.PtrToStructure(pcRectHandle, rectHandle);

				// size holds the bounds of the screen that contains this form.
				System.Drawing.Size size = new System.Drawing.Size(Screen.GetBounds(this).Size.Width, Screen.GetBounds(this).Size.Height);
				Screen[] screens = Screen.AllScreens;  //检查是否有第二屏幕
				Point p1;
				Rectangle RectSelected;

				// The multi-screen branch needs at least two screens and a form screen that
				// differs from screen 0 in both width and height. For example, with screen 0 at
				// 1920x1080 and the form on a 1280x1024 screen, this branch is taken; a secondary
				// screen of identical size takes the single-screen branch.
				if (screens.Length >= 2 && (size.Width != Screen.AllScreens[0].Bounds.Width && size.Height != Screen.AllScreens[0].Bounds.Height)) { //多屏模式的情况下
					p1 = LocationOnClient(wnds.KoWindows[wnds.SelectedWindowIndex]);
					// The point from LocationOnClient is shifted by the form's location and then
					// by minus screen 0's width. For example, a point X of 10 with the form at X
					// 2000 and screen 0 1920 wide gives 90.
					p1 = new Point(p1.X + this.Location.X - Screen.AllScreens[0].Bounds.Width,
					              p1.Y + this.Location.Y);

					// The rectangle starts at the window origin plus the drawable area's left and
					// top, and its size is right−left by bottom−top. For example, left 5, top 8,
					// right 805 and bottom 608 give an 800x600 rectangle at (origin+5, origin+8).
					RectSelected = new Rectangle(p1.X + rectHandle.left, p1.Y + rectHandle.top, //你选取的屏幕位置 //X Y 为起点坐标
					                             rectHandle.right - rectHandle.left, rectHandle.bottom - rectHandle.top);
					// The OK and save handlers test capForm.selectedScreenIndex against 2 and add
					// screen 0's width back to X before cropping.
					capForm = new Clip(frame.CurFilePath[wnds.SelectedWindowIndex], RectSelected, this, 2); // 折疊, 固定抓第 2 個屏幕

				} else { //单屏模式
					// PointToScreen turns the window's client origin into absolute screen
					// coordinates, so no screen-width adjustment is made here.
					p1 = wnds.KoWindows[wnds.SelectedWindowIndex].PointToScreen(new Point(0, 0));
					RectSelected = new Rectangle(p1.X + rectHandle.left, p1.Y + rectHandle.top, //你选取的屏幕位置//X Y 为起点坐标
					                             rectHandle.right - rectHandle.left, rectHandle.bottom - rectHandle.top);
					capForm = new Clip(frame.CurFilePath[wnds.SelectedWindowIndex], RectSelected, this, -1);   //起始为-1
				}

				Console.WriteLine("test111-2=生成矩形=" + RectSelected);
				// Each new Clip form gets fresh subscriptions. Each of these three handlers
				// removes its own subscription after it runs.
				capForm.DrawSelectedRectOk += new EventHandler(capForm_DrawSelectedRectOk);
				capForm.OKClick += new EventHandler(capForm_OKClick);
				capForm.SaveClick += new EventHandler(capForm_DocSaveClick);
				// DefaultDir is set to the same folder the OK handler saves into.
				capForm.DefaultDir = frame.PictureSavePath;

				// The tooltip texts come from the language ini under the MainForm section.
				capForm.tbtnClose.ToolTipText = oLang.oReadLangFromIni("MainForm", "ToolTipText_tbtnClose");
				capForm.tbtnSave.ToolTipText = oLang.oReadLangFromIni("MainForm", "ToolTipText_tbtnSave");
				capForm.tbtnOK.ToolTipText = oLang.oReadLangFromIni("MainForm", "ToolTipText_tbtnOK");

				// TopMost keeps the clip form above ordinary windows while it is shown.
				capForm.TopMost = true;
				capForm.Show();
				Console.WriteLine("test111-1=Location=" + capForm.Location.ToString());
			}
		}
		void capForm_OKClick(object sender, EventArgs e)
		{
			// The name has one-second resolution, for example 20240101120000 followed by the
			// extension.
			string strFileName = DateTime.Now.ToString("yyyyMMddHHmmss");
			string strPhotoName = null;
			// The camera's SnapFileType is appended directly, so it has to carry its own dot. With
			// no camera selected, ".jpg" is used.
			if (frame.SelectedCam != null)
			{
				strFileName += frame.SelectedCam.SnapFileType;
				strPhotoName = Path.Combine(frame.PictureSavePath, strFileName);
			}
			else
			{
				strFileName = strFileName + ".jpg";
				strPhotoName = Path.Combine(frame.PictureSavePath, strFileName);
			}

			// For a clip made on the second screen, screen 0's width is added back to X, which
			// reverses the subtraction made when the rectangle was built. Math.Abs turns a
			// negative width or height into its magnitude.
			if (capForm.selectedScreenIndex == 2) {
				wnds.KoWindows[wnds.SelectedWindowIndex].KoCrop(Screen.AllScreens[0].Bounds.Width + capForm.RectSelected.X,
				                                                capForm.RectSelected.Y, Math.Abs(capForm.RectSelected.Width), Math.Abs(capForm.RectSelected.Height));
			} else {//没有或只有单屏两种情况
				wnds.KoWindows[wnds.SelectedWindowIndex].KoCrop(capForm.RectSelected.X,
				                                                capForm.RectSelected.Y, Math.Abs(capForm.RectSelected.Width), Math.Abs(capForm.RectSelected.Height));
			}

			// The cropped window content is saved under the new timestamped name.
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(strPhotoName, 0);

			wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);

			// The new file joins the list view. Updating CurFilePath afterwards makes later saves
			// and clips act on the cropped image instead of the source.
			olv.LoadDoc2ListView(strPhotoName, IntPtr.Zero);

			frame.CurFilePath[wnds.SelectedWindowIndex] = strPhotoName;

			// The handler unsubscribes itself, so one Clip form's OK is handled once.
			capForm.OKClick -= new EventHandler(capForm_OKClick);
		}
		
		/// <summary>
		/// This performs the same crop-save-register sequence as capForm_OKClick, but always uses
		/// the rectangle's X as it stands, with no second-screen offset.
		/// </summary>
		void ClipOKClick()
		{
			string strFileName = DateTime.Now.ToString("yyyyMMddHHmmss");
			string strPhotoName = null;
			if (frame.SelectedCam != null)
			{
				strFileName += frame.SelectedCam.SnapFileType;
				strPhotoName = Path.Combine(frame.PictureSavePath, strFileName);
			}
			else
			{
				strFileName = strFileName + ".jpg";
				strPhotoName = Path.Combine(frame.PictureSavePath, strFileName);
			}

			wnds.KoWindows[wnds.SelectedWindowIndex].KoCrop(capForm.RectSelected.X,
			                                                capForm.RectSelected.Y, Math.Abs(capForm.RectSelected.Width), Math.Abs(capForm.RectSelected.Height));
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(strPhotoName, 0);

			//按比例自动缩放图像
			wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);

			olv.LoadDoc2ListView(strPhotoName, IntPtr.Zero);

			//保存当前图像文件路径
			frame.CurFilePath[wnds.SelectedWindowIndex] = strPhotoName;

			// This removes capForm_OKClick from whatever form capForm currently refers to.
			capForm.OKClick -= new EventHandler(capForm_OKClick);
		}

		/// <summary>
		/// The handler's only effect is to unsubscribe itself from the current Clip form.
		/// </summary>
		void capForm_DrawSelectedRectOk(object sender, EventArgs e)
		{
			capForm.DrawSelectedRectOk -= new EventHandler(capForm_DrawSelectedRectOk);
		}

		void capForm_DocSaveClick(object sender, EventArgs e)
		{
			capForm_DocSaveAs();
		}

		/// <summary>
		/// The selected rectangle is cropped straight into a file the user chooses, then the clip
		/// form is closed.
		/// </summary>
		public void capForm_DocSaveAs()
		{
			string imagePath = null;

			SaveFileDialog FolderDlg = new SaveFileDialog();
			// The filter holds three pairs, and FilterIndex is 1-based: 1 is jpg, 2 is bmp and 3
			// is png.
			string fileExt = "*.jpg|*.jpg|*.bmp|*.bmp|*.png|*.png";
			// PDF documents start in the PDF folder; everything else starts in the picture folder.
			FolderDlg.InitialDirectory = Path.GetExtension(frame.CurFilePath[wnds.SelectedWindowIndex]) == ".pdf" ? frame.PDFSavePath : frame.PictureSavePath;
			FolderDlg.Filter = fileExt;
			FolderDlg.FilterIndex = Path.GetExtension(frame.CurFilePath[wnds.SelectedWindowIndex]) == ".pdf" ? 4 : 1;
			// The suggested name is the current file's name without its extension.
			FolderDlg.FileName = Path.GetFileNameWithoutExtension(frame.CurFilePath[wnds.SelectedWindowIndex]);
			if (FolderDlg.ShowDialog() == DialogResult.OK)
			{
				if (FolderDlg.FileName.Trim() == "") return;

				imagePath = FolderDlg.FileName;  
				// While the name is taken, "_1" is appended before the extension, for example
				// a.jpg, then a_1.jpg, then a_1_1.jpg.
				while (File.Exists(imagePath.Trim())) {    //如果重名那么start file no会依次产生
					string DirPath = Path.GetDirectoryName(imagePath);
					imagePath = Path.GetFileNameWithoutExtension(imagePath) + "_1" + Path.GetExtension(imagePath);
					imagePath = Path.Combine(DirPath, imagePath);
				}

				// KoCrop2 receives the target path and applies the same second-screen X offset as
				// the OK handler.
				if(capForm.selectedScreenIndex == 2) {
					wnds.KoWindows[wnds.SelectedWindowIndex].KoCrop2(Screen.AllScreens[0].Bounds.Width + capForm.RectSelected.X,
					                                                 capForm.RectSelected.Y, Math.Abs(capForm.RectSelected.Width), Math.Abs(capForm.RectSelected.Height), imagePath);
				} else {
					wnds.KoWindows[wnds.SelectedWindowIndex].KoCrop2(capForm.RectSelected.X,
					                                                 capForm.RectSelected.Y, Math.Abs(capForm.RectSelected.Width), Math.Abs(capForm.RectSelected.Height), imagePath);
				}
			}

			FolderDlg.Dispose();
			// The clip form closes whether the dialog returned OK or not.
			capForm.Close();

			// The file is added to the list view only when one was chosen and its folder equals
			// PictureSavePath, compared without regard to case.
			if(imagePath != null) {
				if(Path.GetDirectoryName(imagePath).ToLower() == frame.PictureSavePath.ToLower())
					olv.LoadDoc2ListView(imagePath, IntPtr.Zero);
			}
			// The save handler detaches from the form it was attached to.
			capForm.SaveClick -= new EventHandler(capForm_DocSaveClick);
		}


		/// <summary>
		/// Outside tab 0, a Clip form is built with the parameterless constructor, and only its
		/// Save event is handled.
		/// </summary>
		private void DocBtToClipBoard_Click(object sender, EventArgs e)
		{
			if (tabBar.SelectedIndex == 0)
				BtToClipBoard_Click(insertFontPic.BtToClipBoard, null);
			else
			{
				capForm = new Clip();
				
				capForm.SaveClick += new EventHandler(capForm_DocSaveClick);

				capForm.tbtnClose.ToolTipText = oLang.oReadLangFromIni("MainForm", "ToolTipText_tbtnClose");
				capForm.tbtnSave.ToolTipText = oLang.oReadLangFromIni("MainForm", "ToolTipText_tbtnSave");
				capForm.tbtnOK.ToolTipText = oLang.oReadLangFromIni("MainForm", "ToolTipText_tbtnOK");
				
				capForm.Show();
			}
		}

		private void DocBtScreenShots1_Click(object sender, EventArgs e)
		{	
			// Tools are reset before anything else, including the tab-0 path.
			ReSetInitAlltools();
			
			if (tabBar.SelectedIndex == 0)
				BtScreenShots1_Click(insertFontPic.BtScreenShots1, null);
			else
			{
				 // When hiding is enabled, the form is hidden and the UI thread pauses for 300 ms.
				 // It pauses again after the form is shown at the end.
				 if (DocinsertFontPic.CkCapHide.Checked)
				{
					this.Hide();
					Thread.Sleep(300);
				}
				
				// When hiding is off, AutoMouseLeftDown is called at the current cursor position
				// before the capture tool is chosen.
				if (DocinsertFontPic.CkCapHide.Checked == false)
					AutoMouseLeftDown(MousePosition.X, MousePosition.Y);
				
				// After the tool is chosen, function mode 6 is set. The same mode is set after
				// inserting a picture and after layer moves.
				wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool(12);    //kod_tool_screencapture1
				wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode(6);
				
				if (DocinsertFontPic.CkCapHide.Checked)
				{
					this.Show();
					Thread.Sleep(300);
				}
			}
		}

		/// <summary>
		/// This follows the same hide, mouse, tool and show sequence as DocBtScreenShots1_Click,
		/// with tool 10.
		/// </summary>
		private void DocBtScreenShots2_Click(object sender, EventArgs e)
		{			
			ReSetInitAlltools();
			
			if (tabBar.SelectedIndex == 0)
				BtScreenShots2_Click(insertFontPic.BtScreenShots2, null);
			else
			{
				if (DocinsertFontPic.CkCapHide.Checked)
				{
					this.Hide();
					Thread.Sleep(300);
				}
				
				if (DocinsertFontPic.CkCapHide.Checked == false)
					AutoMouseLeftDown(MousePosition.X, MousePosition.Y);
				
				wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool(10);   //kod_tool_screencapture5
				wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode(6);
				
				if (DocinsertFontPic.CkCapHide.Checked)
				{
					this.Show();
					Thread.Sleep(300);
				}
			}
		}

		/// <summary>
		/// This follows the same sequence as DocBtScreenShots1_Click, with tool 9.
		/// </summary>
		private void DocBtScreenShots3_Click(object sender, EventArgs e)
		{
			
			ReSetInitAlltools();
			if (tabBar.SelectedIndex == 0)
				BtScreenShots3_Click(insertFontPic.BtScreenShots3, null);
			else
			{
				 if (DocinsertFontPic.CkCapHide.Checked)
				{
					this.Hide();
					Thread.Sleep(300);
				}
				
				if (DocinsertFontPic.CkCapHide.Checked == false)
					AutoMouseLeftDown(MousePosition.X, MousePosition.Y);
				
				wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool(9);   //kod_tool_screencapture2
				wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode(6);
				
				if (DocinsertFontPic.CkCapHide.Checked)
				{
					this.Show();
					Thread.Sleep(300);
				}
			}
		}

		/// <summary>
		/// This follows the same sequence as DocBtScreenShots1_Click, with tool 11.
		/// </summary>
		private void DocBtScreenShots4_Click(object sender, EventArgs e)
		{
			ReSetInitAlltools();
			
			if (tabBar.SelectedIndex == 0)
				BtScreenShots4_Click(insertFontPic.BtScreenShots4, null);
			else
			{
				if (DocinsertFontPic.CkCapHide.Checked)
				{
					this.Hide();
					Thread.Sleep(300);
				}
				
				if (DocinsertFontPic.CkCapHide.Checked == false)
					AutoMouseLeftDown(MousePosition.X, MousePosition.Y);
				
				wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool(11);  //kod_tool_screencapture4
				wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode(6);
				
				if (DocinsertFontPic.CkCapHide.Checked)
				{
					this.Show();
					Thread.Sleep(300);
				}
			}
		}
		private void DocinsertFontPic_CkCapHide_CheckedChanged(object sender, EventArgs e)
		{
			// The doc toolbar's hide setting is copied to the other toolbar's checkbox, so both
			// screenshot paths see the same value.
			insertFontPic.CkCapHide.Checked = DocinsertFontPic.CkCapHide.Checked;
		}

		/// <summary>
		/// 文件插入文字颜色
		/// </summary>
		private void DocFontColorSet_ColorChanged(object sender, EventArgs e)
		{
			// The sender identifies which color picker changed, so AllColor_SetValue can apply the
			// right setting.
			AllColor_SetValue(sender);
		}
		
		/// <summary>
		/// The dialog font and the cross-rule settings are applied in turn to the selected window,
		/// every window, MultipleScreen and, when present, the camera window. Each target gets its
		/// own LOGFONT buffer.
		/// </summary>
		private void CrossRuleFontSize_SetValue(object sender)
		{
			LOGFONT lf = new LOGFONT();
			m_localFont = fontDialog1.Font;

			// ToLogFont fills lf in place, which requires LOGFONT to be a class.
			m_localFont.ToLogFont(lf);

			IntPtr pnt = Marshal.AllocHGlobal(Marshal.SizeOf(lf));

			Marshal.StructureToPtr(lf, pnt, false);

			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetCrossRuleFont((int)pnt);

			// The buffer is released as soon as the call returns.
			Marshal.FreeHGlobal(pnt);
			// The size is truncated to an int, so 10.5 pt becomes 10.
			SaveCrossRuleFontSize = (int)m_localFont.Size;

			double Value = DoccrossRulesetting.TeCrossRuleParent.Value;
			// A percentage is mapped onto 255..0. For example, 40 gives (1−0.4)×255 = 153, and 100
			// gives 0.
			Value = (1 - Value / 100.0) * 255;
			// The same color is passed in both color arguments. The loop below sets these values
			// again on every window, the selected one included.
			wnds.KoWindows[wnds.SelectedWindowIndex].KoSetCrossRuleParam((int)Value, (int)GetCustomColor(DoccrossRulesetting.ccColor.SelectedColor),
			                                                     (int)GetCustomColor(DoccrossRulesetting.ccColor.SelectedColor), SaveCrossRuleFontSize);

			foreach(AxKoDrawLib.AxKoDraw WndEnumerator in wnds.KoWindows)
			{
				WndEnumerator.KoSetCrossRuleParam((int)Value, (int)GetCustomColor(DoccrossRulesetting.ccColor.SelectedColor),
				                                  (int)GetCustomColor(DoccrossRulesetting.ccColor.SelectedColor), SaveCrossRuleFontSize);
			}

			m_localFont = fontDialog1.Font;

			m_localFont.ToLogFont(lf);

			pnt = Marshal.AllocHGlobal(Marshal.SizeOf(lf));

			Marshal.StructureToPtr(lf, pnt, false);
			MultipleScreen.KoSetCrossRuleFont((int)pnt);

			Marshal.FreeHGlobal(pnt);
			SaveCrossRuleFontSize = (int)m_localFont.Size;

			Value = DoccrossRulesetting.TeCrossRuleParent.Value;
			Value = (1 - Value / 100.0) * 255;

			MultipleScreen.KoSetCrossRuleParam((int)Value, (int)GetCustomColor(DoccrossRulesetting.ccColor.SelectedColor),
			                                   (int)GetCustomColor(DoccrossRulesetting.ccColor.SelectedColor), SaveCrossRuleFontSize);

			// The camera window is updated only when a camera is selected and its KoWnd exists.
			if (frame.SelectedCam != null)
            {
                if (frame.SelectedCam.KoWnd != null)
				{
				    m_localFont = fontDialog1.Font;

				    m_localFont.ToLogFont(lf);

				    pnt = Marshal.AllocHGlobal(Marshal.SizeOf(lf));

				    Marshal.StructureToPtr(lf, pnt, false);
				    frame.SelectedCam.KoWnd.KoSetCrossRuleFont((int)pnt);

				    Marshal.FreeHGlobal(pnt);
				    SaveCrossRuleFontSize = (int)m_localFont.Size;

				    Value = DoccrossRulesetting.TeCrossRuleParent.Value;
				    Value = (1 - Value / 100.0) * 255;
				    frame.SelectedCam.KoWnd.KoSetCrossRuleParam((int)Value, (int)GetCustomColor(DoccrossRulesetting.ccColor.SelectedColor),
				                                        (int)GetCustomColor(DoccrossRulesetting.ccColor.SelectedColor), SaveCrossRuleFontSize);
				}
            }
		}
		
		/// <summary>
		/// The dialog font is stored in SaveDocFontSize and passed through one buffer to parameters
		/// 6, 43 and 66 and to selected-entity parameter 6 on every window. MultipleScreen receives
		/// the same calls except parameter 66.
		/// </summary>
		private void AllFontSize_SetValue(object sender)
		{
			LOGFONT lf = new LOGFONT();
			m_localFont = fontDialog1.Font;

			m_localFont.ToLogFont(lf);

			IntPtr pnt = Marshal.AllocHGlobal(Marshal.SizeOf(lf));
			m_localFont = fontDialog1.Font;
			SaveDocFontSize = fontDialog1.Font;

			m_localFont.ToLogFont(lf);

			pnt = Marshal.AllocHGlobal(Marshal.SizeOf(lf));

			Marshal.StructureToPtr(lf, pnt, false);

			foreach(AxKoDrawLib.AxKoDraw WndEnumerator in wnds.KoWindows)
			{
			    WndEnumerator.KoSetParam(6, 0, (int)pnt);
				WndEnumerator.KoSetParam(43, 1, (int)pnt);
				WndEnumerator.KoSetParam(66, 0, (int)pnt);
				WndEnumerator.KoSetSelectedEntityParam(6, (int)pnt, 0);
			}

			MultipleScreen.KoSetParam(6, 0, (int)pnt);
			MultipleScreen.KoSetParam(43, 1, (int)pnt);
			MultipleScreen.KoSetSelectedEntityParam(6, (int)pnt, 0);

			// The buffer is released only after every window and MultipleScreen have used it.
			Marshal.FreeHGlobal(pnt);

			if (frame.SelectedCam != null)
            {
                if (frame.SelectedCam.KoWnd != null)
				{
				    m_localFont = fontDialog1.Font;
				    // The camera window's font is kept separately in SaveVideoFontSize.
				    SaveVideoFontSize = fontDialog1.Font;

				    m_localFont.ToLogFont(lf);

				    pnt = Marshal.AllocHGlobal(Marshal.SizeOf(lf));

				    Marshal.StructureToPtr(lf, pnt, false);

				    frame.SelectedCam.KoWnd.KoSetParam(6, 0, (int)pnt);
				    frame.SelectedCam.KoWnd.KoSetParam(43, 1, (int)pnt);
				    frame.SelectedCam.KoWnd.KoSetParam(66, 0, (int)pnt);
				    frame.SelectedCam.KoWnd.KoSetSelectedEntityParam(6, (int)pnt, 0);
				    Marshal.FreeHGlobal(pnt);
		        }
		    }
		}

		private void DocinsertFontPic_BtSetFontSize_MouseEnter(object sender, EventArgs e)
		{
		}

		private void DocinsertFontPic_BtSetFontSize_MouseLeave(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// 选择字体大小按钮响应类
		/// </summary>
		private void DocBtSetFontSize_Click(object sender, EventArgs e)
		{
			
			// The selected window's current font is read through a LOGFONT buffer, so the dialog
			// opens already showing it.
			LOGFONT lf = new LOGFONT();

			IntPtr pnt = Marshal.AllocHGlobal(Marshal.SizeOf(lf));

			Marshal.StructureToPtr(lf, pnt, false);
			wnds.KoWindows[wnds.SelectedWindowIndex].KoGetFont(6, (int)pnt);

			Marshal.PtrToStructure(pnt, lf);
			Marshal.FreeHGlobal(pnt);

			// The filled LOGFONT is turned back into a managed Font for the dialog.
			Font font = Font.FromLogFont(lf);
			fontDialog1.Font = font;

			if (fontDialog1.ShowDialog() == DialogResult.OK)
			{
				// The chosen font is applied to all document windows, MultipleScreen and the
				// camera window.
				AllFontSize_SetValue(fontDialog1);
				
				// The button's default and hover images are both set to the same embedded
				// resource, named by this prefix plus a file name.
				string strRes = "oTool.Resources.Pixit_Pro.InsertFontPic.";
				    DocinsertFontPic.BtSetFontSize.ImageDefault = Rs.GetEmbeddedResourceImage( strRes + "设置字体.png");
				    DocinsertFontPic.BtSetFontSize.ImageOver = Rs.GetEmbeddedResourceImage( strRes + "设置字体.png");
				
				DocinsertFontPic.Refresh();
			}
		}
		
		private void DocBtInsertPic_Click(object sender, EventArgs e)
		{
			
			ReSetInitAlltools();
			
			// On tab 0, the tools are reset again after the other toolbar's handler has run.
			if (tabBar.SelectedIndex == 0)
			{
				BtInsertPic_Click(insertFontPic.BtInsertPic, null);
				ReSetInitAlltools();
			}
			else
			{
				// The first filter entry shows all three image types at once; the later entries
				// show one type each.
				string ImageFileType = "*.bmp;*.jpg;*.png" +
				                       "|*.bmp;*.jpg;*.png" +
				                       "|*.bmp|*.bmp" +
				                       "|*.jpg|*.jpg" +
				                       "|*.png|*.png";
				openFileDialog1.Filter = ImageFileType;
				// The file name is cleared so the dialog does not preselect the previous file.
				openFileDialog1.FileName = "";
				if (openFileDialog1.ShowDialog() == DialogResult.OK)
				{
					wnds.KoWindows[wnds.SelectedWindowIndex].KoInsertImage(openFileDialog1.FileName, 0, 0, 70);
					//前面两个数值，0和0代表的是插入图像中点的竖轴和横轴坐标   KoInsertImage是插入图片到koWndow中
				}
				// Function mode 6 is set whether or not an image was inserted.
				wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode(6);
			}
		}

		private void DocBtInsertFont_Click(object sender, EventArgs e)
		{
			ReSetInitAlltools();
			
			// The button is marked selected before the tab branch, so it appears active on both
			// tabs.
			DocinsertFontPic.BtInsertFont.Selected = true;
			
			if (tabBar.SelectedIndex == 0)
				BtInsertFont_Click(insertFontPic.BtInsertFont, null);
			else
			{
				// Every window gets entity type 9 in mode 0, so the choice holds whichever window
				// is drawn in next.
				foreach(AxKoDrawLib.AxKoDraw WndEnumerator in wnds.KoWindows)
				{
					WndEnumerator.KoSetFunctionMode(0);
					WndEnumerator.KoSetEntityType(9);
				}
			}
		}
		private void DocBtuplayer_Click(object sender, EventArgs e)
		{
			
			// FindControl is called on both object toolbars and on tabPage before the layer
			// operation.
			FindControl(objectTool);
			FindControl(DocobjectTool);

			FindControl(tabPage);
			
			// Entity operation 2 is applied to every window; DocBtdownlayer_Click is identical
			// except that it uses operation 3.
			foreach(AxKoDrawLib.AxKoDraw WndEnumerator in wnds.KoWindows)
			{
				WndEnumerator.KoEntityOperate(2, 0);
				WndEnumerator.KoSetFunctionMode(6);		
			}
		}
		
		private void DocBtdownlayer_Click(object sender, EventArgs e)
		{
			
			FindControl(objectTool);
			FindControl(DocobjectTool);

			FindControl(tabPage);
			foreach(AxKoDrawLib.AxKoDraw WndEnumerator in wnds.KoWindows)
			{
				WndEnumerator.KoEntityOperate(3, 0);
				WndEnumerator.KoSetFunctionMode(6);		
			}
		}

		/// <summary>
		/// 获得注解颜色
		/// </summary>
		/// <param name="color"></param>
		/// <returns></returns>
		private UInt32 DocGetCustomColor(Color color)
		{
			// ToArgb packs A, R, G and B from the high byte to the low byte. The red and blue
			// bytes are swapped and alpha is dropped: R=0x12, G=0x34, B=0x56 becomes 0x563412.
			int colorARGB = color.ToArgb();
			int blueKoValue = colorARGB & 0xFF;
			int greenKoValue = (colorARGB >> 8) & 0xFF;
			int redKoValue = (colorARGB >> 16) & 0xFF;

			uint currentAppColor = Convert.ToUInt32((blueKoValue << 16) | (greenKoValue << 8) | redKoValue);

			return currentAppColor;
		}
		
		/// <summary>
		/// 文量1字体颜色
		/// </summary>
		private void DocmeasuresetccColor_ColorChanged(object sender, EventArgs e)
		{
			AllColor_SetValue(sender);
		}
		
		/// <summary>
		/// 文量2设置参数
		/// </summary>
		private void DocdrawsetccColor_ColorChanged(object sender, EventArgs e)
		{
			AllColor_SetValue(sender);
		}
		
		/// <summary>
		/// 文量3线条颜色
		/// </summary>
		private void DocKoColorPicker_ColorChanged(object sender, EventArgs e)
		{
			// Normally the arguments are (KodarwParam, ForeColor). When KodarwParam is
			// argSetBackColor, they are swapped to (ForeColor, BackColor).
			EDrawArgument kodrawParam = KodarwParam;
			EDrawArgument kosetParam = EDrawArgument.argSetForeColor;
			
			if (KodarwParam == EDrawArgument.argSetBackColor)
			{
				kodrawParam = EDrawArgument.argSetForeColor;
				kosetParam = EDrawArgument.argSetBackColor;
			}
			
			AxKoDrawLib.AxKoDraw kodraw;
			
			foreach (AxKoDrawLib.AxKoDraw enumerator in wnds.KoWindows)
			{
				kodraw = enumerator;
				kodraw.KoSetParam((int)kodrawParam, (int)kosetParam, (int)GetCustomColor(Docdrawsetting.KoColorPicker.SelectedRGBColor));
				// DocTeLineParentValue runs once for each window in the loop.
				DocTeLineParentValue();
			}
		    
			// The line color for parameter 0 uses DocGetCustomColor, while the other calls here
			// use GetCustomColor.
			int lineColor = (int)DocGetCustomColor(Docdrawsetting.KoColorPicker.SelectedRGBColor);
			
			foreach (AxKoDrawLib.AxKoDraw enumerator in wnds.KoWindows)
			{
				kodraw = enumerator;
				kodraw.KoSetParam(38, 0, 1);
				kodraw.KoSetParam(0, 0, lineColor);
			}
			
			// Parameters 24 to 28 all get the picker color, with 1 as the second argument.
			foreach (AxKoDrawLib.AxKoDraw enumerator in wnds.KoWindows)
			{
				kodraw = enumerator;
				kodraw.KoSetParam(25, 1, (int)GetCustomColor(Docdrawsetting.KoColorPicker.SelectedRGBColor));
				kodraw.KoSetParam(24, 1, (int)GetCustomColor(Docdrawsetting.KoColorPicker.SelectedRGBColor));
				kodraw.KoSetParam(27, 1, (int)GetCustomColor(Docdrawsetting.KoColorPicker.SelectedRGBColor));
				kodraw.KoSetParam(26, 1, (int)GetCustomColor(Docdrawsetting.KoColorPicker.SelectedRGBColor));
				kodraw.KoSetParam(28, 1, (int)GetCustomColor(Docdrawsetting.KoColorPicker.SelectedRGBColor));
			}
		}

		private void DocBtInsterTable_Click(object sender, EventArgs e)
		{
			// Every window gets entity type 43, so whichever window is used next draws a table.
			foreach (AxKoDrawLib.AxKoDraw enumerator in wnds.KoWindows)
			{
				enumerator.KoSetFunctionMode(0);    //kod_obj_all
				enumerator.KoSetEntityType(43);
			}
		}

		#endregion
	}
}
