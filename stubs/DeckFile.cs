// Part of the PowerPoint stand-in: reads and writes a presentation in the stand-in's own plain
// text deck format, which the README documents. PowerPoint's files cannot be had here.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;

namespace OfficeStandIn
{
    public static class DeckFile
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        /// <summary>PowerPoint takes Windows paths: a backslash separates folders.</summary>
        public static string LocalPath(string path) { return path.Replace('\\', '/'); }

        // ---- reading ----

        private class Line
        {
            public string Word;
            public List<string> Bare = new List<string>();
            public List<KeyValuePair<string, string>> Pairs = new List<KeyValuePair<string, string>>();
            public string this[string key] { get { return Pairs.Where(p => p.Key == key).Select(p => p.Value).FirstOrDefault(); } }
            public IEnumerable<string> All(string key) { return Pairs.Where(p => p.Key == key).Select(p => p.Value); }
            public float F(string key, float def = 0) { string v = this[key]; return v == null ? def : float.Parse(v, Inv); }
        }

        private static Line Parse(string text)
        {
            Line line = new Line();
            int i = 0;
            // A key ends at '='; a value runs to the next space.
            Func<bool, string> read = value =>
            {
                StringBuilder sb = new StringBuilder();
                if (text[i] == '"')
                {
                    for (i++; i < text.Length && text[i] != '"'; i++)
                    {
                        if (text[i] == '\\' && i + 1 < text.Length)
                        {
                            char e = text[++i];
                            sb.Append(e == 'r' ? '\r' : e == 'v' ? '\v' : e == 'n' ? '\n' : e == 't' ? '\t' : e);
                        }
                        else sb.Append(text[i]);
                    }
                    i++;
                }
                else while (i < text.Length && text[i] != ' ' && (value || text[i] != '=')) sb.Append(text[i++]);
                return sb.ToString();
            };
            while (i < text.Length)
            {
                if (text[i] == ' ' || text[i] == '\t') { i++; continue; }
                bool quoted = text[i] == '"';
                string token = read(false);
                if (!quoted && i < text.Length && text[i] == '=')
                {
                    i++;
                    line.Pairs.Add(new KeyValuePair<string, string>(token, i < text.Length ? read(true) : ""));
                }
                else if (line.Word == null && !quoted) line.Word = token;
                else line.Bare.Add(token);
            }
            return line;
        }

        private static int Color(string v)
        {
            int rgb = int.Parse(v.TrimStart('#'), NumberStyles.HexNumber);
            return ((rgb >> 16) & 0xFF) | (rgb & 0xFF00) | ((rgb & 0xFF) << 16);
        }

        private static MsoTriState Tri(bool b) { return b ? MsoTriState.msoTrue : MsoTriState.msoFalse; }

        private static readonly Dictionary<string, MsoShapeType> Types = new Dictionary<string, MsoShapeType>
        {
            { "autoshape", MsoShapeType.msoAutoShape }, { "textbox", MsoShapeType.msoTextBox }, { "line", MsoShapeType.msoLine },
            { "picture", MsoShapeType.msoPicture }, { "table", MsoShapeType.msoTable }, { "chart", MsoShapeType.msoChart },
            { "freeform", MsoShapeType.msoFreeform }, { "placeholder", MsoShapeType.msoPlaceholder }, { "group", MsoShapeType.msoGroup },
        };

        private static readonly Dictionary<string, MsoAutoShapeType> AutoTypes = new Dictionary<string, MsoAutoShapeType>
        {
            { "rectangle", MsoAutoShapeType.msoShapeRectangle }, { "oval", MsoAutoShapeType.msoShapeOval },
            { "roundrect", MsoAutoShapeType.msoShapeRoundedRectangle }, { "none", MsoAutoShapeType.msoShapeNotPrimitive },
            { "mixed", MsoAutoShapeType.msoShapeMixed },
        };

