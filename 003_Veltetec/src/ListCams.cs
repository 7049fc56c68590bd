/*
 * Builds and owns the list of capture devices shown in the camera combo box, rebuilding it from
 * the oDshowEx enumeration on each refresh. A refresh disposes the previous CamUi objects and
 * creates one CamUi per enumerated index, keeping those whose driver is supported. It binds them
 * to the combo box, swaps the new objects into the frame's open-camera slots and reselects the
 * previously selected camera by display name. The full refresh also reads a serial from most
 * devices by driving camera controls, then labels them from per-product SnList tables chosen by
 * Application.ProductName. The list is the combo box's DataSource, so Clear has to unbind it
 * before the list is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using System.Threading;

namespace Veltetec
{
    /// <summary>
    /// List all cams.
    /// </summary>
    public class ListCams : IDisposable, IEnumerable
    {
        /// <summary>
        /// The Veltetec framework.
        /// </summary>
        private FrameClass frame;

        /// <summary>
        /// A list to whole cam ui.
        /// </summary>
        private System.Collections.Generic.List<CamUi> cams;

        /// <summary>
        /// List all cams.
        /// </summary>
        public ListCams(FrameClass frame)
        {
            // The frame supplies the combo box, the open-camera panel, the selected camera and
            // listCams, which every refresh reads and updates.
            this.frame = frame;
            // Starts empty; nothing is enumerated until Refresh or WifiCammearRefresh is called.
            cams = new List<CamUi>();
        }
        
        #region IDisposable Members

        /// <summary>
        /// Is Disposed.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Suppresses finalization while the disposed flag is false; the held CamUi objects are
        /// disposed only by Clear.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (!disposed)
            {
                //	Suppress the call to finalizer here because resources are cleaned up here.
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Dispose.
        /// </summary>
        private void Dispose()
        {
            // Sets the flag checked by the explicit Dispose, after which that method does nothing.
            disposed = true;
        }
        #endregion

        /// <summary>
        /// Refresh the cane list.
        /// </summary>
        /// <returns></returns>
        public int WifiCammearRefresh()
        {
            // Lighter refresh with no serial reading or product naming; returns -1 when cbUvcEnum
            // is not a ComboBox, otherwise frame.listCams.Count.
            return WifiCammearEnumVideoDevice(frame);
        }

        /// <summary>
        /// Wifi Cammear Enum Video Devices.
        /// </summary>
        /// <param name="frame"></param>
        int WifiCammearEnumVideoDevice(FrameClass frame)
        {
            // The control is cast with as, so anything other than a ComboBox yields null and the
            // method returns -1 before clearing anything.
            System.Windows.Forms.ComboBox cb = frame.camUiCtl.cbUvcEnum as System.Windows.Forms.ComboBox;
            if (cb == null) return -1;

            CamUi ui = null;

            // clear up.
            Clear();

            // records
            System.Collections.Generic.List<string> temps = new System.Collections.Generic.List<string>(128);
            // The selected camera's display name is saved before enumeration so the matching new
            // CamUi can be reselected afterwards; it stays empty when nothing is selected.
            string name = "";
            if (frame.SelectedCam != null)
            {
                name = frame.SelectedCam.DisplayName;
            }

            // Open-slot names are saved in slot order, so temps[index] later lines up with
            // frame.openCams[index], because Replace keeps each slot's position.
            foreach (CamUi tmp in frame.openCams)
            {
                temps.Add(tmp.DisplayName);
            }
            
            // Each index from 0 to count-1 becomes a CamUi, and unsupported drivers are disposed
            // at once, so only supported devices reach the list and the combo box.
            int count = oDshowEx.EnumVideos();
            for (int i = 0; i < count; i++)
            {
                ui = new CamUi(i);
                if (ui.IsDriverSupported)
                {
                    cams.Add(ui);
                    System.Diagnostics.Debug.WriteLine(ui.HwndParent.ToString());
                }
                else
                {
                    ui.Dispose();
                    ui = null;
                }
            }

            // set to List.
            cb.DataSource = cams;
            // Binding happens after the list is filled, and the combo box shows each CamUi's
            // SpecifiedName property.
            cb.DisplayMember = "SpecifiedName";
            

            // For each open slot, every new CamUi whose device matches the saved name replaces the
            // object in that slot at the same index, so slot count and order stay the same; if two
            // new objects match one name, the later one ends up in the slot.
            for (int index = 0; index < frame.openCams.Count; index++)
            {
                foreach(CamUi tmp in cams)
                {
                    if (tmp.IsDevice(temps[index]))
                    {
                        frame.openCams.Replace(frame.openCams[index], tmp);
                    }
                }
            }
            // The saved names are needed only for the slot matching above.
            temps.Clear();

            // reset camui.
            foreach (CamUi tmp in frame.listCams)
            {
                // A match gets the first selected screen as its parent window, and the same object
                // is written to frame.SelectedCam and to the combo box selection.
                if (tmp.IsDevice(name))
                {
                    tmp.ParentWindow = this.frame.openCams.SelectedScreens[0];
                    cb.SelectedItem = frame.SelectedCam = tmp;
                    // Wireless cameras also get their combo text set to a fixed label.
                    if (tmp.IsDevice("wireless", "cam"))
                    {
                        cb.SelectedText = "WiFiCamera";
                    }
                }
            }
            // The count comes from frame.listCams rather than from this object's list.
            return frame.listCams.Count;
        }

        /// <summary>
        /// Refresh the cane list.
        /// </summary>
        /// <returns></returns>
        public int Refresh()
        {
            // Full refresh with serial reading and product-specific naming; returns -1 when
            // cbUvcEnum is not a ComboBox, otherwise frame.listCams.Count.
            return EnumVideoDevice(frame);
        }

        /// <summary>
        /// Delay some time,Unit is ms.
        /// </summary>
        /// <param name="delayTime"></param>
        public static bool Delay(int delayTime)
        {
            // Waits without blocking the message loop: each pass pumps pending Windows messages
            // with DoEvents and sleeps 1 ms, until at least delayTime ms of wall-clock time have
            // passed. A zero or negative delay still runs one pass, and UI event handlers can run
            // during the wait. Always returns true.
            DateTime now = DateTime.Now;
            int s;
            do
            {
                TimeSpan spand = DateTime.Now - now;
                s = (int)spand.TotalMilliseconds;
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(1);
            } while (s < delayTime);

            return true;
        }

        /// <summary>
        /// G3 Getting SN.
        /// </summary>
        /// <param name="cam"></param>
        internal string G3_Get_SN(CamUi cam)
        {
            // A null camera gives an empty string; otherwise the result is always eight
            // characters.
            if (cam == null) return "";

			// The camera is opened and given 300 ms before its controls are written and read.
			cam.OpenStatus = OpenStatus.Open;
			Delay(300);

            string sn = "";

            // The serial is read in two rounds: Aperture is written with 160 here and with 170
            // below, and after each write Pan and Tilt are read.
            cam.Aperture.Val = 160;
            int x_bt = 0;
            int y_bt = 0;
            
            int i = 0;
            // Polls Pan until it is nonzero, with a cap: i passes 1000 on the 1001st read and the
            // loop breaks, so a control that stays 0 contributes 0.
            do
            {
                x_bt = cam.Pan.Val;
                i++;
                if (i > 1000)
                {
                    break;
                }
            } while (x_bt == 0);

            int j = 0;
            do
            {
                y_bt = cam.Tilt.Val;
                j++;
                if (j > 1000)
                {
                    break;
                }
            } while (y_bt==0);

            // Each value gives two characters, high byte first, and the masks drop bits above 16:
            // x_bt = 0x1234 appends char codes 0x12 then 0x34, so one round adds four characters.
            sn = sn + (char)((x_bt >> 8) & 0xff) + (char)(x_bt & 0xff) + (char)((y_bt >> 8) & 0xff) + (char)(y_bt & 0xff);
            cam.Aperture.Val = 170;
            // The counters are reset so each poll in the second round again gets up to 1001 reads.
            i = 0;
            do
            {
                x_bt = cam.Pan.Val;
                i++;
                if (i > 1000)
                {
                    break;
                }
            } while (x_bt == 0);

            j = 0;
            do
            {
                y_bt = cam.Tilt.Val;
                j++;
                if (j > 1000)
                {
                    break;
                }
            } while (y_bt == 0);
            // Appends the second round's four characters, giving eight in total.
            sn = sn + (char)((x_bt >> 8) & 0xff) + (char)(x_bt & 0xff) + (char)((y_bt >> 8) & 0xff) + (char)(y_bt & 0xff);

            return sn;
        }

        /// <summary>
        /// Enum Video Device.
        /// </summary>
        /// <param name="frame"></param>
        int EnumVideoDevice(FrameClass frame)
        {
            // Same cast rule as the wireless refresh: a non-ComboBox control returns -1 before
            // anything is cleared.
            System.Windows.Forms.ComboBox cb = frame.camUiCtl.cbUvcEnum as System.Windows.Forms.ComboBox;
            if (cb == null) return -1;

            CamUi ui = null;

            // clear up.
            Clear();

            // records
            System.Collections.Generic.List<string> temps = new System.Collections.Generic.List<string>(128);
            // The selected name and the open-slot names are captured here for the same reselection
            // and slot swap as in the wireless refresh.
            string name = "";
            if (frame.SelectedCam != null)
            {
                name = frame.SelectedCam.DisplayName;
            }

            foreach (CamUi tmp in frame.openCams)
            {
                temps.Add(tmp.DisplayName);
            }

            // Every supported device below is kept whichever branch it takes; unsupported ones are
            // disposed.
            int count = oDshowEx.EnumVideos();
            for (int i = 0; i < count; i++)
            {
                ui = new CamUi(i);
                if (ui.IsDriverSupported)
                {
                    // Only devices that fail all three IsDevice checks get a serial read; each
                    // read opens the camera and waits at least 300 ms, so refresh time grows with
                    // the number of such devices.
                    if (!ui.IsDevice("wireless", "cam") && !ui.IsDevice_DM210("0603") && !ui.IsDM200_DM500_DM800(ui))
                    {
                        string sn = G3_Get_SN(ui);
                        SnList[] snList = new SnList[0];

                        // 赋值前，必须进行产品版本判定，否则会出现一次赋值就不改变的问题。
                        if(System.Windows.Forms.Application.ProductName=="SelneZo Capture")
                            snList = SnList.SelneZoCaptureSnList;
                        else if (System.Windows.Forms.Application.ProductName == "Symerix Pro")
                            snList = SnList.SymerixSnList;
                        else if (System.Windows.Forms.Application.ProductName == "Symerix Pro.A" || System.Windows.Forms.Application.ProductName == "Symerix Pro.A4")
                            snList = SnList.Symerix_ASnList;
                        else
                            snList = SnList.MicroCaptureSnList; // SelneZo(old sn) is the same as microcapture

                        // This default label stays when no table entry matches; SN keeps the raw
                        // eight-character read.
                        ui.SpecifiedName = "USB Camera";
                        ui.SN = sn;
                        // Every entry is checked for a substring match with no early exit, so when
                        // several SN fragments occur in the serial, the last matching entry in the
                        // table decides the name.
                        foreach (SnList s in snList)
                        {
                            if (sn.Contains(s.SN))
                            {
                                ui.SpecifiedName = s.Name;
                            }
                        }
                    }
                    else if (ui.IsDM200_DM500_DM800(ui))
                    {
                        // The DM200/DM500/DM800 check comes before the DM210 one, so a device
                        // matching both gets its VIDPID as SN.
                        ui.SN = ui.VIDPID;
                    }
                    else if (ui.IsDevice_DM210("0603"))
                    {
                        ui.SN = "DM200";
                    }
                    else if (ui.IsDevice("wireless", "cam"))
                    {
                        ui.SN = "WirelessCam";
                    }
                    // Only the serial-read branch sets SpecifiedName; the other branches set only
                    // SN.
                    cams.Add(ui);
                }
                else
                {
                    ui.Dispose();
                    ui = null;
                }
            }

            // set to List.
            cb.DataSource = cams;
            cb.DisplayMember = "SpecifiedName";
            

            // Swaps new objects into open slots by saved name, keeping positions, as in the
            // wireless refresh.
            for (int index = 0; index < frame.openCams.Count; index++)
            {
                foreach(CamUi tmp in cams)
                {
                    if (tmp.IsDevice(temps[index]))
                    {
                        frame.openCams.Replace(frame.openCams[index], tmp);
                    }
                }
            }
            temps.Clear();

            // reset camui
            foreach (CamUi tmp in frame.listCams)
            {
                // Besides reselecting and reparenting, this refresh puts the reselected camera
                // into the previewing state.
                if (tmp.IsDevice(name))
                {
                    tmp.ParentWindow = this.frame.openCams.SelectedScreens[0];
                    cb.SelectedItem = frame.SelectedCam = tmp;
                	tmp.VideoStatus = VideoStatus.Previewing;
                }
            }

            return frame.listCams.Count;
        }

        /// <summary>
        /// Add a CamUi in ListCams.
        /// </summary>
        /// <param name="value"></param>
        public void Add(CamUi value)
        {
            // Appends without null or duplicate checks.
            cams.Add(value);
        }

        /// <summary>
        /// Clear the ListCams.
        /// </summary>
        public void Clear()
        {
            // DataSource is cleared first because WinForms rejects Items.Clear while a DataSource
            // is bound. Every held CamUi is then disposed, so open slots and SelectedCam refer to
            // disposed objects until a refresh swaps new ones in.
            frame.camUiCtl.cbUvcEnum.DataSource = null;
            frame.camUiCtl.cbUvcEnum.Items.Clear();
            foreach (CamUi tmp in cams)
            {
                tmp.Dispose();
            }
            cams.Clear();
        }

        /// <summary>
        /// Matches by device through IsDevice rather than by reference, so a different CamUi for
        /// the same device counts as contained.
        /// </summary>
        public bool Contains(CamUi value)
        {
            foreach (CamUi tmp in cams)
            {
                if (value.IsDevice(tmp))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Uses the list's own equality rather than IsDevice, so it can miss a device that Contains
        /// reports.
        /// </summary>
        public int IndexOf(CamUi value)
        {
            return cams.IndexOf(value);
        }

        public void Insert(int index, CamUi value)
        {
            cams.Insert(index, value);
        }
        
        /// <summary>
        /// Replace with new CamUi.
        /// </summary>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        public void Replace(CamUi oldValue, CamUi newValue)
        {
            // A null oldValue appends newValue, an oldValue not in the list leaves it unchanged,
            // and otherwise the new item takes the old one's index; any exception is shown in a
            // message box rather than thrown.
            try
            {
                if (oldValue == null)
                {
                    cams.Add(newValue);
                }
                else
                {
                    int index = cams.IndexOf(oldValue);
                    if (index > -1)
                    {
                        cams.RemoveAt(index);
                        cams.Insert(index, newValue);
                    }
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Error: Invalid object.");
            }
        }

        /// <summary>
        /// Remove a CamUi.
        /// </summary>
        /// <param name="value"></param>
        public void Remove(CamUi value)
        {
            cams.Remove(value);
        }

        /// <summary>
        /// Remove a CamUi used a index.
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index)
        {
            // Throws ArgumentOutOfRangeException for an index outside the list.
            cams.RemoveAt(index);
        }

        #region SN List
        /// <summary>
        /// Pairs an SN fragment, searched for inside a read serial, with the display name shown for
        /// a matching camera.
        /// </summary>
        public class SnList
        {

            /// <summary>
            /// Chosen when ProductName is exactly "SelneZo Capture"; entry order matters because
            /// the last match wins.
            /// </summary>
            public static SnList[] SelneZoCaptureSnList ={new SnList("XW10700","USB Camera"),new SnList("XW10800","USB Camera"),new SnList("XW12000","USB Camera"),
                                                        new SnList("XW12040","USB Camera"),new SnList("XW12070","USB Camera"),new SnList("XW12071","USB Camera"),
                                                        new SnList("XW13000","USB Camera"),new SnList("XW13100","USB Camera"),new SnList("XW13040","USB Camera"),
                                                        new SnList("XW13140","USB Camera"),new SnList("XW13101","USB Camera"),new SnList("XW12100","USB Camera"),
                                                        new SnList("XW26000","USB Camera"),new SnList("XW26040","USB Camera"),new SnList("XW26041","USB Camera"),
                                                        new SnList("XW12181","USB Camera"),new SnList("XW14000","USB Camera"),new SnList("XW14040","USB Camera"),
                                                        new SnList("XW14100","USB Camera"),new SnList("XW14041","USB Camera"),new SnList("XW32000","USB Camera"),
                                                        new SnList("XW32040","USB Camera"),new SnList("XW33000","USB Camera"),new SnList("XW41000","USB Camera"),
                                                        new SnList("XW59000","USB Camera"),new SnList("XW42000","USB Camera"),new SnList("XW33040","USB Camera"),
                                                        new SnList("XW41040","USB Camera"),new SnList("XW59040","USB Camera"),new SnList("XW42040","USB Camera"),
                                                        new SnList("XW41100","USB Camera"),new SnList("XW41140","USB Camera"),new SnList("XW42100","USB Camera"),
                                                        new SnList("XW42140","USB Camera"),new SnList("XW36000","USB Camera"),new SnList("XW36040","USB Camera"),
                                                        new SnList("XW34000","USB Camera"),new SnList("XW34040","USB Camera"),new SnList("XW34100","USB Camera"),
                                                        new SnList("XW34041","USB Camera"),new SnList("XW42300","USB Camera"),new SnList("XW42340","USB Camera"),
                                                        new SnList("XW42346","USB Camera"),new SnList("XW42400","USB Camera"),new SnList("XW42440","USB Camera"),
                                                        new SnList("XW42446","USB Camera"),new SnList("XW42500","USB Camera"),new SnList("XW42540","USB Camera"),
                                                        new SnList("XW42546","USB Camera")};

            /// <summary>
            /// Fallback table for any product name other than the three checked.
            /// </summary>
            public static SnList[] MicroCaptureSnList ={new SnList("XW10700","USB Camera"),new SnList("XW10800","USB Camera"),new SnList("XW12000","USB Camera"),
                                                        new SnList("XW12040","USB Camera"),new SnList("XW12070","USB Camera"),new SnList("XW12071","USB Camera"),
                                                        new SnList("XW13000","USB Camera"),new SnList("XW13100","USB Camera"),new SnList("XW13040","USB Camera"),
                                                        new SnList("XW13140","USB Camera"),new SnList("XW13101","USB Camera"),new SnList("XW12100","USB Camera"),
                                                        new SnList("XW26000","USB Camera"),new SnList("XW26040","USB Camera"),new SnList("XW26041","USB Camera"),
                                                        new SnList("XW12181","USB Camera"),new SnList("XW14000","USB Camera"),new SnList("XW14040","USB Camera"),
                                                        new SnList("XW14100","USB Camera"),new SnList("XW14041","USB Camera"),new SnList("XW32000","USB Camera"),
                                                        new SnList("XW32040","USB Camera"),new SnList("XW33000","USB Camera"),new SnList("XW41000","USB Camera"),
                                                        new SnList("XW59000","USB Camera"),new SnList("XW42000","USB Camera"),new SnList("XW33040","USB Camera"),
                                                        new SnList("XW41040","USB Camera"),new SnList("XW59040","USB Camera"),new SnList("XW42040","USB Camera"),
                                                        new SnList("XW41100","USB Camera"),new SnList("XW41140","USB Camera"),new SnList("XW42100","USB Camera"),
                                                        new SnList("XW42140","USB Camera"),new SnList("XW36000","USB Camera"),new SnList("XW36040","USB Camera"),
                                                        new SnList("XW34000","USB Camera"),new SnList("XW34040","USB Camera"),new SnList("XW34100","USB Camera"),
                                                        new SnList("XW34041","USB Camera"),new SnList("XW42300","USB Camera"),new SnList("XW42340","USB Camera"),
                                                        new SnList("XW42346","USB Camera"),new SnList("XW42400","USB Camera"),new SnList("XW42440","USB Camera"),
                                                        new SnList("XW42446","USB Camera"),new SnList("XW42500","USB Camera"),new SnList("XW42540","USB Camera"),
                                                        new SnList("XW42546","USB Camera")};

            /// <summary>
            /// Shared by two product names, "Symerix Pro.A" and "Symerix Pro.A4".
            /// </summary>
            public static SnList[] Symerix_ASnList ={ new SnList("XW10700","Symerix Camera"),new SnList("XW10800","Symerix Camera"),new SnList("XW12000","Symerix Camera"),
                                                    new SnList("XW12040","Symerix Camera"),new SnList("XW12070","Symerix Camera"),new SnList("XW12071","Symerix Camera"),
                                                    new SnList("XW13000","Symerix Camera"),new SnList("XW13100","Symerix Camera"),new SnList("XW13040","Symerix Camera"),
                                                    new SnList("XW13140","Symerix Camera"),new SnList("XW13101","Symerix Camera"),new SnList("XW12100","Symerix Camera"),
                                                    new SnList("XW26000","Symerix Camera"),new SnList("XW26040","Symerix Camera"),new SnList("XW26041","Symerix Camera"),
                                                    new SnList("XW12041","Symerix Camera"),new SnList("XW13042","Symerix Camera"),new SnList("XW26043","Symerix Camera"),
                                                    new SnList("XW12181","Symerix Camera"),new SnList("XW14000","Symerix Camera"),new SnList("XW14040","Symerix Camera"),
                                                    new SnList("XW14100","Symerix Camera"),new SnList("XW14041","Symerix Camera"),new SnList("XW32000","Symerix Camera"),
                                                    new SnList("XW32040","Symerix Camera"),new SnList("XW33000","Symerix Camera"),new SnList("XW41000","Symerix Camera"),
                                                    new SnList("XW59000","Symerix Camera"),new SnList("XW42000","Symerix Camera"),new SnList("XW33040","Symerix Camera"),
                                                    new SnList("XW41040","Symerix Camera"),new SnList("XW59040","Symerix Camera"),new SnList("XW42040","Symerix Camera"),
                                                    new SnList("XW41100","Symerix Camera"),new SnList("XW41140","Symerix Camera"),new SnList("XW42100","Symerix Camera"),
                                                    new SnList("XW42140","Symerix Camera"),new SnList("XW36000","Symerix Camera"),new SnList("XW36040","Symerix Camera"),
                                                    new SnList("XW32041","Symerix Camera"),new SnList("XW33042","Symerix Camera"),new SnList("XW36043","Symerix Camera"),
                                                    new SnList("XW41044","Symerix Camera"),new SnList("XW59045","Symerix Camera"),new SnList("XW42046","Symerix Camera"),
                                                    new SnList("XW34000","Symerix Camera"),new SnList("XW34040","Symerix Camera"),new SnList("XW34100","Symerix Camera"),
                                                    new SnList("XW34041","Symerix Camera"),new SnList("XW42300","Symerix Camera"),new SnList("XW42340","Symerix Camera"),
                                                    new SnList("XW42346","Symerix Camera"),new SnList("XW42400","Symerix Camera"),new SnList("XW42440","Symerix Camera"),
                                                    new SnList("XW42446","Symerix Camera"),new SnList("XW42500","Symerix Camera"),new SnList("XW42540","Symerix Camera"),
                                                    new SnList("XW42546","Symerix Camera")

                                                };

            public static SnList[] SymerixSnList = {new SnList("XW10700","Sytera Camera"),new SnList("XW10800","Sytera Camera"),new SnList("XW12000","Sytera Camera"),
                                                        new SnList("XW12040","Sytera Camera"),new SnList("XW12070","Sytera Camera"),new SnList("XW12071","Sytera Camera"),
                                                        new SnList("XW13000","Sytera Camera"),new SnList("XW13100","Sytera Camera"),new SnList("XW13040","Sytera Camera"),
                                                        new SnList("XW13140","Sytera Camera"),new SnList("XW13101","Sytera Camera"),new SnList("XW12100","Sytera Camera"),
                                                        new SnList("XW26000","Sytera Camera"),new SnList("XW26040","Sytera Camera"),new SnList("XW26041","Sytera Camera"),
                                                        new SnList("XW12181","Sytera Camera"),new SnList("XW14000","Sytera Camera"),new SnList("XW14040","Sytera Camera"),
                                                        new SnList("XW14100","Sytera Camera"),new SnList("XW14041","Sytera Camera"),new SnList("XW32000","Sytera Camera"),
                                                        new SnList("XW32040","Sytera Camera"),new SnList("XW33000","Sytera Camera"),new SnList("XW41000","Sytera Camera"),
                                                        new SnList("XW59000","Sytera Camera"),new SnList("XW42000","Sytera Camera"),new SnList("XW33040","Sytera Camera"),
                                                        new SnList("XW41040","Sytera Camera"),new SnList("XW59040","Sytera Camera"),new SnList("XW42040","Sytera Camera"),
                                                        new SnList("XW41100","Sytera Camera"),new SnList("XW41140","Sytera Camera"),new SnList("XW42100","Sytera Camera"),
                                                        new SnList("XW42140","Sytera Camera"),new SnList("XW36000","Sytera Camera"),new SnList("XW36040","Sytera Camera"),
                                                        new SnList("XW34000","Sytera Camera"),new SnList("XW34040","Sytera Camera"),new SnList("XW34100","Sytera Camera"),
                                                        new SnList("XW34041","Sytera Camera"),new SnList("XW42300","Sytera Camera"),new SnList("XW42340","Sytera Camera"),
                                                        new SnList("XW42346","Sytera Camera"),new SnList("XW42400","Sytera Camera"),new SnList("XW42440","Sytera Camera"),
                                                        new SnList("XW42446","Sytera Camera"),new SnList("XW42500","Sytera Camera"),new SnList("XW42540","Sytera Camera"),
                                                        new SnList("XW42546","Sytera Camera")

                                                };
            /// <summary>
            /// Both fields default to empty strings and are set by the constructor.
            /// </summary>
            private string sn = string.Empty;
            private string name = string.Empty;
            public SnList(string sn, string name)
            {
                this.sn = sn;
                this.name = name;
            }

            public string Name
            {
                get
                {
                    return name;
                }
                set
                {
                    name = value;
                }
            }

            public string SN
            {
                get
                {
                    return sn;
                }
                set
                {
                    sn = value;
                }
            }

        }

        #endregion
        /// <summary>
        /// Get specified notes.
        /// </summary>
        /// <param name="index"></param>
        public CamUi this[int index]
        {
            // Out-of-range reads return null instead of throwing.
            get
            {
                try
                {
                    return cams[index];
                }
                catch(ArgumentOutOfRangeException)
                {
                    return null;
                }
            }
            set
            {
                // Writes are not guarded and throw ArgumentOutOfRangeException for an index
                // outside the list.
                cams[index] = value;
            }
        }

        /// <summary>
        /// Cams count.
        /// </summary>
        public int Count
        {
            get
            {
                return cams.Count;
            }
        }

        /// <filterpriority>1</filterpriority>
        public IEnumerator GetEnumerator()
        {
            // Enumerates the live list, so clearing or refreshing during a foreach throws
            // InvalidOperationException.
            return cams.GetEnumerator();
        }
    }
}
