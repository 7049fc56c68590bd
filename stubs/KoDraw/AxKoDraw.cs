// Stands in for the KoDraw drawing and measuring ActiveX control (AxKoDrawLib.AxKoDraw).
// A plain Windows Forms control: it keeps what it is given (parameters, calibration lines,
// zoom, entity parameters, id), shows the opened picture with the entities drawn on it, flips
// and turns it, writes what it shows to image or PDF files, merges pictures into one PDF and
// raises its events. A measuring entity's result text holds the values measured from its two
// points in the current calibration; image effects are not computed, and results it did not
// compute come back empty or zero.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace AxKoDrawLib
{
    public partial class AxKoDraw : Control, ISupportInitialize
    {
        public event _DKoDrawEvents_OnAddCalcEntityEventHandler OnAddCalcEntity;
        public event _DKoDrawEvents_OnCalcEntityChangedEventHandler OnCalcEntityChanged;
#pragma warning disable 0067 // raised by effects, which this stand-in does not compute
        public event _DKoDrawEvents_OnCalcResultEventHandler OnCalcResult;
#pragma warning restore 0067
        public event _DKoDrawEvents_OnCreateDemarcateEventHandler OnCreateDemarcate;
        public event _DKoDrawEvents_OnDemarcateChangedEventHandler OnDemarcateChanged;
        public event _DKoDrawEvents_OnRButtonUPEventHandler OnRButtonUP;
        public event _DKoDrawEvents_OnShowTextEditEventHandler OnShowTextEdit;
        public event _DKoDrawEvents_OnZoomChangedEventHandler OnZoomChanged;
        public event _DKoDrawEvents_OnCursorPosChangedEventHandler OnCursorPosChanged;
        public event _DKoDrawEvents_OnLButtonDownEventHandler OnLButtonDown;

        // Units 0..5 of a calibration line (mm, cm, inch, um, mil, thou) in millimetres.
        static readonly double[] UnitMm = { 1, 10, 25.4, 0.001, 0.0254, 0.0254 };
        static readonly string[] UnitNames = { "mm", "cm", "inch", "μm", "mil", "thou" };

        class Demarcate { public int Screen, LineWidth, Unit, Width, Height; public float Real; public string Name, Tag; }

        readonly Dictionary<(int, int), int> param = new Dictionary<(int, int), int>();
        readonly Dictionary<(int, int, int), int> entityParam = new Dictionary<(int, int, int), int>();
        readonly Dictionary<(int, int), int> calcParam = new Dictionary<(int, int), int>();
        readonly SortedDictionary<int, Demarcate> demarcates = new SortedDictionary<int, Demarcate>();
        int currentDemarcate, workingMode, functionMode = 6, entityType, maxZoom, viewId;

        public AxKoDraw()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>The designer's saved ActiveX state; accepted and ignored.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get { return null; } set { } }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public void KoInit() { }
        public void KoSetId(int value) { viewId = value; }
        public int KoGetViewHWnd() { return unchecked((int)Handle.ToInt64()); }
        public void KoSetWorkingMode(int mode) { workingMode = mode; }
        public int KoGetWorkingMode() { return workingMode; }
        public void KoSetFunctionMode(int mode) { functionMode = mode; dragging = false; }
        public void KoSetFunctionMode(Enum mode) { KoSetFunctionMode(Convert.ToInt32(mode)); }
        public void KoSetEntityType(int type) { entityType = type; dragging = false; }
        public void KoResetStatus() { dragging = false; selected.Clear(); Invalidate(); }
        public int KoCheckModify() { return modified ? 1 : 0; }

        // Parameters: a later get returns what the last set stored for the same id and sub-id.
        public void KoSetParam(int id, int sub, int value) { param[(id, sub)] = value; Invalidate(); }
        public void KoSetParam(int id, int sub, uint value) { KoSetParam(id, sub, unchecked((int)value)); }

        /// <summary>
        /// Id 46 with a pointer fills that RECT with the picture area in client pixels. An int
        /// holds a pointer only in a 32-bit process; elsewhere the RECT is left as it is.
        /// </summary>
        public int KoGetParam(int id, int sub)
        {
            if (id == 46 && sub != 0 && IntPtr.Size == 4)
            {
                Rectangle r = Rectangle.Round(ClientBounds());
                var p = new IntPtr(sub);
                Marshal.WriteInt32(p, 0, r.Left);
                Marshal.WriteInt32(p, 4, r.Top);
                Marshal.WriteInt32(p, 8, r.Right);
                Marshal.WriteInt32(p, 12, r.Bottom);
            }
            int v;
            return param.TryGetValue((id, sub), out v) ? v : 0;
        }

        public void KoShowCrossRule(int show) { KoSetParam(CrossRuleParam, 0, show); }
        public void KoShowCrossRule(Enum show) { KoShowCrossRule(Convert.ToInt32(show)); }
        public void KoSetCrossRuleParam(int style, int color, int color2, int fontSize) { crossColor = color; Invalidate(); }

        public void KoSetEntityParam(int entity, int kind, int value, int sub) { entityParam[(entity, kind, sub)] = value; Invalidate(); }

        public int KoGetEntityParam(int entity, int kind, int sub)
        {
            int v;
            return entityParam.TryGetValue((entity, kind, sub), out v) ? v : 0;
        }

        public void KoSetSelectedEntityParam(int kind, int value, int sub)
        {
            foreach (int e in selected) entityParam[(e, kind, sub)] = value;
            Invalidate();
        }

        public void KoSetSelectedEntityParam(Enum kind, int value, int sub) { KoSetSelectedEntityParam(Convert.ToInt32(kind), value, sub); }

        public void KoSetCalcEntityParam(int entity, int kind, int value) { calcParam[(entity, kind)] = value; }

        public int KoGetCalcEntityParam(int entity, int kind)
        {
            int v;
            return calcParam.TryGetValue((entity, kind), out v) ? v : 0;
        }

        // Calibration lines.
        public void KoAddDemarcate(int id, int screenLength, float realLength, int lineWidth, int unit, string name, int width, int height, string tag)
        {
            demarcates[id] = new Demarcate { Screen = screenLength, Real = realLength, LineWidth = lineWidth, Unit = unit, Name = name, Width = width, Height = height, Tag = tag };
        }

        public void KoRemoveDemarcate(int id) { demarcates.Remove(id); }
        public void KoSetDemarcate(int id) { currentDemarcate = id; }

        /// <summary>Moves a calibration line to another unit, converting its real length.</summary>
        public void KoChangeDemarcateUnit(int id, int unit)
        {
            Demarcate d;
            if (!demarcates.TryGetValue(id, out d)) return;
            if (d.Unit >= 0 && d.Unit < UnitMm.Length && unit >= 0 && unit < UnitMm.Length)
                d.Real = (float)(d.Real * UnitMm[d.Unit] / UnitMm[unit]);
            d.Unit = unit;
        }

        /// <summary>
        /// "" when there is none; else the line "current id,0" and one line per calibration:
        /// id,screen length,real length,line width,unit,name,width,height,tag - each ending in '\n'.
        /// </summary>
        public string KoGetDemarcate()
        {
            if (demarcates.Count == 0) return "";
            var sb = new StringBuilder().Append(currentDemarcate).Append(",0\n");
            foreach (var p in demarcates)
            {
                Demarcate d = p.Value;
                sb.Append(string.Join(",", p.Key, d.Screen, d.Real.ToString(CultureInfo.InvariantCulture), d.LineWidth, d.Unit, d.Name, d.Width, d.Height, d.Tag)).Append('\n');
            }
            return sb.ToString();
        }

        // Measurement texts, perPage measurements to a page.
        public int KoGetCalcTextPageCount(int perPage)
        {
            int n = entities.Count(e => e.CalcIndex > 0);
            return perPage <= 0 ? Math.Min(n, 1) : (n + perPage - 1) / perPage;
        }

        public string KoGetCalcText(int page, int perPage)
        {
            var sb = new StringBuilder();
            foreach (Entity e in entities.Where(x => x.CalcIndex > 0).Skip(page * Math.Max(perPage, 0)).Take(perPage <= 0 ? int.MaxValue : perPage))
                sb.Append("\r\n").Append(CalcContent(e));
            return sb.ToString();
        }

        public void KoUpdateAllCalc() { Invalidate(); }
        public void KoUpdateAllEntity(int what) { Invalidate(); }
        public void KoUpdateAllText() { Invalidate(); }

        // Documents and pictures.
        public void KoNewDocument(string path, int zoom)
        {
            entities.Clear();
            selected.Clear();
            calcCount = 0;
            rotation = 0;
            if (picture != null) picture.Dispose();
            picture = LoadImage(path);
            modified = false;
            KoCanvasZoom(zoom, 0);
        }

        public void KoInsertImage(string path, int x, int y, int type)
        {
            Image img = LoadImage(path);
            if (img == null) return;
            Add(new Entity { Type = type, Image = img, P1 = new PointF(x, y), P2 = new PointF(x + img.Width, y + img.Height) });
        }

        /// <summary>Text at a client point; a non-zero id edits that text entity instead.</summary>
        public void KoAddText(string text, int x, int y, int entity)
        {
            PointF p = ToPicture(new Point(x, y));
            Entity old = entities.Find(e => e.Id == entity && e.Text != null);
            if (old != null) { old.Text = text; old.P1 = p; modified = true; Invalidate(); return; }
            Add(new Entity { Type = (int)KO_ENTITY_TYPE.KO_TEXT, Text = text, P1 = p, P2 = p });
        }

        public void KoSaveFile(string path, int format)
        {
            Save(Compose(), path, format);
            modified = false;
        }

        public void KoSaveFile(string path, Enum format) { KoSaveFile(path, Convert.ToInt32(format)); }
        public void KoSaveAnyScreenDrawImage(string path, int format) { Save(Compose(), path, format); }

        /// <summary>Crops the document to a screen rectangle; the entities are drawn into the picture.</summary>
        public void KoCrop(int x, int y, int width, int height)
        {
            Bitmap cut = Cut(x, y, width, height);
            if (cut == null) return;
            entities.Clear();
            selected.Clear();
            if (picture != null) picture.Dispose();
            picture = cut;
            rotation = 0;
            modified = true;
            Invalidate();
        }

        /// <summary>Writes the document part under a screen rectangle to a file.</summary>
        public void KoCrop2(int x, int y, int width, int height, string path)
        {
            Bitmap cut = Cut(x, y, width, height);
            if (cut != null) Save(cut, path, 0);
        }

        /// <summary>0 mirrors left-right, 1 flips top-bottom.</summary>
        public void KoFlip(int direction)
        {
            SizeF s = DocSize();
            if (picture != null)
            {
                // Drawn mirrored into a new picture: libgdiplus's RotateFlip leaves the flips undone.
                int w = picture.Width, h = picture.Height;
                var flipped = new Bitmap(w, h);
                using (Graphics g = Graphics.FromImage(flipped))
                    g.DrawImage(picture, direction == 0 ? new[] { new Point(w, 0), Point.Empty, new Point(w, h) }
                        : new[] { new Point(0, h), new Point(w, h), Point.Empty });
                picture.Dispose();
                picture = flipped;
            }
            foreach (Entity e in entities)
            {
                e.P1 = direction == 0 ? new PointF(s.Width - e.P1.X, e.P1.Y) : new PointF(e.P1.X, s.Height - e.P1.Y);
                e.P2 = direction == 0 ? new PointF(s.Width - e.P2.X, e.P2.Y) : new PointF(e.P2.X, s.Height - e.P2.Y);
            }
            modified = true;
            Invalidate();
        }

        public void KoCanvasRotate(int degree) { rotation = degree; Invalidate(); }

        /// <summary>"w,h" of the unrotated canvas turned by the given angle.</summary>
        public string KoGetRotateSize(int degree)
        {
            Size s = RotatedSize(picture != null ? picture.Size : canvas, degree);
            return s.Width + "," + s.Height;
        }

        /// <summary>Sets the canvas size; while the view is not rotated this is the unrotated size.</summary>
        public void KoSetCanvasSize(int width, int height)
        {
            if (rotation % 360 == 0) canvas = new Size(width, height);
            Invalidate();
        }

        /// <summary>Percent zoom; -1 fits the window, -2 fits its width. Returns the zoom in force.</summary>
        public int KoCanvasZoom(float value, int mode)
        {
            SizeF d = DocSize();
            Size c = ClientSize;
            bool fits = d.Width > 0 && d.Height > 0 && c.Width > 0 && c.Height > 0;
            if (value == -1 && fits) zoom = (int)(Math.Min(c.Width / d.Width, c.Height / d.Height) * 100);
            else if (value == -2 && fits) zoom = (int)(c.Width / d.Width * 100);
            else if (value > 0) zoom = (int)value;
            if (maxZoom > 0 && zoom > maxZoom) zoom = maxZoom;
            if (zoom < 1) zoom = 1;
            Invalidate();
            var handler = OnZoomChanged;
            if (handler != null) handler(this, new _DKoDrawEvents_OnZoomChangedEvent { nZoom = zoom });
            return zoom;
        }

        public void KoCanvasTransitionZoom(float value, int milliseconds) { KoCanvasZoom(value, 0); }
        public void KoCenterCanvas(int how) { Invalidate(); }
        public void KoSetMaxZoom(int value) { maxZoom = value; }

        // Entity operations.
        public void KoEntityOperate(int operation, int arg)
        {
            List<Entity> sel = entities.Where(e => selected.Contains(e.Id)).ToList();
            switch (operation)
            {
                case ClearMeasures: Remove(entities.Where(e => e.CalcIndex > 0).ToList(), false); break;
                case (int)KoEntity.KN_CLEAR: Remove(entities.ToList(), false); break;
                case (int)KoEntity.KN_DELETE: Remove(sel, true); break;
                case (int)KoEntity.KN_SELECT_ALL: selected.UnionWith(entities.Select(e => e.Id)); break;
                case (int)KoEntity.KN_COPY: clipboard = sel.Select(e => e.Copy()).ToList(); break;
                case (int)KoEntity.KN_CUT: clipboard = sel.Select(e => e.Copy()).ToList(); Remove(sel, true); break;
                case (int)KD_OPR_ENTYBT.OB_PASTE:
                    selected.Clear();
                    foreach (Entity e in clipboard) { Entity c = e.Copy(); c.Offset(10); Add(c); selected.Add(c.Id); }
                    break;
                case (int)OPERATE.opUpLayer: case (int)OPERATE.opDownLayer: case (int)OPERATE.opFront: case (int)OPERATE.opBack:
                    Restack(sel, operation);
                    break;
            }
            Invalidate();
        }

        public void KoEntityOperate(Enum operation, int arg) { KoEntityOperate(Convert.ToInt32(operation), arg); }

        /// <summary>Full screen moves the control into a borderless maximised window and back.</summary>
        public void KoSetFullScreen(int on)
        {
            if (on != 0 && fullForm == null)
            {
                home = Parent;
                homeBounds = Bounds;
                homeDock = Dock;
                homeIndex = home != null ? home.Controls.GetChildIndex(this) : 0;
                fullForm = new Form { FormBorderStyle = FormBorderStyle.None, WindowState = FormWindowState.Maximized, BackColor = BackColor };
                fullForm.FormClosed += (s, e) => Restore((Form)s);
                fullForm.Controls.Add(this);
                Dock = DockStyle.Fill;
                fullForm.Show();
                Focus();
            }
            else if (on == 0 && fullForm != null)
            {
                Form f = fullForm;
                Restore(f);
                f.Close();
            }
        }

        /// <summary>Merges the pictures of a ';'-separated file list into one PDF, a page each; files that hold no picture are left out.</summary>
        public void KoMergeImageEx(string files, string outPath, int arg1, int arg2)
        {
            List<Image> pages = files.Split(';').Select(LoadImage).Where(p => p != null).ToList();
            if (pages.Count > 0)
                using (var fs = new FileStream(outPath, FileMode.Create))
                    Veltetec.Pdf.Write(fs, pages);
            pages.ForEach(p => p.Dispose());
        }

        // Calls this stand-in takes without doing anything: outside tools, effects, video overlays
        // and display options it does not draw.
        public void KoUseTool(int tool) { }
        public void KoCloseAllTools() { }
        public void KoShowAllTools(int show) { }
        public void KoShowCalcTool(int show) { }
        public void KoShowMenuIcon(int show) { }
        public void KoShowScale(int show) { }
        public void KoSetScaleType(int type) { }
        public void KoSetLanguageFile(string path) { }
        public void KoSetMouseState(int state) { }
        public void KoSetMouseState(Enum state) { }
        public void KoEnableMouseKey(int keys) { }
        public void KoAllowRecvCompasses(int allow) { }
        public void KoSetRotateCameraOnly(int only) { }
        public void KoSetEarseType(int type) { }
        public void KoSetCrossRuleFont(int font) { }
        public void KoSetFloatParam(int id, float value) { }
        public void KoSetStringParam(int id, int sub, string value) { }
        public void KoGetFont(int kind, int logFont) { }
        public void KoApplyEffect(int effect, int arg1, int arg2, int applyType) { }
        public void KoActiveAnyVideoDrawWnd(int hwnd, int x, int y, int width, int height) { }
        public void KoAnyVideoDrawZoom(int value, int arg) { }
        public void KoExitAnyScreenDraw() { }
        public void KoExitAnyVideoDraw() { }
    }
}
