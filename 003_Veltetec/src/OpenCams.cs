/*
 * A fill-docked screen panel that also keeps an ordered list of the CamUi objects placed on
 * screen. ListCams refreshes read slot names from it by index and call Replace to swap newly
 * enumerated objects into the same positions. They also take SelectedScreens from it when
 * reselecting a camera. Most members ignore null arguments and treat a missing list as empty
 * rather than throwing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using Veltetec.oComponent.Controls;

using System.Collections.Generic;

namespace Veltetec
{
    /// <summary>
    /// The Cams title in main panel.
    /// </summary>
    public class OpenCams : ScreenPanelEx ,IEnumerable
    {
        /// <summary>
        /// List all cams.
        /// </summary>
        private List<CamUi> cams;
        /// <summary>
        /// Released in Dispose when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// List all cams.
        /// </summary>
        public OpenCams()
        {
            // Hides the panel frame and fills the parent; the list starts empty.
            this.ShowFrame = false;
            this.Dock = DockStyle.Fill;
            cams = new List<CamUi>();
        }

        /// <summary>
        /// Add a new List.
        /// </summary>
        /// <param name="value"></param>
        public void Add(CamUi value)
        {
            // Null values are silently ignored; duplicates are allowed.
            if (cams == null || value == null) return;
            cams.Add(value);
        }

        /// <summary>
        /// Clear the list.
        /// </summary>
        public void Clear()
        {
            if (cams == null) return;
            cams.Clear();
        }

        /// <summary>
        /// Contains a item?
        /// </summary>
        /// <param name="value"></param>
        public bool Contains(CamUi value)
        {
            // Compares with the list's own equality, unlike ListCams.Contains, which matches
            // devices through IsDevice.
            if (cams == null || value == null) return false;
            return cams.Contains(value);
        }

        /// <summary>
        /// Get a item's index.
        /// </summary>
        /// <param name="value"></param>
        public int IndexOf(CamUi value)
        {
            if (cams == null || value == null) return -1;
            return cams.IndexOf(value);
        }

        /// <summary>
        /// Insert a item.
        /// </summary>
        /// <param name="index">Position</param>
        /// <param name="value">Value</param>
        public void Insert(int index, CamUi value)
        {
            if (cams == null || value == null) return;
            cams.Insert(index, value);
        }

        /// <summary>
        /// Replace with new CamUi.
        /// </summary>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        public void Replace(CamUi oldValue, CamUi newValue)
        {
            // A null newValue is ignored, so Replace never puts null into a slot; a null oldValue
            // appends, and an oldValue not found leaves the list unchanged.
            if (cams == null || newValue == null)
            {
                return;
            }
            else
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
                    MessageBox.Show("Error: Invalid object.");
                }
            }
        }

        /// <summary>
        /// Remove a CamUi.
        /// </summary>
        /// <param name="value"></param>
        public void Remove(CamUi value)
        {
            if (cams == null || value == null) return;
            cams.Remove(value);
        }

        /// <summary>
        /// Remove a CamUi used a index.
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index)
        {
            // Has no null guard and throws ArgumentOutOfRangeException for an index outside the
            // list.
            cams.RemoveAt(index);
        }

        /// <summary>
        /// Get specified index of OpenCams.
        /// </summary>
        /// <param name="index"></param>
        public CamUi this[int index]
        {
            get
            {
                // Returns null when the list is missing or the index is out of range.
                if (cams == null) return null;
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
        /// Count.
        /// </summary>
        public int Count
        {
            get
            {
                if (cams == null) return 0;
                return cams.Count;
            }
        }

        /// <filterpriority>1</filterpriority>
        public IEnumerator GetEnumerator()
        {
            return cams.GetEnumerator();
        }

        private void OpenCams_SizeChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The list is cleared without disposing its CamUi objects, and only when components is
        /// set; the base disposal always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                cams.Clear();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a locked screen of 410 by 355 with a split line width of 4.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.LockScreen = true;
            this.Name = "OpenCams";
            this.Size = new System.Drawing.Size(410, 355);
            this.SplitLineWidth = 4F;
            this.SizeChanged += new System.EventHandler(this.OpenCams_SizeChanged);
            this.ResumeLayout(false);

        }
    }
}
