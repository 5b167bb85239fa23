// Stand-in for PowerPoint's Shape (Microsoft.Office.Interop.PowerPoint): geometry, fill, line,
// text, groups, pictures, nodes, copy and paste, as the add-in calls them. PowerPoint cannot run
// here; see README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    public class Shape
    {
        internal Shape(Slide slide, MsoShapeType type, string kind)
        {
            Slide = slide;
            Type = type;
            Kind = kind;
            PictureFormat = new PictureFormat(this, new float[4]);
            if (slide != null) Name = slide.Shapes.NewName(kind);
        }

        internal Slide Slide;
        internal readonly string Kind;
        internal Shape ParentGroup;
        private bool deleted;
        private float left, top, width, height;
        internal List<Shape> Children = new List<Shape>();
        /// <summary>A freeform's nodes, in slide coordinates.</summary>
        internal List<PointF> Points;
        internal TextStore Store;
        internal Bitmap Image;
        /// <summary>What an enhanced metafile picture holds: the copied shapes.</summary>
        internal List<Shape> Metafile;

        public string Name { get; set; }
        public MsoShapeType Type { get; internal set; }
        public MsoAutoShapeType AutoShapeType { get; set; } = MsoAutoShapeType.msoShapeMixed;
        public MsoTriState Visible { get; set; } = MsoTriState.msoTrue;
        private float rotation;
        /// <summary>As in PowerPoint, kept in [0, 360).</summary>
        public float Rotation { get { return rotation; } set { rotation = (value % 360 + 360) % 360; } }
        public FillFormat Fill { get; private set; } = new FillFormat();
        public LineFormat Line { get; private set; } = new LineFormat();
        public ShadowFormat Shadow { get; private set; } = new ShadowFormat();
        public ThreeDFormat ThreeD { get; private set; } = new ThreeDFormat();
        internal ThreeDFormat TextThreeD = new ThreeDFormat();
        public PictureFormat PictureFormat { get; private set; }
        public Table Table { get; internal set; }
        public Chart Chart { get; internal set; }

        internal bool Deleted { get { return deleted || (ParentGroup != null && ParentGroup.Deleted); } }

        internal RectangleF Box { get { return new RectangleF(Left, Top, Width, Height); } }

        public float Left { get { return Bounds().X; } set { Move(value - Left, 0); } }
        public float Top { get { return Bounds().Y; } set { Move(0, value - Top); } }
        public float Width { get { return Bounds().Width; } set { Resize(value, Height); } }
        public float Height { get { return Bounds().Height; } set { Resize(Width, value); } }

        private RectangleF Bounds()
        {
            if (Type == MsoShapeType.msoGroup && Children.Count > 0) return Children.Select(c => c.Box).Aggregate(RectangleF.Union);
            if (Points != null && Points.Count > 0)
            {
                float x = Points.Min(p => p.X), y = Points.Min(p => p.Y);
                return new RectangleF(x, y, Points.Max(p => p.X) - x, Points.Max(p => p.Y) - y);
            }
            return new RectangleF(left, top, width, height);
        }

        internal void SetBox(float l, float t, float w, float h) { left = l; top = t; width = w; height = h; }

        private void Move(float dx, float dy)
        {
            foreach (Shape c in Children) { c.Left += dx; c.Top += dy; }
            if (Points != null) Points = Points.Select(p => new PointF(p.X + dx, p.Y + dy)).ToList();
            left += dx; top += dy;
        }

        /// <summary>Resizes from the top-left corner; a group's items and a freeform's nodes scale with it.</summary>
        private void Resize(float w, float h)
        {
            RectangleF b = Bounds();
            float sx = b.Width == 0 ? 1 : w / b.Width, sy = b.Height == 0 ? 1 : h / b.Height;
            foreach (Shape c in Children)
            {
                float cl = b.X + (c.Left - b.X) * sx, ct = b.Y + (c.Top - b.Y) * sy, cw = c.Width * sx, ch = c.Height * sy;
                c.Width = cw; c.Height = ch; c.Left = cl; c.Top = ct;
            }
            if (Points != null) Points = Points.Select(p => new PointF(b.X + (p.X - b.X) * sx, b.Y + (p.Y - b.Y) * sy)).ToList();
            width = w; height = h;
        }

        public GroupShapes GroupItems
        {
            get
            {
                if (Type != MsoShapeType.msoGroup) throw new COMException("This member can only be accessed for a group.");
                return new GroupShapes(this);
            }
        }

        public MsoTriState HasTextFrame { get { return Store != null ? MsoTriState.msoTrue : MsoTriState.msoFalse; } }
        public TextFrame TextFrame { get { return new TextFrame(NeedText()); } }
        public TextFrame2 TextFrame2 { get { return new TextFrame2(NeedText(), TextThreeD); } }
        public TextEffectFormat TextEffect { get { return new TextEffectFormat(NeedText()); } }

        private TextStore NeedText()
        {
            if (Store == null) throw new COMException("This shape has no text frame.");
            return Store;
        }

        public ShapeNodes Nodes { get { return new ShapeNodes(this); } }

        internal static List<PointF> Corners(RectangleF b)
        {
            return new List<PointF> { new PointF(b.Left, b.Top), new PointF(b.Right, b.Top), new PointF(b.Right, b.Bottom), new PointF(b.Left, b.Bottom) };
        }

        /// <summary>The outline as nodes; editing them makes the shape a freeform.</summary>
        internal List<PointF> Outline()
        {
            if (Points != null) return Points;
            if (Type == MsoShapeType.msoGroup) return new List<PointF>();
            if (Type == MsoShapeType.msoLine) return new List<PointF> { new PointF(left, top), new PointF(left + width, top + height) };
            return Corners(Box);
        }

        internal void MakeFreeform()
        {
            if (Points != null || Type == MsoShapeType.msoGroup) return;
            Points = Outline().ToList();
            Type = MsoShapeType.msoFreeform;
            AutoShapeType = MsoAutoShapeType.msoShapeNotPrimitive;
        }

        public void Select(MsoTriState Replace = MsoTriState.msoTrue)
        {
            Slide.Application.ActiveWindow.Selection.SelectShape(this, Replace != MsoTriState.msoFalse);
        }

        /// <summary>As in PowerPoint, a group left with one item gives way to that item, and one
        /// left with none goes.</summary>
        public void Delete()
        {
            Shape group = ParentGroup;
            if (group != null) group.Children.Remove(this);
            else Slide.Shapes.List.Remove(this);
            deleted = true;
            if (group == null || group.Children.Count > 1) return;
            if (group.Children.Count == 0) { group.Delete(); return; }
            List<Shape> owner = group.ParentGroup != null ? group.ParentGroup.Children : Slide.Shapes.List;
            Shape last = group.Children[0];
            last.ParentGroup = group.ParentGroup;
            owner[owner.IndexOf(group)] = last;
            group.Children.Clear();
            group.deleted = true;
        }

        /// <summary>Keeps a copy as the clipboard's content and, as PowerPoint does, puts
        /// enhanced metafile data on the Windows clipboard.</summary>
        public void Copy()
        {
            Slide.Application.ClipboardShapes = new List<Shape> { Clone(null) };
            // The clipboard entry named EnhancedMetafile holds only the shape's name as a string,
            // whereas PowerPoint puts an actual metafile picture of the shape on the Windows
            // clipboard.
            System.Windows.Forms.Clipboard.SetData("EnhancedMetafile", Name);
        }

        public ShapeRange Duplicate()
        {
            Shape copy = Clone(Slide);
            copy.Left += 10; copy.Top += 10;
            List<Shape> owner = ParentGroup != null ? ParentGroup.Children : Slide.Shapes.List;
            copy.ParentGroup = ParentGroup;
            owner.Add(copy);
            return new ShapeRange(new[] { copy });
        }

        /// <summary>A deep copy; with a slide, the copy and its items get new names there.</summary>
        internal Shape Clone(Slide slide)
        {
            Shape c = (Shape)MemberwiseClone();
            c.Slide = slide;
            c.deleted = false;
            c.ParentGroup = null;
            if (slide != null) c.Name = slide.Shapes.NewName(Kind);
            c.Fill = Fill.Clone(); c.Line = Line.Clone();
            c.Shadow = new ShadowFormat { Visible = Shadow.Visible };
            c.ThreeD = ThreeD.Clone(); c.TextThreeD = TextThreeD.Clone();
            c.PictureFormat = new PictureFormat(c, PictureFormat.Crops);
            c.Store = Store == null ? null : Store.Clone();
            c.Points = Points == null ? null : Points.ToList();
            c.Image = Image == null ? null : new Bitmap(Image);
            c.Table = Table == null ? null : Table.Clone();
            c.Metafile = Metafile == null ? null : Metafile.Select(m => m.Clone(null)).ToList();
            c.Children = new List<Shape>();
            foreach (Shape child in Children)
            {
                Shape cc = child.Clone(slide);
                cc.ParentGroup = c;
                c.Children.Add(cc);
            }
            return c;
        }

        /// <summary>A group gives back its items; an enhanced metafile picture first becomes a
        /// group of a frame rectangle followed by the copied shapes.</summary>
        public ShapeRange Ungroup()
        {
            List<Shape> owner = Slide.Shapes.List;
            int at = owner.IndexOf(this);
            if (Type == MsoShapeType.msoGroup)
            {
                owner.RemoveAt(at);
                deleted = true;
                List<Shape> items = Children.ToList();
                foreach (Shape c in items) c.ParentGroup = null;
                owner.InsertRange(at, items);
                Children.Clear();
                return new ShapeRange(items);
            }
            if (Metafile == null) throw new COMException("This picture cannot be ungrouped.");
            Shape group = new Shape(Slide, MsoShapeType.msoGroup, "Group");
            Shape frame = new Shape(Slide, MsoShapeType.msoAutoShape, "Rectangle") { AutoShapeType = MsoAutoShapeType.msoShapeRectangle, Store = new TextStore() };
            frame.SetBox(Left, Top, Width, Height);
            frame.ParentGroup = group;
            group.Children.Add(frame);
            foreach (Shape m in Metafile)
            {
                Shape c = m.Clone(Slide);
                c.ParentGroup = group;
                group.Children.Add(c);
            }
            owner[at] = group;
            deleted = true;
            return new ShapeRange(new[] { group });
        }

        /// <summary>Remembers fill, line and the first character's font for Apply.</summary>
        public void PickUp() { Slide.Application.PickedUp = Clone(null); }

        /// <summary>
        /// Apply here carries over only the fill, the line and one character format, written to
        /// every character; PowerPoint's Apply also carries other picked-up formatting such as
        /// shadow and 3-D effects.
        /// </summary>
        public void Apply()
        {
            Shape from = Slide.Application.PickedUp;
            if (from == null) return;
            CopyFormat(from);
            if (Store != null && from.Store != null)
            {
                CharFormat f = from.Store.FormatAt(0);
                for (int i = 0; i < Store.Formats.Count; i++) Store.Formats[i] = f.Clone();
                Store.Empty = f.Clone();
            }
        }

        internal void CopyFormat(Shape from) { Fill = from.Fill.Clone(); Line = from.Line.Clone(); }

        /// <summary>Scales the height by a factor of the current height.</summary>
        public void ScaleHeight(float Factor, MsoTriState RelativeToOriginalSize, MsoScaleFrom fScale = MsoScaleFrom.msoScaleFromTopLeft)
        {
            // RelativeToOriginalSize is ignored, so a picture always scales from its current
            // height, where PowerPoint can scale from its original size; msoScaleFromBottomRight
            // also keeps the top edge fixed here, like msoScaleFromTopLeft, where PowerPoint keeps
            // the bottom edge.
            float old = Height, h = old * Factor;
            float t = Top;
            Height = h;
            if (fScale == MsoScaleFrom.msoScaleFromMiddle) Top = t - (h - old) / 2;
        }

        /// <summary>An image of the shape at 1 px per point: a picture's own bitmap, other
        /// shapes their fill over their box.</summary>
        public void Export(string PathName, PpShapeFormat Filter, int ScaleWidth = 0, int ScaleHeight = 0, PpExportMode ExportMode = PpExportMode.ppRelativeToSlide)
        {
            Bitmap b;
            if (Image != null) b = new Bitmap(Image);
            else
            {
                // ScaleWidth, ScaleHeight and ExportMode are ignored, so the image is never
                // rescaled; a shape that is not a picture comes out as a flat rectangle of its
                // fill colour, or transparent when the fill is hidden, with no outline, text or
                // rotation drawn, unlike PowerPoint's rendering of the shape.
                b = new Bitmap(Math.Max(1, (int)Math.Ceiling(Width)), Math.Max(1, (int)Math.Ceiling(Height)));
                if (Fill.Visible == MsoTriState.msoTrue)
                    using (Graphics g = Graphics.FromImage(b)) g.Clear(OfficeStandIn.Render.ToColor(Fill.Color));
            }
            // Every filter other than JPG is saved as PNG here, whereas PowerPoint writes GIF, BMP
            // and the other formats PpShapeFormat names when asked for them.
            ImageFormat format = Filter == PpShapeFormat.ppShapeFormatJPG ? ImageFormat.Jpeg : ImageFormat.Png;
            using (FileStream fs = new FileStream(OfficeStandIn.DeckFile.LocalPath(PathName), FileMode.Create)) b.Save(fs, format);
            b.Dispose();
        }
    }

    public class ShapeNodes
    {
        private readonly Shape shape;
        internal ShapeNodes(Shape shape) { this.shape = shape; }
        public int Count { get { return shape.Outline().Count; } }
        public ShapeNode this[int index] { get { return new ShapeNode(shape.Outline()[index - 1]); } }

        /// <summary>Adds a node after node Index at (X1, Y1).</summary>
        public void Insert(int Index, MsoSegmentType SegmentType, MsoEditingType EditingType, float X1, float Y1, float X2 = 0, float Y2 = 0, float X3 = 0, float Y3 = 0)
        {
            if (shape.Type == MsoShapeType.msoGroup) throw new COMException("This member can only be accessed for a single shape.");
            shape.MakeFreeform();
            // SegmentType, EditingType and X2 to Y3 are ignored, so each inserted node is a plain
            // corner point joined by straight segments, where PowerPoint builds a curve from the
            // extra control points when asked for one.
            shape.Points.Insert(Index, new PointF(X1, Y1));
        }

        public void Delete(int Index)
        {
            if (shape.Type == MsoShapeType.msoGroup) throw new COMException("This member can only be accessed for a single shape.");
            shape.MakeFreeform();
            shape.Points.RemoveAt(Index - 1);
        }

        public void SetPosition(int Index, float X1, float Y1)
        {
            if (shape.Type == MsoShapeType.msoGroup) throw new COMException("This member can only be accessed for a single shape.");
            shape.MakeFreeform();
            shape.Points[Index - 1] = new PointF(X1, Y1);
        }
    }

    public class ShapeNode
    {
        internal ShapeNode(PointF p) { Points = new NodePoints(p); }
        /// <summary>Indexed [1, 1] for x and [1, 2] for y, as the COM array is 1-based.</summary>
        public NodePoints Points { get; private set; }
    }

    public class NodePoints
    {
        private readonly PointF p;
        internal NodePoints(PointF p) { this.p = p; }
        public float this[int row, int column]
        {
            get
            {
                if (row != 1 || column < 1 || column > 2) throw new IndexOutOfRangeException();
                return column == 1 ? p.X : p.Y;
            }
        }
    }
}
