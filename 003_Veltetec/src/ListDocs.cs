using System;
using System.Collections.Generic;
using System.Collections;

namespace Veltetec
{
    /// <summary>
    /// List all cams.
    /// </summary>
    public class ListDocs : IDisposable, IEnumerable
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
        public ListDocs(FrameClass frame)
        {
            this.frame = frame;
            cams = new System.Collections.Generic.List<CamUi>();
        }
        #region IDisposable Members
        /// <summary>
        /// Is Disposed.
        /// </summary>
        private bool disposed = false;
        void IDisposable.Dispose()
        {
            if (!disposed)
            {
                //	Suppress the call to finalizer here because resources are cleaned up here.
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Dispose.
        /// </summary>
        private void Dispose()
        {
            disposed = true;
        }
        #endregion

        /// <summary>
        /// Refresh the cane list.
        /// </summary>
        /// <returns></returns>
        public int Refresh()
        {
            return EnumVideoDevice(frame);
        }

        /// <summary>
        /// Enum Video Device.
        /// </summary>
        /// <param name="frame"></param>
        int EnumVideoDevice(FrameClass frame)
        {
            System.Windows.Forms.ComboBox cb = frame.camUiCtl.cbUvcEnum as System.Windows.Forms.ComboBox;
            if (cb == null) return -1;

            CamUi ui = null;

            // clear up
            Clear();

            int count = oDshowEx.EnumVideos();
            for (int i = 0; i < count; i++)
            {
                ui = new CamUi(i);
                if (ui.IsDriverSupported)
                {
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

            // Each open view is swapped for the new CamUi of the same device, keeping its
            // position. If a view has no match, it keeps its old object.
            for (int index = 0; index < frame.openCams.Count; index++)
            {
                foreach (CamUi tmp in cams)
                {
                    if (tmp.IsDevice(frame.openCams[index]))
                    {
                        frame.openCams.Replace(frame.openCams[index], tmp);
                    }
                }
            }

            // Iterates frame.listCams, so the reselection works on whatever list the frame uses,
            // which is not necessarily this one.
            foreach (CamUi tmp in frame.listCams)
            {
                if (tmp.IsDevice(frame.SelectedCam))
                {
                    cb.SelectedItem = frame.SelectedCam = tmp;
                }
            }

            // This counts frame.listCams, not this object's list. It is -1 only when the combo box
            // is missing.
            return frame.listCams.Count;
        }

        /// <summary>
        /// Add a CamUi in ListCams.
        /// </summary>
        /// <param name="value"></param>
        public void Add(CamUi value)
        {
            cams.Add(value);
        }

        /// <summary>
        /// Clear the ListCams.
        /// </summary>
        public void Clear()
        {
            frame.camUiCtl.cbUvcEnum.DataSource = null;
            frame.camUiCtl.cbUvcEnum.Items.Clear();
            foreach (CamUi tmp in cams)
            {
                tmp.Dispose();
            }
            cams.Clear();
        }

        /// <summary>
        /// Matches by device through IsDevice, not by reference. A null value throws as soon as the
        /// list is not empty.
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

        public int IndexOf(CamUi value)
        {
            return cams.IndexOf(value);
        }

        public void Insert(int index, CamUi value)
        {
            cams.Insert(index, value);
        }

        /// <summary>
        /// Replace old CamUi with new CamUi.
        /// </summary>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        public void Replace(CamUi oldValue, CamUi newValue)
        {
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
            cams.RemoveAt(index);
        }

        /// <summary>
        /// Get specified notes.
        /// </summary>
        /// <param name="index"></param>
        public CamUi this[int index]
        {
            // The getter returns null for an index out of range. The setter throws.
            get
            {
                try
                {
                    return cams[index];
                }
                catch (ArgumentOutOfRangeException)
                {
                    return null;
                }
            }
            set
            {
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
            return cams.GetEnumerator();
        }
    }
}
