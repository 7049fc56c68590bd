// Stands in for the KoDraw drawing and measuring ActiveX control: the document it shows
// (picture, entities drawn with the mouse), its painting, mouse handling, measurement texts,
// image and PDF files.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace AxKoDrawLib
{
    public partial class AxKoDraw
    {
        const int ModeCreate = 0, ModeSelect = 1, ModeErase = 5;
        const int CalibrationType = 55, ClearMeasures = 20, CrossRuleParam = 82;

        class Entity
        {
            public int Id, Type, CalcIndex;
            public PointF P1, P2;
            public string Text;
            public Image Image;

            public Entity Copy() { return (Entity)MemberwiseClone(); }
            public void Offset(float d) { P1 = new PointF(P1.X + d, P1.Y + d); P2 = new PointF(P2.X + d, P2.Y + d); }

            public RectangleF Bounds(Font font)
            {
                PointF p2 = Text != null ? new PointF(P1.X + font.Size * Text.Length * 0.6f, P1.Y + font.Height) : P2;
                var r = RectangleF.FromLTRB(Math.Min(P1.X, p2.X), Math.Min(P1.Y, p2.Y), Math.Max(P1.X, p2.X), Math.Max(P1.Y, p2.Y));
                r.Inflate(4, 4);
                return r;
            }
        }

        static readonly Font TextFont = new Font(FontFamily.GenericSansSerif, 16, GraphicsUnit.Pixel);
        static List<Entity> clipboard = new List<Entity>();

        readonly List<Entity> entities = new List<Entity>();
        readonly HashSet<int> selected = new HashSet<int>();
        Image picture;
        Size canvas;
        int zoom = 100, rotation, calcCount, nextId, crossColor = 0x0000FF;
        bool modified, dragging;
        PointF dragFrom, dragTo;
        Form fullForm;
        Control home;
        Rectangle homeBounds;
        DockStyle homeDock;
        int homeIndex;

        static bool IsCalc(int type) { return type >= 48 && type <= 59 && type != CalibrationType || type == 83 || type >= 85 && type <= 91; }

        /// <summary>The picture's size, else the canvas size, else the window's.</summary>
        SizeF DocSize()
        {
            if (picture != null) return picture.Size;
            return canvas.Width > 0 && canvas.Height > 0 ? canvas : ClientSize;
        }

        static Size RotatedSize(Size s, int degree)
        {
            double r = degree * Math.PI / 180, c = Math.Abs(Math.Cos(r)), n = Math.Abs(Math.Sin(r));
            return new Size((int)Math.Round(s.Width * c + s.Height * n), (int)Math.Round(s.Width * n + s.Height * c));
        }

        /// <summary>Document to target: centred in a target of the given size, scaled and rotated.</summary>
        Matrix Transform(SizeF target, float scale, int degree)
        {
            SizeF d = DocSize();
            var m = new Matrix();
            m.Translate(target.Width / 2, target.Height / 2);
            m.Rotate(degree);
            m.Scale(scale, scale);
            m.Translate(-d.Width / 2, -d.Height / 2);
            return m;
        }

        Matrix ViewTransform() { return Transform(ClientSize, zoom / 100f, rotation); }

        PointF ToPicture(Point client)
        {
            using (Matrix m = ViewTransform())
            {
                m.Invert();
                var p = new[] { (PointF)client };
                m.TransformPoints(p);
                return p[0];
            }
        }

        /// <summary>Client-pixel bounds of the document as shown.</summary>
        RectangleF ClientBounds()
        {
            SizeF d = DocSize();
            var p = new[] { PointF.Empty, new PointF(d.Width, 0), new PointF(0, d.Height), new PointF(d.Width, d.Height) };
            using (Matrix m = ViewTransform()) m.TransformPoints(p);
            return RectangleF.FromLTRB(p.Min(q => q.X), p.Min(q => q.Y), p.Max(q => q.X), p.Max(q => q.Y));
        }

        void Render(Graphics g)
        {
            SizeF d = DocSize();
            if (picture != null) g.DrawImage(picture, 0, 0, d.Width, d.Height);
            foreach (Entity e in entities) DrawEntity(g, e, selected.Contains(e.Id));
            if (dragging) using (var pen = new Pen(Color.Red) { DashStyle = DashStyle.Dash }) g.DrawLine(pen, dragFrom, dragTo);
            if (KoGetParam(CrossRuleParam, 0) == 1)
                using (var pen = new Pen(ColorTranslator.FromWin32(crossColor)))
                {
                    g.DrawLine(pen, d.Width / 2, 0, d.Width / 2, d.Height);
                    g.DrawLine(pen, 0, d.Height / 2, d.Width, d.Height / 2);
                }
        }

        void DrawEntity(Graphics g, Entity e, bool isSelected)
        {
            int c;
            Color color = entityParam.TryGetValue((e.Id, (int)ProrertyKind.LINECOLOR, 0), out c) ? ColorTranslator.FromWin32(c) : Color.Red;
            if (e.Image != null) g.DrawImage(e.Image, RectangleF.FromLTRB(e.P1.X, e.P1.Y, e.P2.X, e.P2.Y));
            else if (e.Text != null) using (var b = new SolidBrush(color)) g.DrawString(e.Text, TextFont, b, e.P1);
            else using (var pen = new Pen(color, 2)) g.DrawLine(pen, e.P1, e.P2);
            if (isSelected)
                using (var pen = new Pen(Color.Blue) { DashStyle = DashStyle.Dot })
                {
                    RectangleF r = e.Bounds(TextFont);
                    g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
                }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            pe.Graphics.Transform = ViewTransform();
            Render(pe.Graphics);
        }

        /// <summary>What the window shows, at the picture's resolution and turned as shown.</summary>
        Bitmap Compose()
        {
            SizeF d = DocSize();
            Size s = RotatedSize(Size.Ceiling(d), rotation);
            var bmp = new Bitmap(Math.Max(s.Width, 1), Math.Max(s.Height, 1));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(BackColor);
                g.Transform = Transform(s, 1, rotation);
                Render(g);
            }
            return bmp;
        }

        /// <summary>The composed document under a screen rectangle, or null when they do not meet.</summary>
        Bitmap Cut(int x, int y, int width, int height)
        {
            Point a = PointToClient(new Point(x, y)), b = PointToClient(new Point(x + width, y + height));
            PointF p = ToPicture(a), q = ToPicture(b);
            SizeF d = DocSize();
            var r = Rectangle.Round(RectangleF.FromLTRB(Math.Min(p.X, q.X), Math.Min(p.Y, q.Y), Math.Max(p.X, q.X), Math.Max(p.Y, q.Y)));
            r.Intersect(new Rectangle(Point.Empty, Size.Ceiling(d)));
            if (r.Width <= 0 || r.Height <= 0) return null;
            int keep = rotation;
            rotation = 0;
            using (Bitmap all = Compose())
            {
                rotation = keep;
                return all.Clone(r, all.PixelFormat);
            }
        }

        /// <summary>Format from the code, else from the extension (a one-page PDF for .pdf, PNG when it names none).</summary>
        static void Save(Bitmap bmp, string path, int format)
        {
            string ext = (Path.GetExtension(path) ?? "").ToLowerInvariant();
            ImageFormat f = format == (int)KO_SAVE_FORMAT.KO_SF_TIFF || ext == ".tif" || ext == ".tiff" ? ImageFormat.Tiff
                : format == DisplayEnum.KOAX_FILE_TYPE_JPG || ext == ".jpg" || ext == ".jpeg" ? ImageFormat.Jpeg
                : ext == ".bmp" ? ImageFormat.Bmp : ext == ".gif" ? ImageFormat.Gif : ImageFormat.Png;
            using (bmp)
            using (var fs = new FileStream(path, FileMode.Create))
                if (ext == ".pdf") Veltetec.Pdf.Write(fs, new Image[] { bmp });
                else bmp.Save(fs, f);
        }

        /// <summary>The picture in a file, or null when there is none that reads as an image.</summary>
        static Image LoadImage(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) return null;
            try
            {
                using (var fs = File.OpenRead(path))
                using (Image img = Image.FromStream(fs))
                    return new Bitmap(img);
            }
            catch (ArgumentException) { return null; }
        }

        void Add(Entity e)
        {
            e.Id = ++nextId;
            entities.Add(e);
            modified = true;
            Invalidate();
        }

        void Remove(List<Entity> gone, bool notify)
        {
            foreach (Entity e in gone)
            {
                entities.Remove(e);
                selected.Remove(e.Id);
                modified = true;
                var handler = OnCalcEntityChanged;
                if (notify && e.CalcIndex > 0 && handler != null)
                    handler(this, new _DKoDrawEvents_OnCalcEntityChangedEvent { nCalcIndex = e.CalcIndex, nChangeType = 0 });
            }
            Invalidate();
        }

        void Restack(List<Entity> sel, int operation)
        {
            foreach (Entity e in operation == (int)OPERATE.opUpLayer || operation == (int)OPERATE.opFront ? Enumerable.Reverse(sel) : sel)
            {
                int i = entities.IndexOf(e);
                entities.RemoveAt(i);
                int to = operation == (int)OPERATE.opUpLayer ? Math.Min(i + 1, entities.Count)
                    : operation == (int)OPERATE.opDownLayer ? Math.Max(i - 1, 0)
                    : operation == (int)OPERATE.opFront ? entities.Count : 0;
                entities.Insert(to, e);
            }
            modified = true;
        }

        /// <summary>
        /// The text the program parses: the lines "entity", id, type and index, then one "name=value"
        /// line for each value (from the fifth line on), measured from the entity's two points in the
        /// current calibration's unit, or in pixels without one. The measure panel's types, named after
        /// the program's measure menu items in the same order: the rectangle (49) gives width and
        /// height, the ellipse (50) its long and short diameter, the circles (51, 58, 85, 86, 87) their
        /// radius from the centre, the angles (56, 57, 91) the line's angle to the horizontal (0 to
        /// 90°), and the others the line's length.
        /// </summary>
        string CalcContent(Entity e)
        {
            double dx = Math.Abs(e.P2.X - e.P1.X), dy = Math.Abs(e.P2.Y - e.P1.Y);
            Demarcate d;
            bool calibrated = demarcates.TryGetValue(currentDemarcate, out d) && d.Screen > 0 && d.Unit >= 0 && d.Unit < UnitNames.Length;
            Func<string, double, string> value = (name, pixels) => name + "="
                + (calibrated ? pixels * d.Real / d.Screen : pixels).ToString("0.###", CultureInfo.InvariantCulture) + (calibrated ? UnitNames[d.Unit] : "px");
            string values;
            switch (e.Type)
            {
                case 49: values = value("width", dx) + "\r\n" + value("height", dy); break;
                case 50: values = value("l_diameter", Math.Max(dx, dy)) + "\r\n" + value("s_diameter", Math.Min(dx, dy)); break;
                case 51: case 58: case 85: case 86: case 87: values = value("radius", Math.Sqrt(dx * dx + dy * dy)); break;
                case 56: case 57: case 91:
                    values = "angle=" + (Math.Atan2(dy, dx) * 180 / Math.PI).ToString("0.###", CultureInfo.InvariantCulture) + "°";
                    break;
                default: values = value("length", Math.Sqrt(dx * dx + dy * dy)); break;
            }
            return "entity\r\nid=" + e.Id + "\r\ntype=" + e.Type + "\r\nindex=" + e.CalcIndex + "\r\n" + values + "\r\n";
        }

        Entity HitTest(PointF p)
        {
            return entities.LastOrDefault(e => e.Bounds(TextFont).Contains(p));
        }

        void Restore(Form f)
        {
            if (f == null || fullForm != f) return;
            fullForm = null;
            f.Controls.Remove(this);
            Dock = homeDock;
            Bounds = homeBounds;
            if (home != null && !home.IsDisposed)
            {
                home.Controls.Add(this);
                home.Controls.SetChildIndex(this, homeIndex);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (e.Button != MouseButtons.Left) return;
            if (OnLButtonDown != null) OnLButtonDown(this, new _DKoDrawEvents_OnLButtonDownEvent());
            PointF p = ToPicture(e.Location);
            Entity hit = HitTest(p);
            if (functionMode == ModeCreate && entityType == (int)KO_ENTITY_TYPE.KO_TEXT) ShowTextEdit(e.Location, hit != null && hit.Text != null ? hit : null);
            else if (functionMode == ModeCreate && entityType != 0) { dragging = true; dragFrom = dragTo = p; }
            else if (functionMode == ModeSelect) { selected.Clear(); if (hit != null) selected.Add(hit.Id); Invalidate(); }
            else if (functionMode == ModeErase && hit != null) Remove(new List<Entity> { hit }, true);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            PointF at = ToPicture(e.Location);
            if (OnCursorPosChanged != null) OnCursorPosChanged(this, new _DKoDrawEvents_OnCursorPosChangedEvent { picX = (int)at.X, picY = (int)at.Y });
            if (!dragging) return;
            dragTo = at;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right)
            {
                Entity hit = HitTest(ToPicture(e.Location));
                var handler = OnRButtonUP;
                if (handler != null) handler(this, new _DKoDrawEvents_OnRButtonUPEvent { entityId = hit != null ? hit.Id : 0, entityType = hit != null ? hit.Type : 0 });
                return;
            }
            if (!dragging) return;
            dragging = false;
            dragTo = ToPicture(e.Location);
            if (dragTo == dragFrom) { Invalidate(); return; }
            var added = new Entity { Type = entityType, P1 = dragFrom, P2 = dragTo };
            if (entityType == CalibrationType)
            {
                // One calibration line at a time: a new one replaces the old and counts as a change.
                Entity old = entities.Find(x => x.Type == CalibrationType);
                if (old != null) entities.Remove(old);
                Add(added);
                double dx = dragTo.X - dragFrom.X, dy = dragTo.Y - dragFrom.Y;
                int length = (int)Math.Round(Math.Sqrt(dx * dx + dy * dy));
                if (old == null && OnCreateDemarcate != null) OnCreateDemarcate(this, new _DKoDrawEvents_OnCreateDemarcateEvent { screen_length = length });
                if (old != null && OnDemarcateChanged != null) OnDemarcateChanged(this, new _DKoDrawEvents_OnDemarcateChangedEvent { screen_length = length });
            }
            else if (IsCalc(entityType))
            {
                added.CalcIndex = ++calcCount;
                Add(added);
                var handler = OnAddCalcEntity;
                if (handler != null) handler(this, new _DKoDrawEvents_OnAddCalcEntityEvent { sContent = CalcContent(added) });
            }
            else Add(added);
        }

        void ShowTextEdit(Point at, Entity text)
        {
            var a = new _DKoDrawEvents_OnShowTextEditEvent { bShow = 1, x = at.X, y = at.Y };
            if (text != null)
            {
                var p = new[] { text.P1 };
                using (Matrix m = ViewTransform()) m.TransformPoints(p);
                a.bEdit = 1;
                a.editX = (int)p[0].X;
                a.editY = (int)p[0].Y;
                a.orgText = text.Text;
                a.nEntityId = text.Id;
                a.textColor = KoGetEntityParam(text.Id, (int)ProrertyKind.LINECOLOR, 0);
            }
            var handler = OnShowTextEdit;
            if (handler != null) handler(this, a);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && picture != null) { picture.Dispose(); picture = null; }
            base.Dispose(disposing);
        }
    }
}