        public static Presentation Read(Microsoft.Office.Interop.PowerPoint.Application app, string file)
        {
            Presentation p = new Presentation(app);
            string full = Path.GetFullPath(file);
            p.Path = Path.GetDirectoryName(full);
            p.Name = Path.GetFileName(full);
            app.ActivePresentation = p;
            Slide slide = null;
            Stack<List<Shape>> owners = new Stack<List<Shape>>();
            Stack<Shape> groups = new Stack<Shape>();
            Shape last = null;
            List<Line> deferred = new List<Line>();
            foreach (string raw in File.ReadAllLines(file))
            {
                Line l = Parse(raw);
                switch (l.Word)
                {
                    case null: break;
                    case "#": break;
                    case "page":
                        p.PageSetup.SlideWidth = l.F("width", 960); p.PageSetup.SlideHeight = l.F("height", 540); break;
                    case "presentation":
                        p.Path = l["path"] ?? p.Path; p.Name = l["name"] ?? p.Name; break;
                    case "slide":
                        slide = p.Slides.Add();
                        if (l["background"] != null) slide.Background.Fill.ForeColor.RGB = Color(l["background"]);
                        if (app.ActiveWindow.View.Slide == null) app.ActiveWindow.View.Slide = slide;
                        owners.Clear(); groups.Clear(); owners.Push(slide.Shapes.List); break;
                    case "clipboard":
                        app.ClipboardShapes = new List<Shape>();
                        owners.Push(app.ClipboardShapes); groups.Push(null);
                        System.Windows.Forms.Clipboard.SetData("EnhancedMetafile", "clipboard"); break;
                    case "shape":
                    case "group":
                        last = ReadShape(l, slide ?? p.Slides.Add(), Path.GetDirectoryName(full));
                        if (groups.Count > 0 && groups.Peek() != null) last.ParentGroup = groups.Peek();
                        owners.Peek().Add(last);
                        if (l.Word == "group") { owners.Push(last.Children); groups.Push(last); }
                        break;
                    case "end":
                        owners.Pop(); groups.Pop();
                        if (owners.Count == 0 && slide != null) owners.Push(slide.Shapes.List);
                        break;
                    case "text":
                        CharFormat f = new CharFormat
                        {
                            Size = l.F("size", 18), Color = l["color"] == null ? 0 : Color(l["color"]), Name = l["font"] ?? "Arial",
                            NameFarEast = l["fareast"] ?? "宋体", Transparency = l.F("transparency"),
                        };
                        if (last.Store == null) last.Store = new TextStore();
                        string t = l.Bare.FirstOrDefault() ?? "";
                        last.Store.Text += t;
                        last.Store.Formats.AddRange(t.Select(c => f.Clone()));
                        last.Store.Empty = f;
                        break;
                    case "row":
                        int row = last.Table == null ? 0 : last.Table.Rows.Count;
                        Table grown = new Table(row + 1, Math.Max(l.Bare.Count, last.Table == null ? 0 : last.Table.Columns.Count));
                        for (int r = 0; r < row; r++) for (int c = 0; c < last.Table.Columns.Count; c++) grown.Cells[r, c] = last.Table.Cells[r, c];
                        for (int c = 0; c < l.Bare.Count; c++) grown.Cells[row, c] = l.Bare[c];
                        last.Table = grown;
                        break;
                    case "categories":
                        last.Chart.Categories = l.Bare.ToList(); last.Chart.Series.Clear(); break;
                    case "series":
                        last.Chart.Series.Add(new KeyValuePair<string, List<string>>(l.Bare[0], l.Bare.Skip(1).ToList())); break;
                    case "effect":
                    case "selection":
                    case "view":
                        deferred.Add(l); if (l.Word == "effect") l.Pairs.Add(new KeyValuePair<string, string>("slide", slide.SlideIndex.ToString(Inv))); break;
                    default:
                        throw new FormatException("Unknown line in deck: " + raw);
                }
            }
            foreach (Line l in deferred) ReadDeferred(app, p, l);
            return p;
        }

