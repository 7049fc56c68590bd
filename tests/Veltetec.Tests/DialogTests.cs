/*
 * Tests the capture overlay Clip through a subclass that replays a left-button drag through its
 * protected mouse handlers. The first test checks the selected rectangle and the
 * DrawSelectedRectOk count. The second checks the bitmap found on the clipboard inside OKClick.
 * That test runs on its own STA thread and passes its results and any exception back to the test
 * thread, which asserts after Join.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Veltetec.Forms;
using Xunit;

namespace Veltetec.Tests
{
    public class DialogTests
    {
        /// <summary>Feeds the left-button drag the user makes on the capture overlay.</summary>
        private class DraggedClip : Clip
        {
            /// <summary>
            /// Calls down, move, then up, so the overlay sees a whole drag; the move carries zero
            /// clicks.
            /// </summary>
            public void Drag(Point from, Point to)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
            }
        }

        [Fact]
        public void Clip_ReportsTheRectangleDraggedUpLeftAndSaysSo()
        {
            using (DraggedClip clip = new DraggedClip())
            {
                int drawn = 0;
                clip.DrawSelectedRectOk += (s, e) => drawn++;

                clip.Drag(new Point(300, 220), new Point(120, 80));

                // For a drag up-left from (300,220) to (120,80), the rectangle starts at the
                // smaller corner: width 300-120=180, height 220-80=140.
                Assert.Equal(new Rectangle(120, 80, 180, 140), clip.RectSelected);
                Assert.Equal(1, drawn);
            }
        }

        [Fact]
        public void Clip_OkPutsTheSelectionOnTheClipboardBeforeOKClick()
        {
            Size onClipboard = Size.Empty;
            int ok = 0;
            // Exceptions on the STA thread, failed asserts included, are kept here so the test
            // thread can report them after Join.
            Exception failure = null;
            // The clipboard needs a single-threaded apartment, as on the program's UI thread.
            Thread sta = new Thread(() =>
            {
                try
                {
                    DraggedClip clip = new DraggedClip();
                    clip.OKClick += (s, e) =>
                    {
                        ok++;
                        // This is read inside the handler, so the bitmap must already be on the
                        // clipboard when OKClick is raised.
                        onClipboard = ((Bitmap)Clipboard.GetDataObject().GetData(typeof(Bitmap))).Size;
                    };
                    clip.Drag(new Point(10, 10), new Point(50, 40));
                    // The drag from (10,10) to (50,40) should put a 40x30 bitmap on the clipboard.
                    clip.tbtnOK.PerformClick();
                    Assert.True(clip.IsDisposed);
                }
                catch (Exception ex) { failure = ex; }
            });
            sta.SetApartmentState(ApartmentState.STA);
            sta.Start();
            sta.Join();

            // This is checked first, so an error on the STA thread shows as itself rather than as
            // the later mismatches.
            Assert.Null(failure);
            Assert.Equal(1, ok);
            Assert.Equal(new Size(40, 30), onClipboard);
        }
    }
}
