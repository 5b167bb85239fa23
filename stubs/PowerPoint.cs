// Stand-in for PowerPoint's object model (Microsoft.Office.Interop.PowerPoint): an in-memory
// presentation with only the members that the add-in calls. PowerPoint cannot run here; see README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    public enum PpSelectionType { ppSelectionNone = 0, ppSelectionSlides = 1, ppSelectionShapes = 2, ppSelectionText = 3 }
    public enum PpPasteDataType { ppPasteDefault = 0, ppPasteEnhancedMetafile = 2, ppPastePNG = 6 }
    public enum PpShapeFormat { ppShapeFormatJPG = 1, ppShapeFormatPNG = 2 }
    public enum PpExportMode { ppRelativeToSlide = 1 }

    public class Application
    {
        public Application()
        {
            ActiveWindow = new DocumentWindow(this);
            Presentations = new Presentations(this);
        }
        public DocumentWindow ActiveWindow { get; private set; }
        public Presentation ActivePresentation { get; internal set; }
        public Presentations Presentations { get; private set; }
        /// <summary>Copies of what was copied last: the clipboard's content.</summary>
        public List<Shape> ClipboardShapes = new List<Shape>();
        internal Shape PickedUp;
        public void Activate() { }
    }

    public class Presentations
    {
        private readonly Application app;
        internal Presentations(Application app) { this.app = app; }
        /// <summary>Opens a deck file in the stand-in's text format (see README).</summary>
        public Presentation Open(string FileName)
        {
            Presentation p = OfficeStandIn.DeckFile.Read(app, FileName);
            app.ActivePresentation = p;
            return p;
        }
    }

    public class Presentation
    {
        internal Presentation(Application app) { Application = app; PageSetup = new PageSetup(); Slides = new Slides(this); }
        public Application Application { get; private set; }
        public PageSetup PageSetup { get; private set; }
        public Slides Slides { get; private set; }
        public string Path { get; set; }
        public string Name { get; set; }
    }

    public class PageSetup
    {
        public float SlideWidth { get; set; } = 960;
        public float SlideHeight { get; set; } = 540;
    }

    public class Slides : IEnumerable
    {
        internal readonly List<Slide> List = new List<Slide>();
        private readonly Presentation presentation;
        internal Slides(Presentation presentation) { this.presentation = presentation; }
        public int Count { get { return List.Count; } }
        public Slide this[int index] { get { return List[index - 1]; } }
        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
        /// <summary>
        /// Takes no index or layout and always appends, unlike PowerPoint, whose Slides.Add inserts
        /// at the given index with the given layout.
        /// </summary>
        public Slide Add() { Slide s = new Slide(presentation); List.Add(s); return s; }
    }

    public class DocumentWindow
    {
        internal DocumentWindow(Application app) { Selection = new Selection(app); View = new View(); }
        public Selection Selection { get; private set; }
        public View View { get; private set; }
    }

    public class View
    {
        private Slide slide;
        /// <summary>The slide sorter view (deck: view type=sorter) has no current slide: reading
        /// Slide there throws, as in PowerPoint.</summary>
        internal bool Sorter;
        public Slide Slide
        {
            get { if (Sorter) throw new COMException("This view has no current slide."); return slide; }
            set { slide = value; }
        }
    }

    public class Selection
    {
        private readonly Application app;
        internal Selection(Application app) { this.app = app; }
        internal PpSelectionType Kind;
        internal List<Shape> Shapes = new List<Shape>();
        internal List<Shape> Children = new List<Shape>();
        internal List<Slide> SlideList = new List<Slide>();
        internal int TextStart, TextLength;

        public PpSelectionType Type
        {
            get
            {
                if ((Kind == PpSelectionType.ppSelectionShapes || Kind == PpSelectionType.ppSelectionText) && !Shapes.Any(s => !s.Deleted))
                    return PpSelectionType.ppSelectionNone;
                return Kind;
            }
        }

        public ShapeRange ShapeRange
        {
            get
            {
                if (Type != PpSelectionType.ppSelectionShapes && Type != PpSelectionType.ppSelectionText)
                    throw new COMException("Nothing appropriate is currently selected.");
                return new ShapeRange(Shapes);
            }
        }

        public bool HasChildShapeRange { get { return Type == PpSelectionType.ppSelectionShapes && Children.Any(s => !s.Deleted); } }

        public ShapeRange ChildShapeRange
        {
            get
            {
                if (!HasChildShapeRange) throw new COMException("No shapes inside a group are selected.");
                return new ShapeRange(Children);
            }
        }

        public SlideRange SlideRange
        {
            get
            {
                if (Kind == PpSelectionType.ppSelectionSlides) return new SlideRange(SlideList);
                return new SlideRange(new List<Slide> { app.ActiveWindow.View.Slide });
            }
        }

        public TextRange TextRange
        {
            get
            {
                if (Type == PpSelectionType.ppSelectionText) return new TextRange(TextShape.Store, TextStart, TextLength);
                if (Type == PpSelectionType.ppSelectionShapes && Shapes.Count(s => !s.Deleted) == 1 && Shapes[0].Store != null)
                    return Shapes[0].TextFrame.TextRange;
                throw new COMException("No text is selected.");
            }
        }

        /// <summary>The shape whose text is selected: an item inside a group, or the shape itself.</summary>
        internal Shape TextShape { get { return Children.Count > 0 ? Children[0] : Shapes[0]; } }

        public void Unselect() { Kind = PpSelectionType.ppSelectionNone; Shapes.Clear(); Children.Clear(); SlideList.Clear(); }

        internal void SelectShape(Shape shape, bool replace)
        {
            if (replace || Kind != PpSelectionType.ppSelectionShapes) { Unselect(); }
            Kind = PpSelectionType.ppSelectionShapes;
            app.ActiveWindow.View.Slide = shape.Slide;
            if (shape.ParentGroup != null)
            {
                if (!Shapes.Contains(shape.ParentGroup)) Shapes.Add(shape.ParentGroup);
                Children.Add(shape);
            }
            else
            {
                Shapes.Add(shape);
            }
        }
    }

    public class SlideRange : IEnumerable
    {
        private readonly List<Slide> list;
        internal SlideRange(List<Slide> list) { this.list = list; }
        public int Count { get { return list.Count; } }
        public Slide this[int index] { get { return list[index - 1]; } }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class Slide
    {
        internal Slide(Presentation presentation)
        {
            Presentation = presentation;
            Shapes = new Shapes(this);
            Background = new ShapeRange(new List<Shape>()) { BackgroundOf = this };
            BackgroundFill = new FillFormat { Visible = MsoTriState.msoTrue, Color = 0xFFFFFF };
            TimeLine = new TimeLine();
        }
        internal readonly Presentation Presentation;
        internal readonly FillFormat BackgroundFill;
        internal int LastId;
        public Shapes Shapes { get; private set; }
        public int SlideIndex { get { return Presentation.Slides.List.IndexOf(this) + 1; } }
        /// <summary>The slide's background; only its fill is used.</summary>
        public ShapeRange Background { get; private set; }
        public TimeLine TimeLine { get; private set; }
        internal Application Application { get { return Presentation.Application; } }
    }

    /// <summary>Shapes counted from 1. An item keeps its index when another is deleted, as a
    /// reference does; Count and the walk leave out the shapes deleted since the range was made.</summary>
    public class ShapeRange : IEnumerable
    {
        private readonly List<Shape> list;
        internal Slide BackgroundOf;
        internal ShapeRange(IEnumerable<Shape> shapes) { list = shapes.Where(s => !s.Deleted).ToList(); }
        private List<Shape> Live { get { return list.Where(s => !s.Deleted).ToList(); } }
        public int Count { get { return Live.Count; } }
        public Shape this[int index] { get { return list[index - 1]; } }
        public IEnumerator GetEnumerator() { return Live.GetEnumerator(); }

        /// <summary>For a slide's Background: its fill.</summary>
        public FillFormat Fill { get { return BackgroundOf.BackgroundFill; } }

        public MsoTriState HasTextFrame { get { return Live.Count > 0 && Live.All(s => s.Store != null) ? MsoTriState.msoTrue : MsoTriState.msoFalse; } }
        public TextFrame TextFrame { get { return Live[0].TextFrame; } }

        public void Select(MsoTriState Replace = MsoTriState.msoTrue)
        {
            bool first = true;
            foreach (Shape s in Live) { s.Select(first && Replace != MsoTriState.msoFalse ? MsoTriState.msoTrue : MsoTriState.msoFalse); first = false; }
        }

        public ShapeRange Ungroup()
        {
            List<Shape> result = new List<Shape>();
            foreach (Shape s in Live) result.AddRange(s.Ungroup().Live);
            return new ShapeRange(result);
        }

        public Shape Group()
        {
            List<Shape> items = Live;
            if (items.Count < 2) throw new COMException("Group needs two or more shapes.");
            Slide slide = items[0].Slide;
            List<Shape> owner = slide.Shapes.List;
            int at = items.Max(s => owner.IndexOf(s)) - items.Count + 1;
            Shape group = new Shape(slide, MsoShapeType.msoGroup, "Group");
            foreach (Shape s in items) { owner.Remove(s); s.ParentGroup = group; group.Children.Add(s); }
            owner.Insert(Math.Max(0, at), group);
            return group;
        }

        /// <summary>Replaces the shapes by one freeform: see README for the plain geometry.</summary>
        public void MergeShapes(MsoMergeCmd MergeCmd)
        {
            // The result is built from boxes, not outlines: intersect keeps the boxes' overlap,
            // subtract keeps the first shape's box, and every other command gives the union of all
            // boxes, whereas PowerPoint merges the shapes' true outlines.
            List<Shape> items = Live;
            if (items.Count < 2) throw new COMException("MergeShapes needs two or more shapes.");
            Shape first = items[0];
            RectangleF box;
            if (MergeCmd == MsoMergeCmd.msoMergeIntersect)
            {
                box = items.Select(s => s.Box).Aggregate(RectangleF.Intersect);
                if (box.Width <= 0 || box.Height <= 0) box = new RectangleF(first.Left, first.Top, 0, 0);
            }
            else if (MergeCmd == MsoMergeCmd.msoMergeSubtract) box = first.Box;
            else box = items.Select(s => s.Box).Aggregate(RectangleF.Union);
            Slide slide = first.Slide;
            Shape merged = new Shape(slide, MsoShapeType.msoFreeform, "Freeform");
            merged.AutoShapeType = MsoAutoShapeType.msoShapeNotPrimitive;
            merged.Store = new TextStore();
            merged.Points = Shape.Corners(box);
            merged.CopyFormat(first);
            slide.Shapes.List.Insert(slide.Shapes.List.IndexOf(items[0]), merged);
            foreach (Shape s in items) s.Delete();
            merged.Select();
        }

    }

    public class Shapes : IEnumerable
    {
        internal readonly Slide Slide;
        internal readonly List<Shape> List = new List<Shape>();
        internal Shapes(Slide slide) { Slide = slide; }

        public int Count { get { return List.Count; } }
        public Shape this[object index]
        {
            get
            {
                if (index is string)
                {
                    Shape s = List.FirstOrDefault(x => x.Name == (string)index);
                    if (s == null) throw new ArgumentException("The item with the specified name wasn't found.");
                    return s;
                }
                return List[Convert.ToInt32(index) - 1];
            }
        }

        /// <summary>Walks the shapes by index, so shapes added meanwhile do not break the walk.</summary>
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < List.Count; i++) yield return List[i];
        }

        public Placeholders Placeholders { get { return new Placeholders(List.Where(s => s.Type == MsoShapeType.msoPlaceholder).ToList()); } }

        internal IEnumerable<Shape> All { get { return List.SelectMany(s => new[] { s }.Concat(s.Children)); } }

        internal string NewName(string kind)
        {
            string name;
            do { name = kind + " " + (++Slide.LastId); } while (All.Any(s => s.Name == name));
            return name;
        }

        internal Shape Add(Shape s, float left, float top, float width, float height)
        {
            s.SetBox(left, top, width, height);
            List.Add(s);
            return s;
        }

        public Shape AddShape(MsoAutoShapeType Type, float Left, float Top, float Width, float Height)
        {
            // Any type but oval or rounded rectangle is named "Rectangle", and fill and line take
            // fixed colours, unlike PowerPoint, which names a shape by its type and styles it from
            // the theme.
            string kind = Type == MsoAutoShapeType.msoShapeOval ? "Oval" : Type == MsoAutoShapeType.msoShapeRoundedRectangle ? "Rounded Rectangle" : "Rectangle";
            Shape s = new Shape(Slide, MsoShapeType.msoAutoShape, kind) { AutoShapeType = Type, Store = new TextStore() };
            s.Fill.Visible = MsoTriState.msoTrue; s.Fill.Color = 0xC47244;
            s.Line.Visible = MsoTriState.msoTrue; s.Line.Color = 0x8F522F; s.Line.Weight = 1;
            return Add(s, Left, Top, Width, Height);
        }

        /// <summary>
        /// Orientation is ignored, unlike PowerPoint, where it sets the direction of the text.
        /// </summary>
        public Shape AddTextbox(MsoTextOrientation Orientation, float Left, float Top, float Width, float Height)
        {
            Shape s = new Shape(Slide, MsoShapeType.msoTextBox, "TextBox") { AutoShapeType = MsoAutoShapeType.msoShapeRectangle, Store = new TextStore() };
            return Add(s, Left, Top, Width, Height);
        }

        public Shape AddLine(float BeginX, float BeginY, float EndX, float EndY)
        {
            Shape s = new Shape(Slide, MsoShapeType.msoLine, "Straight Connector");
            s.Line.Visible = MsoTriState.msoTrue; s.Line.Color = 0xC47244; s.Line.Weight = 0.75f;
            // Only the box is kept, so the line's direction is lost: AddLine(100, 200, 300, 50)
            // stores Left 100, Top 50, Width 200, Height 150, and Render draws it top-left to
            // bottom-right, where PowerPoint keeps the direction by flipping the shape.
            return Add(s, Math.Min(BeginX, EndX), Math.Min(BeginY, EndY), Math.Abs(EndX - BeginX), Math.Abs(EndY - BeginY));
        }

        /// <summary>The image is read from the file when the picture is added.</summary>
        public Shape AddPicture(string FileName, MsoTriState LinkToFile, MsoTriState SaveWithDocument, float Left, float Top, float Width = -1, float Height = -1)
        {
            // LinkToFile and SaveWithDocument are ignored and the image is always copied in;
            // without a size, its pixel count is used as points, where PowerPoint scales by the
            // image's resolution.
            Shape s = new Shape(Slide, MsoShapeType.msoPicture, "Picture");
            using (Bitmap b = new Bitmap(OfficeStandIn.DeckFile.LocalPath(FileName))) s.Image = new Bitmap(b);
            return Add(s, Left, Top, Width < 0 ? s.Image.Width : Width, Height < 0 ? s.Image.Height : Height);
        }

        public Shape AddChart(XlChartType Type, float Left, float Top, float Width, float Height)
        {
            Shape s = new Shape(Slide, MsoShapeType.msoChart, "Chart");
            s.Fill.Visible = MsoTriState.msoTrue; s.Fill.Color = 0xFFFFFF;
            s.Chart = new Chart(Slide.Application, Type);
            return Add(s, Left, Top, Width, Height);
        }

        public ShapeRange Range(object Index)
        {
            // Index must be a name or a list of names; a shape number makes the cast to
            // IEnumerable throw, unlike PowerPoint, which also takes shape numbers.
            IEnumerable<string> names = Index is string ? new[] { (string)Index } : ((IEnumerable)Index).Cast<object>().Select(o => o.ToString());
            return new ShapeRange(names.Select(n => this[n]));
        }

        /// <summary>Pastes what was copied last: as a PNG picture, or as an enhanced metafile
        /// picture that can be ungrouped into the copied shapes. The pasted picture is selected.</summary>
        public ShapeRange PasteSpecial(PpPasteDataType DataType = PpPasteDataType.ppPasteDefault, MsoTriState DisplayAsIcon = MsoTriState.msoFalse,
            string IconFileName = "", int IconIndex = 0, string IconLabel = "", MsoTriState Link = MsoTriState.msoFalse)
        {
            // DisplayAsIcon, the icon arguments and Link are ignored, and ppPasteDefault gives a
            // picture too, unlike PowerPoint, where the default paste keeps copied shapes as
            // shapes.
            List<Shape> copied = Slide.Application.ClipboardShapes;
            if (copied.Count == 0) throw new COMException("The clipboard is empty.");
            RectangleF bounds;
            Shape picture = new Shape(Slide, MsoShapeType.msoPicture, "Picture") { Image = OfficeStandIn.Render.Draw(copied, out bounds) };
            if (DataType == PpPasteDataType.ppPasteEnhancedMetafile)
            {
                picture.Metafile = copied.Select(c => c.Clone(Slide)).ToList();
            }
            Add(picture, bounds.X, bounds.Y, bounds.Width, bounds.Height);
            picture.Select();
            return new ShapeRange(new[] { picture });
        }
    }

    public class Placeholders
    {
        private readonly List<Shape> list;
        internal Placeholders(List<Shape> list) { this.list = list; }
        public int Count { get { return list.Count; } }
        public Shape this[int index] { get { return list[index - 1]; } }
    }

    public class GroupShapes
    {
        private readonly Shape group;
        internal GroupShapes(Shape group) { this.group = group; }
        public int Count { get { return group.Children.Count; } }
        public Shape this[object index] { get { return group.Children[Convert.ToInt32(index) - 1]; } }
    }

    public class FillFormat
    {
        public MsoTriState Visible { get; set; } = MsoTriState.msoFalse;
        internal int Color;
        public ColorFormat ForeColor { get { return new ColorFormat(() => Color, v => { Color = v; Visible = MsoTriState.msoTrue; }); } }
        public float Transparency { get; set; }
        public void Solid() { Visible = MsoTriState.msoTrue; }
        internal FillFormat Clone() { return (FillFormat)MemberwiseClone(); }
    }

    public class LineFormat
    {
        public MsoTriState Visible { get; set; } = MsoTriState.msoFalse;
        internal int Color;
        public ColorFormat ForeColor { get { return new ColorFormat(() => Color, v => { Color = v; Visible = MsoTriState.msoTrue; }); } }
        public float Weight { get; set; } = 0.75f;
        public MsoLineDashStyle DashStyle { get; set; } = MsoLineDashStyle.msoLineSolid;
        internal LineFormat Clone() { return (LineFormat)MemberwiseClone(); }
    }

    public class ShadowFormat
    {
        public MsoTriState Visible { get; set; } = MsoTriState.msoFalse;
    }

    /// <summary>As in PowerPoint, changing a crop changes the picture's size by as much (a negative
    /// crop adds margin), and the left and top crops move it, so that its content stays in place.</summary>
    public class PictureFormat
    {
        private readonly Shape shape;
        /// <summary>Left, top, right and bottom.</summary>
        internal readonly float[] Crops;
        internal PictureFormat(Shape shape, float[] crops) { this.shape = shape; Crops = crops.ToArray(); }
        public float CropLeft { get { return Crops[0]; } set { Crop(0, value); } }
        public float CropTop { get { return Crops[1]; } set { Crop(1, value); } }
        public float CropRight { get { return Crops[2]; } set { Crop(2, value); } }
        public float CropBottom { get { return Crops[3]; } set { Crop(3, value); } }

        private void Crop(int side, float value)
        {
            float d = value - Crops[side];
            shape.SetBox(shape.Left + (side == 0 ? d : 0), shape.Top + (side == 1 ? d : 0), shape.Width - (side % 2 == 0 ? d : 0), shape.Height - (side % 2 == 1 ? d : 0));
            Crops[side] = value;
        }
    }

    public class TimeLine
    {
        public Sequence MainSequence { get; } = new Sequence();
    }

    public class Sequence : IEnumerable
    {
        internal readonly List<Effect> List = new List<Effect>();
        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }

        /// <summary>Adds the effect at the end, as Index -1 asks.</summary>
        public Effect AddEffect(Shape Shape, MsoAnimEffect effectId, MsoAnimateByLevel Level = MsoAnimateByLevel.msoAnimateLevelNone,
            MsoAnimTriggerType trigger = MsoAnimTriggerType.msoAnimTriggerOnPageClick, int Index = -1)
        {
            // Level and Index are ignored, so any Index still appends, unlike PowerPoint, which
            // inserts the effect at that position.
            Effect e = new Effect { Shape = Shape, EffectType = effectId };
            e.Timing.TriggerType = trigger;
            List.Add(e);
            return e;
        }
    }

    public class Effect
    {
        public Shape Shape { get; internal set; }
        public MsoAnimEffect EffectType { get; internal set; }
        public MsoTriState Exit { get; set; } = MsoTriState.msoFalse;
        public Timing Timing { get; } = new Timing();
    }

    public class Timing
    {
        public float Duration { get; set; } = 0.5f;
        public float RepeatCount { get; set; } = 1;
        public float TriggerDelayTime { get; set; }
        public MsoAnimTriggerType TriggerType { get; set; }
    }

    public class Table
    {
        internal readonly string[,] Cells;
        public Table(int rows, int columns) { Cells = new string[rows, columns]; }
        public Rows Rows { get { return new Rows { Count = Cells.GetLength(0) }; } }
        public Columns Columns { get { return new Columns { Count = Cells.GetLength(1) }; } }
        internal Table Clone()
        {
            Table t = new Table(Cells.GetLength(0), Cells.GetLength(1));
            Array.Copy(Cells, t.Cells, Cells.Length);
            return t;
        }
    }

    public class Rows { public int Count { get; internal set; } }
    public class Columns { public int Count { get; internal set; } }

    public class Chart
    {
        internal Chart(Application app, XlChartType type)
        {
            ChartType = type;
            ChartData = new ChartData(app);
            SetSourceData("Sheet1!$A$1:$D$5");
        }
        public XlChartType ChartType { get; set; }
        public ChartData ChartData { get; private set; }
        internal List<string> Categories = new List<string>();
        internal List<KeyValuePair<string, List<string>>> Series = new List<KeyValuePair<string, List<string>>>();

        /// <summary>Categories from the range's first column, one series per further column.</summary>
        public void SetSourceData(string Source, object PlotBy = null)
        {
            // PlotBy and the sheet name before "!" are ignored, so series always come from
            // columns, unlike PowerPoint, where xlRows plots each row as a series; for example,
            // "Sheet1!$A$1:$C$3" gives categories A2:A3 and two series, one each from columns B
            // and C, named by row 1.
            Excel.Worksheet sheet = ChartData.Sheet;
            string[] ends = Source.Substring(Source.IndexOf('!') + 1).Split(':');
            int r1, c1, r2, c2;
            Excel.Range.Parse(ends[0], out r1, out c1);
            Excel.Range.Parse(ends[ends.Length - 1], out r2, out c2);
            Categories = Enumerable.Range(r1 + 1, r2 - r1).Select(r => sheet.Get(r, c1)).ToList();
            Series = Enumerable.Range(c1 + 1, c2 - c1).Select(c => new KeyValuePair<string, List<string>>(sheet.Get(r1, c),
                Enumerable.Range(r1 + 1, r2 - r1).Select(r => sheet.Get(r, c)).ToList())).ToList();
        }
    }

    public class ChartData
    {
        internal ChartData(Application app) { Workbook = Excel.Workbook.NewChartWorkbook(app); }
        public Excel.Workbook Workbook { get; private set; }
        internal Excel.Worksheet Sheet { get { return Workbook.Worksheets[1]; } }
        /// <summary>
        /// Does nothing, and Workbook is readable without it, unlike PowerPoint, where Activate
        /// opens the data in Excel and Workbook fails until it has been called.
        /// </summary>
        public void Activate() { }
    }
}