        private static Shape ReadShape(Line l, Slide slide, string folder)
        {
            MsoShapeType type = l.Word == "group" ? MsoShapeType.msoGroup : Types[l["type"] ?? "autoshape"];
            string kind = type == MsoShapeType.msoTextBox ? "TextBox" : type == MsoShapeType.msoLine ? "Straight Connector" : type == MsoShapeType.msoPicture ? "Picture"
                : type == MsoShapeType.msoTable ? "Table" : type == MsoShapeType.msoChart ? "Chart" : type == MsoShapeType.msoFreeform ? "Freeform"
                : type == MsoShapeType.msoPlaceholder ? "Placeholder" : type == MsoShapeType.msoGroup ? "Group" : "Rectangle";
            Shape s = new Shape(slide, type, kind);
            if (l["name"] != null) s.Name = l["name"];
            s.SetBox(l.F("left"), l.F("top"), l.F("width", 100), l.F("height", 100));
            s.Rotation = l.F("rotation");
            if (l["autoshape"] != null) s.AutoShapeType = AutoTypes[l["autoshape"]];
            else if (type == MsoShapeType.msoAutoShape || type == MsoShapeType.msoTextBox || type == MsoShapeType.msoPlaceholder) s.AutoShapeType = MsoAutoShapeType.msoShapeRectangle;
            if (type == MsoShapeType.msoAutoShape || type == MsoShapeType.msoTextBox || type == MsoShapeType.msoPlaceholder || type == MsoShapeType.msoFreeform)
                s.Store = new TextStore();
            if (l["fill"] != null && l["fill"] != "none") { s.Fill.Visible = MsoTriState.msoTrue; s.Fill.Color = Color(l["fill"]); }
            s.Fill.Transparency = l.F("filltransparency");
            if (l["line"] != null && l["line"] != "none") { s.Line.Visible = MsoTriState.msoTrue; s.Line.Color = Color(l["line"]); }
            s.Line.Weight = l.F("weight", 0.75f);
            if (l["dash"] == "dash") s.Line.DashStyle = MsoLineDashStyle.msoLineDash;
            s.Shadow.Visible = Tri(l["shadow"] == "1");
            s.Visible = Tri(l["visible"] != "0");
            if (l["autosize"] == "1") s.TextFrame.AutoSize = PpAutoSize.ppAutoSizeShapeToFitText;
            if (l["threed"] != null) ReadThreeD(s.ThreeD, l["threed"]);
            if (l["textthreed"] != null) ReadThreeD(s.TextThreeD, l["textthreed"]);
            if (l["crop"] != null)
            {
                float[] c = l["crop"].Split(',').Select(v => float.Parse(v, Inv)).ToArray();
                c.CopyTo(s.PictureFormat.Crops, 0);
            }
            if (l["nodes"] != null)
                s.Points = l["nodes"].Split(';').Select(pt => pt.Split(',')).Select(xy => new PointF(float.Parse(xy[0], Inv), float.Parse(xy[1], Inv))).ToList();
            if (l["image"] != null)
                using (Bitmap b = new Bitmap(Path.Combine(folder, l["image"]))) s.Image = new Bitmap(b);
            if (l["png"] != null)
                using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(l["png"]))) using (Bitmap b = new Bitmap(ms)) s.Image = new Bitmap(b);
            if (type == MsoShapeType.msoChart) s.Chart = new Chart(slide.Application, XlChartType.xlColumnClustered);
            return s;
        }

        private static void ReadThreeD(ThreeDFormat d, string v)
        {
            string[] a = v.Split(',');
            d.Visible = Tri(a[0] == "1");
            d.Depth = float.Parse(a[1], Inv);
            d.PresetMaterial = (MsoPresetMaterial)int.Parse(a[2], Inv);
            d.SetPresetCamera((MsoPresetCamera)int.Parse(a[3], Inv));
            d.RotationX = float.Parse(a[4], Inv); d.RotationY = float.Parse(a[5], Inv); d.RotationZ = float.Parse(a[6], Inv);
            if (a.Length > 7) d.ExtrusionColor.RGB = Color(a[7]);
        }

        private static Shape Find(Slide slide, string name)
        {
            return slide.Shapes.All.First(s => s.Name == name);
        }

        private static void ReadDeferred(Microsoft.Office.Interop.PowerPoint.Application app, Presentation p, Line l)
        {
            Slide slide = p.Slides[int.Parse(l["slide"] ?? "1", Inv)];
            Selection sel = app.ActiveWindow.Selection;
            switch (l.Word)
            {
                case "view": app.ActiveWindow.View.Slide = slide; app.ActiveWindow.View.Sorter = l["type"] == "sorter"; break;
                case "effect":
                    Effect e = slide.TimeLine.MainSequence.AddEffect(Find(slide, l["shape"]), (MsoAnimEffect)Enum.Parse(typeof(MsoAnimEffect), l["effect"]),
                        MsoAnimateByLevel.msoAnimateLevelNone, (MsoAnimTriggerType)Enum.Parse(typeof(MsoAnimTriggerType), l["trigger"]));
                    e.Exit = Tri(l["exit"] == "1");
                    e.Timing.Duration = l.F("duration", 0.5f); e.Timing.RepeatCount = l.F("repeat", 1); e.Timing.TriggerDelayTime = l.F("delay");
                    break;
                case "selection":
                    sel.Unselect();
                    string type = l["type"];
                    if (type == "slides")
                    {
                        sel.Kind = PpSelectionType.ppSelectionSlides;
                        sel.SlideList = l["slides"].Split(',').Select(i => p.Slides[int.Parse(i, Inv)]).ToList();
                        break;
                    }
                    app.ActiveWindow.View.Slide = slide;
                    if (type == "none") break;
                    foreach (string n in l.All("shapes")) Find(slide, n).Select(MsoTriState.msoFalse);
                    if (type == "text")
                    {
                        sel.Kind = PpSelectionType.ppSelectionText;
                        sel.TextStart = int.Parse(l["start"] ?? "1", Inv) - 1;
                        sel.TextLength = int.Parse(l["length"] ?? sel.TextShape.Store.Text.Length.ToString(Inv), Inv);
                    }
                    break;
            }
        }

        // ---- writing ----

        private static string Q(string s)
        {
            return "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\v", "\\v").Replace("\n", "\\n").Replace("\t", "\\t") + "\"";
        }

        private static string N(float f) { return Math.Round(f, 2).ToString(Inv); }

        private static string Hex(int rgb) { return "#" + (rgb & 0xFF).ToString("X2") + ((rgb >> 8) & 0xFF).ToString("X2") + ((rgb >> 16) & 0xFF).ToString("X2"); }

        private static string ThreeD(ThreeDFormat d)
        {
            return string.Join(",", d.Visible == MsoTriState.msoTrue ? "1" : "0", N(d.Depth), ((int)d.PresetMaterial).ToString(Inv), ((int)d.PresetCamera).ToString(Inv),
                N(d.RotationX), N(d.RotationY), N(d.RotationZ)) + (d.SetExtrusionColor != null ? "," + Hex(d.ExtrusionColor.RGB) : "");
        }

        public static void Write(Presentation p, TextWriter w)
        {
            Microsoft.Office.Interop.PowerPoint.Application app = p.Application;
            w.WriteLine("page width=" + N(p.PageSetup.SlideWidth) + " height=" + N(p.PageSetup.SlideHeight));
            w.WriteLine("presentation path=" + Q(p.Path) + " name=" + Q(p.Name));
            foreach (Slide slide in p.Slides)
            {
                w.WriteLine("slide background=" + Hex(slide.Background.Fill.ForeColor.RGB));
                foreach (Shape s in slide.Shapes.List) WriteShape(s, w, "");
                foreach (Effect e in slide.TimeLine.MainSequence)
                    w.WriteLine("effect shape=" + Q(e.Shape.Name) + " effect=" + e.EffectType + " trigger=" + e.Timing.TriggerType + " exit=" + (e.Exit == MsoTriState.msoTrue ? "1" : "0")
                        + " duration=" + N(e.Timing.Duration) + " repeat=" + N(e.Timing.RepeatCount) + " delay=" + N(e.Timing.TriggerDelayTime));
            }
            if (app.ClipboardShapes.Count > 0)
            {
                w.WriteLine("clipboard");
                foreach (Shape s in app.ClipboardShapes) WriteShape(s, w, "  ");
                w.WriteLine("end");
            }
            Selection sel = app.ActiveWindow.Selection;
            Slide view = app.ActiveWindow.View.Sorter ? null : app.ActiveWindow.View.Slide;
            if (app.ActiveWindow.View.Sorter) w.WriteLine("view type=sorter");
            else if (view != null) w.WriteLine("view slide=" + view.SlideIndex);
            switch (sel.Type)
            {
                case PpSelectionType.ppSelectionSlides:
                    w.WriteLine("selection type=slides slides=" + string.Join(",", sel.SlideList.Select(s => s.SlideIndex))); break;
                case PpSelectionType.ppSelectionShapes:
                case PpSelectionType.ppSelectionText:
                    IEnumerable<Shape> picked = sel.Children.Any(s => !s.Deleted) ? sel.Children : sel.Shapes;
                    string line = "selection type=" + (sel.Type == PpSelectionType.ppSelectionText ? "text" : "shapes") + " slide=" + view.SlideIndex
                        + string.Concat(picked.Where(s => !s.Deleted).Select(s => " shapes=" + Q(s.Name)));
                    if (sel.Type == PpSelectionType.ppSelectionText) line += " start=" + (sel.TextStart + 1) + " length=" + sel.TextLength;
                    w.WriteLine(line); break;
                default:
                    w.WriteLine("selection type=none"); break;
            }
        }

        private static void WriteShape(Shape s, TextWriter w, string indent)
        {
            StringBuilder b = new StringBuilder(indent);
            b.Append(s.Type == MsoShapeType.msoGroup ? "group" : "shape type=" + Types.First(t => t.Value == s.Type).Key);
            b.Append(" name=" + Q(s.Name) + " left=" + N(s.Left) + " top=" + N(s.Top) + " width=" + N(s.Width) + " height=" + N(s.Height));
            if (s.Rotation != 0) b.Append(" rotation=" + N(s.Rotation));
            if (AutoTypes.ContainsValue(s.AutoShapeType) && s.Type != MsoShapeType.msoGroup) b.Append(" autoshape=" + AutoTypes.First(t => t.Value == s.AutoShapeType).Key);
            if (s.Type != MsoShapeType.msoGroup)
            {
                b.Append(" fill=" + (s.Fill.Visible == MsoTriState.msoTrue ? Hex(s.Fill.Color) : "none"));
                if (s.Fill.Transparency != 0) b.Append(" filltransparency=" + N(s.Fill.Transparency));
                b.Append(" line=" + (s.Line.Visible == MsoTriState.msoTrue ? Hex(s.Line.Color) : "none") + " weight=" + N(s.Line.Weight));
                if (s.Line.DashStyle == MsoLineDashStyle.msoLineDash) b.Append(" dash=dash");
            }
            if (s.Shadow.Visible == MsoTriState.msoTrue) b.Append(" shadow=1");
            if (s.Visible == MsoTriState.msoFalse) b.Append(" visible=0");
            if (s.Store != null && s.TextFrame.AutoSize == PpAutoSize.ppAutoSizeShapeToFitText) b.Append(" autosize=1");
            if (s.ThreeD.Visible == MsoTriState.msoTrue || s.ThreeD.Depth != 0) b.Append(" threed=" + ThreeD(s.ThreeD));
            if (s.TextThreeD.Visible == MsoTriState.msoTrue || s.TextThreeD.Depth != 0) b.Append(" textthreed=" + ThreeD(s.TextThreeD));
            if (s.PictureFormat.Crops.Any(v => v != 0)) b.Append(" crop=" + string.Join(",", s.PictureFormat.Crops.Select(N)));
            if (s.Points != null) b.Append(" nodes=" + string.Join(";", s.Points.Select(pt => N(pt.X) + "," + N(pt.Y))));
            if (s.Image != null)
                using (MemoryStream ms = new MemoryStream()) { s.Image.Save(ms, ImageFormat.Png); b.Append(" png=" + Convert.ToBase64String(ms.ToArray())); }
            w.WriteLine(b.ToString());
            if (s.Store != null)
            {
                int i = 0;
                while (i < s.Store.Text.Length)
                {
                    CharFormat f = s.Store.Formats[i];
                    int j = i + 1;
                    while (j < s.Store.Text.Length && Same(s.Store.Formats[j], f)) j++;
                    w.WriteLine(indent + "text " + Q(s.Store.Text.Substring(i, j - i)) + " size=" + N(f.Size) + " color=" + Hex(f.Color) + " font=" + Q(f.Name)
                        + " fareast=" + Q(f.NameFarEast) + (f.Transparency != 0 ? " transparency=" + N(f.Transparency) : ""));
                    i = j;
                }
            }
            if (s.Table != null)
                for (int r = 0; r < s.Table.Rows.Count; r++)
                    w.WriteLine(indent + "row" + string.Concat(Enumerable.Range(0, s.Table.Columns.Count).Select(col => " " + Q(s.Table.Cells[r, col] ?? ""))));
            if (s.Chart != null)
            {
                w.WriteLine(indent + "categories" + string.Concat(s.Chart.Categories.Select(x => " " + Q(x))));
                foreach (KeyValuePair<string, List<string>> ser in s.Chart.Series)
                    w.WriteLine(indent + "series " + Q(ser.Key) + string.Concat(ser.Value.Select(x => " " + Q(x))));
            }
            if (s.Type == MsoShapeType.msoGroup)
            {
                foreach (Shape child in s.Children) WriteShape(child, w, indent + "  ");
                w.WriteLine(indent + "end");
            }
        }

        private static bool Same(CharFormat a, CharFormat b)
        {
            return a.Size == b.Size && a.Color == b.Color && a.Name == b.Name && a.NameFarEast == b.NameFarEast && a.Transparency == b.Transparency;
        }
    }
}
