/*
 * Checks the picture blending, colour inversion, table-to-chart and chart export buttons. Images
 * are generated as temporary PNG files and placed on slides through picture deck lines. Results
 * are read back as exported pixels, box geometry, shape names or the host's deck text. Blend sets
 * the PicMix setting, which decides whether pixels outside the overlap survive, and resets it to 0
 * afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using OneKeyTools.Properties;
using Xunit;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace OneKeyTools.Tests
{
    public class PictureChartTests
    {
        /// <summary>
        /// The per-channel maximum of these two colours is (200, 150, 100) and their clamped sum is
        /// (255, 200, 150). The blend tests expect these values.
        /// </summary>
        private static readonly Color Red = Color.FromArgb(200, 50, 100), Green = Color.FromArgb(100, 150, 50);

        private static string Img(int w, int h, Color c, Color? right = null)
        {
            string f = Path.Combine(Path.GetTempPath(), "okt-img-" + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap b = new Bitmap(w, h))
            {
                // SourceCopy makes the right-half fill replace pixels, alpha included, instead of
                // blending over them, so Color.Transparent leaves a fully transparent half. The
                // rectangle is wider than needed and is clipped at the image edge.
                using (Graphics g = Graphics.FromImage(b)) { g.Clear(c); g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy; if (right != null) g.FillRectangle(new SolidBrush(right.Value), w / 2, 0, w, h); }
                b.Save(f);
            }
            return f;
        }

        private static string Pic(string name, float left, float top, int w, int h, Color c, string more = "")
        {
            // `more` is appended straight after the height, so it must start with a space, as in "
            // rotation=90".
            return "shape type=picture name=\"" + name + "\" left=" + left + " top=" + top + " width=" + w + " height=" + h + more + " image=\"" + Img(w, h, c) + "\"";
        }

        private static float[] Box(PowerPoint.Shape s) { return new[] { s.Left, s.Top, s.Width, s.Height, s.Rotation }; }

        /// <summary>Blends Red at (0,0) into Green at (50,50), both 100 x 100; returns the result picture.</summary>
        private static PowerPoint.Shape Blend(string button, int picMix)
        {
            // The setting is assigned before the host starts, so the add-in sees it; the finally
            // block restores 0 for other tests.
            Settings.Default.PicMix = picMix;
            try
            {
                AddInHost host = new AddInHost("slide", Pic("A", 0, 0, 100, 100, Red), Pic("B", 50, 50, 100, 100, Green), "selection type=shapes slide=1 shapes=\"A\" shapes=\"B\"");
                Assert.Empty(host.Click(button));
                // B is replaced by the result picture, which takes B's box, while A stays.
                Assert.Equal(new[] { "A", "Picture 3" }, host.Slide().Shapes.Cast<PowerPoint.Shape>().Select(s => s.Name));
                // No temporary xshape.png may be left behind in the temp folder.
                Assert.False(File.Exists(Path.GetTempPath() + "xshape.png"));
                PowerPoint.Shape result = host.Shape("Picture 3");
                Assert.Equal(new[] { 50f, 50f, 100f, 100f, 0f }, Box(result));
                return result;
            }
            finally { Settings.Default.PicMix = 0; }
        }

        [Fact]
        public void OverlapAreaFindsOverlapOfResizedImages()
        {
            // Sizes are truncated rather than rounded: 100.8 by 100.2 gives 100 by 100.
            Bitmap a = Ribbon1.ResizeImage(new Bitmap(50, 20), 100.8f, 100.2f);
            Assert.Equal(new Size(100, 100), a.Size);
            AddInHost host = new AddInHost("slide", "shape name=\"A\" left=100 top=100 width=100 height=100", "shape name=\"L\" left=60 top=120 width=80 height=60",
                "shape name=\"I\" left=110 top=110 width=80 height=60", "shape name=\"R\" left=160 top=180 width=80 height=60",
                "shape name=\"S\" left=80 top=80 width=140 height=140", "shape name=\"N\" left=200 top=100 width=80 height=60");
            // The result is the overlap width and height, then the overlap's offset in the first
            // image, then its offset in the second.
            Func<string, int[]> size = n => Ribbon1.OverlapArea(host.Shape("A"), host.Shape(n), a, new Bitmap((int)host.Shape(n).Width, (int)host.Shape(n).Height));
            // For L, the overlap runs over x 100..140 and y 120..180, so it is 40 by 60, at (0,
            // 20) in A and at (100 − 60, 0) = (40, 0) in L.
            Assert.Equal(new[] { 40, 60, 0, 20, 40, 0 }, size("L"));
            Assert.Equal(new[] { 80, 60, 10, 10, 0, 0 }, size("I"));
            Assert.Equal(new[] { 40, 20, 60, 80, 0, 0 }, size("R"));
            Assert.Equal(new[] { 100, 100, 0, 0, 20, 20 }, size("S"));
            // N only touches A at x 200, so the width comes back as −1 with zeros elsewhere.
            Assert.Equal(new[] { -1, 0, 0, 0, 0, 0 }, size("N"));
        }

        [Fact]
        public void Button7LightensOverlapKeepingOrDroppingTheRest()
        {
            Bitmap kept = AddInHost.Pixels(Blend("button7", 0)), only = AddInHost.Pixels(Blend("button7", 1));
            // The result sits at (50, 50), so pixel (10, 10) lies in the overlap and takes the
            // per-channel maximum of Red and Green.
            Assert.Equal(Color.FromArgb(200, 150, 100).ToArgb(), kept.GetPixel(10, 10).ToArgb());
            // Pixel (70, 70) is at slide point (120, 120), outside A. It keeps Green with PicMix 0
            // and becomes transparent with PicMix 1.
            Assert.Equal(Green.ToArgb(), kept.GetPixel(70, 70).ToArgb());
            Assert.Equal(Color.FromArgb(200, 150, 100).ToArgb(), only.GetPixel(49, 49).ToArgb());
            Assert.Equal(0, only.GetPixel(70, 70).A);
            Assert.Equal(0, only.GetPixel(10, 70).A);
        }

        [Fact]
        public void Button106SubtractsOverlap()
        {
            Bitmap b = AddInHost.Pixels(Blend("button106", 0));
            // The overlap pixel becomes (45, 0, 0), and Green outside the overlap is kept.
            Assert.Equal(Color.FromArgb(45, 0, 0).ToArgb(), b.GetPixel(10, 10).ToArgb());
            Assert.Equal(Green.ToArgb(), b.GetPixel(70, 70).ToArgb());
        }

        [Fact]
        public void Button107AddsOverlap()
        {
            Bitmap b = AddInHost.Pixels(Blend("button107", 1));
            // Red + Green is (300, 200, 150), which is clamped to 255 in the red channel.
            Assert.Equal(Color.FromArgb(255, 200, 150).ToArgb(), b.GetPixel(10, 10).ToArgb());
            Assert.Equal(0, b.GetPixel(70, 70).A);
        }

        [Fact]
        public void BlendReplacesEachOtherPictureRepastingRotatedOnes()
        {
            // D is not selected, so it must remain untouched. C is rotated 90 degrees and half
            // transparent.
            AddInHost host = new AddInHost("slide", Pic("A", 0, 0, 100, 100, Red), Pic("C", 30, 30, 100, 40, Color.FromArgb(128, 10, 20, 30), " rotation=90"),
                Pic("D", 300, 300, 50, 50, Green), Pic("E", 50, 50, 100, 100, Green), "selection type=shapes slide=1 shapes=\"A\" shapes=\"C\" shapes=\"E\"");
            Assert.Empty(host.Click("button7"));
            Assert.Equal(new[] { "A", "D", "Picture 6", "Picture 7" }, host.Slide().Shapes.Cast<PowerPoint.Shape>().Select(s => s.Name));
            // C's 100-by-40 box, turned 90 degrees about its centre (80, 50), covers x 60..100 and
            // y 0..100. The result is placed there unrotated.
            Assert.Equal(new[] { 60f, 0f, 40f, 100f, 0f }, Box(host.Shape("Picture 6")));
            // The 128 alpha of C's image is kept in its result.
            Assert.Equal(128, AddInHost.Pixels(host.Shape("Picture 6")).GetPixel(20, 50).A);
            Assert.Equal(Color.FromArgb(200, 150, 100).ToArgb(), AddInHost.Pixels(host.Shape("Picture 7")).GetPixel(10, 10).ToArgb());

            host.Shape("A").Select();
            // With only one picture selected, the button asks for at least two.
            Assert.Equal(new[] { "至少选择两张图片" }, host.Click("button106"));
            // Passing msoFalse adds D to the selection. D has no overlap with A, so the button
            // reports that.
            host.Shape("D").Select(Microsoft.Office.Core.MsoTriState.msoFalse);
            Assert.Equal(new[] { "两张照片没有重合部分" }, host.Click("button107"));
            host.Shape("Picture 7").Select(Microsoft.Office.Core.MsoTriState.msoFalse);
            // D stays, while Picture 7 is replaced by a new picture.
            Assert.Empty(host.Click("button107"));
            Assert.Equal(new[] { "A", "D", "Picture 6", "Picture 8" }, host.Slide().Shapes.Cast<PowerPoint.Shape>().Select(s => s.Name));
        }

        [Fact]
        public void Button105InvertsColoursKeepingAlpha()
        {
            AddInHost host = new AddInHost("slide", "shape type=picture name=\"A\" left=10 top=20 width=100 height=80 image=\"" + Img(100, 80, Red, Color.Transparent) + "\"",
                Pic("B", 200, 20, 60, 40, Color.FromArgb(128, 255, 255, 255)), "selection type=shapes slide=1 shapes=\"A\" shapes=\"B\"");
            Assert.Empty(host.Click("button105"));
            PowerPoint.Shape a = host.Slide().Shapes[1], b = host.Slide().Shapes[2];
            Assert.Equal(new[] { 10f, 20f, 100f, 80f, 0f }, Box(a));
            Assert.Equal(new[] { 200f, 20f, 60f, 40f, 0f }, Box(b));
            // Each channel becomes 255 minus its value: Red (200, 50, 100) becomes (55, 205, 155).
            Assert.Equal(Color.FromArgb(55, 205, 155).ToArgb(), AddInHost.Pixels(a).GetPixel(10, 10).ToArgb());
            // The transparent right half stays transparent, and white at alpha 128 becomes black
            // at alpha 128.
            Assert.Equal(0, AddInHost.Pixels(a).GetPixel(90, 10).A);
            Assert.Equal(Color.FromArgb(128, 0, 0, 0).ToArgb(), AddInHost.Pixels(b).GetPixel(5, 5).ToArgb());
            // After the run, the selection's first shape is B.
            Assert.Equal(b.Name, host.App.ActiveWindow.Selection.ShapeRange[1].Name);
        }

        /// <summary>
        /// Table geometry shared by the chart tests; only the name is swapped to make a second
        /// table.
        /// </summary>
        private const string Table = "shape type=table name=\"T\" left=10 top=10 width=300 height=90";

        [Fact]
        public void Button269TurnsTablesIntoColumnCharts()
        {
            string[] deck = { "slide", Table, "row \"\" \"Sales\" \"Cost\"", "row \"Q1\" \"1\" \"2\"", "row \"Q2\" \"3\" \"4\"", "shape name=\"R\"",
                "slide", Table, "row \"\" \"A\"", "row \"X\" \"5\"", Table.Replace("\"T\"", "\"U\""), "row \"\" \"B\"", "row \"Y\" \"6\"", "slide" };
            AddInHost host = new AddInHost(deck.Concat(new[] { "selection type=shapes slide=1 shapes=\"T\" shapes=\"R\"" }).ToArray());
            // R is not a table, so only T is counted.
            Assert.Equal(new[] { "已将 1 个表格转换为图表" }, host.Click("button269"));
            PowerPoint.Shape chart = host.Slide().Shapes[3];
            Assert.Equal(Microsoft.Office.Core.MsoShapeType.msoChart, chart.Type);
            // The chart is placed at x 960 with size 480 by 270, and T stays on the slide.
            Assert.Equal(new[] { 960f, 0f, 480f, 270f, 0f }, Box(chart));
            // Categories come from the first column below the header, and each header cell after
            // the first names a series holding that column's values.
            Assert.Contains("categories \"Q1\" \"Q2\"\nseries \"Sales\" \"1\" \"3\"\nseries \"Cost\" \"2\" \"4\"\n", host.Deck.Replace("\r", ""));
            host.App.ActiveWindow.Selection.Unselect();
            Assert.Equal(new[] { "请选中表格或包含表格的幻灯片" }, host.Click("button269"));

            host = new AddInHost(deck.Concat(new[] { "selection type=slides slides=2,3" }).ToArray());
            // Slide 2 holds both tables and slide 3 holds none, so two charts are made.
            Assert.Equal(new[] { "已将 2 个表格转换为图表" }, host.Click("button269"));
            Assert.Equal(new[] { "T", "U", "Chart 3", "Chart 4" }, host.Slide(2).Shapes.Cast<PowerPoint.Shape>().Select(s => s.Name));
            Assert.Equal(new[] { 960f, 0f, 480f, 270f, 0f }, Box(host.Shape("Chart 4", 2)));
            Assert.Contains("categories \"X\"\nseries \"A\" \"5\"\nshape type=chart name=\"Chart 4\"", host.Deck.Replace("\r", ""));
            Assert.Contains("categories \"Y\"\nseries \"B\" \"6\"\nslide background=#FFFFFF\nclipboard", host.Deck.Replace("\r", ""));
        }

        private static string[] Export(string button, params string[] deck)
        {
            AddInHost host = new AddInHost(new[] { "presentation name=\"report.pptx\"", "slide", "shape type=chart name=\"C1\" left=0 top=0 width=120.5 height=80",
                "shape name=\"R\"", "group name=\"G\"", "shape type=chart name=\"C2\" left=200 top=0 width=60 height=40", "shape name=\"S\" left=300", "end",
                "slide", "shape type=chart name=\"C3\" left=0 top=0 width=30 height=20" }.Concat(deck).ToArray());
            // The folder is created before the click, and old.txt must still be there afterwards.
            string folder = host.Folder + "/report 的元素/";
            Directory.CreateDirectory(folder);
            File.WriteAllText(folder + "old.txt", "");
            // The click is expected to end in a Win32Exception, after which the files already
            // written are checked.
            Assert.Throws<Win32Exception>(() => host.Click(button));
            // Each file is listed with its image size; text files have no size. The list is sorted
            // by name.
            return Directory.GetFiles(folder).Select(f => Path.GetFileName(f) + " " + (f.EndsWith(".txt") ? "" : new Bitmap(f).Size.ToString())).OrderBy(f => f).ToArray();
        }

        [Fact]
        public void Button270ExportsSelectedChartsAsPng()
        {
            // C1's width of 120.5 gives a 121-pixel image, and the non-chart R is skipped.
            Assert.Equal(new[] { "old.txt ", "report_2.png {Width=121, Height=80}" }, Export("button270", "selection type=shapes slide=1 shapes=\"C1\" shapes=\"R\""));
            // C2, which sits inside group G, is exported at its 60-by-40 size.
            Assert.Equal(new[] { "old.txt ", "report_2.png {Width=60, Height=40}" }, Export("button270", "selection type=shapes slide=1 shapes=\"C2\" shapes=\"S\""));
            // When slides are selected, C1 and C3 are exported but C2 inside the group is not.
            Assert.Equal(new[] { "old.txt ", "report_2.png {Width=121, Height=80}", "report_3.png {Width=30, Height=20}" }, Export("button270", "selection type=slides slides=1,2"));
            // A slide with no charts and nothing selected gets the usage message.
            Assert.Equal(new[] { "可将所选的图表导出为PNG；选中多页幻灯片时，只导出其中的图表为PNG" }, new AddInHost("slide").Click("button270"));
        }

        [Fact]
        public void Button271ExportsChartsAsJpg()
        {
            // Selecting group G together with C1 exports only C1.
            Assert.Equal(new[] { "old.txt ", "report_2.jpg {Width=121, Height=80}" }, Export("button271", "selection type=shapes slide=1 shapes=\"C1\" shapes=\"G\""));
            Assert.Equal(new[] { "old.txt ", "report_2.jpg {Width=121, Height=80}", "report_3.jpg {Width=30, Height=20}" }, Export("button271", "selection type=slides slides=1,2"));
        }
    }
}
