/*
 * Checks the ribbon buttons that open a window instead of acting at once. Click with a callback
 * hands the opened form to the test, which fills its controls through Find, Set and Press and may
 * change the slide selection between presses. The window then closes, so the assertions after the
 * callback see the final slide state. Most tests also check that the launching button is disabled
 * while its window is open and enabled again afterward.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace OneKeyTools.Tests
{
    public class WindowTests
    {
        private static string Box(string name, float left, float top, float width, float height, string more = "", string type = "autoshape")
        {
            // Builds one deck line. For example, Box("A", 10, 20, 100, 50) gives shape
            // type=autoshape name="A" left=10 top=20 width=100 height=50, followed by whatever
            // attributes more holds.
            return string.Format("shape type={6} name=\"{0}\" left={1} top={2} width={3} height={4} {5}", name, left, top, width, height, more, type);
        }

        private static float[] Geometry(PowerPoint.Shape s) { return new[] { s.Left, s.Top, s.Width, s.Height }; }

        private static void Press(Form w, string text) { AddInHost.Find<Button>(w, text).PerformClick(); }

        private static void Set(Form w, string name, decimal value) { AddInHost.Find<NumericUpDown>(w, name).Value = value; }

        [Fact]
        public void Button1OpensOneAboutWindow()
        {
            AddInHost host = new AddInHost("slide");
            OK_About first = null;
            host.Click("button1", w =>
            {
                first = (OK_About)w;
                // A second click while the window is open must not open another one.
                host.Control("button1").PerformClick();
                Assert.Single(Application.OpenForms.OfType<OK_About>());
                Assert.Equal("版本：" + typeof(Ribbon1).Assembly.GetName().Version, AddInHost.Find<Label>(w, "label2").Text);
                Press(w, "确定");
                // Pressing the OK button disposes the window, so the next click below opens a new
                // instance.
                Assert.True(w.IsDisposed);
            });
            Assert.Empty(Application.OpenForms.OfType<OK_About>());
            host.Click("button1", w => Assert.NotSame(first, w));
        }

        [Fact]
        public void Button20SameWidthOfShapesAndSameHeightInGroup()
        {
            AddInHost host = new AddInHost("slide", Box("A", 10, 20, 100, 50), Box("B", 200, 100, 60, 40),
                "group name=\"G\"", Box("C", 300, 300, 40, 30), Box("D", 400, 300, 20, 60), "end",
                "selection type=shapes slide=1 shapes=\"A\" shapes=\"B\"");
            host.Click("button20", w =>
            {
                Assert.False(host.Control("button20").Enabled);
                // Equal width copies A's width, 100. B keeps its centre x of 230, so its left
                // becomes 180.
                Press(w, "等宽");
                host.Shape("G").Select();
                // Equal height then works inside G. D takes C's height, 30, and keeps its centre y
                // of 330, so its top becomes 315.
                Press(w, "等高");
            });
            Assert.True(host.Control("button20").Enabled);
            Assert.Equal(new[] { 10f, 20f, 100f, 50f }, Geometry(host.Shape("A")));
            Assert.Equal(new[] { 180f, 100f, 100f, 40f }, Geometry(host.Shape("B")));
            PowerPoint.GroupShapes items = host.Shape("G").GroupItems;
            Assert.Equal(new[] { 300f, 300f, 40f, 30f }, Geometry(items[1]));
            Assert.Equal(new[] { 400f, 315f, 20f, 30f }, Geometry(items[2]));
        }

        [Fact]
        public void Button28StepsRotationOfShapesAndGroupItems()
        {
            AddInHost host = new AddInHost("slide", Box("A", 10, 10, 50, 50, "rotation=10"), Box("B", 100, 10, 50, 50), Box("C", 200, 10, 50, 50),
                "group name=\"G\"", Box("D", 10, 200, 50, 50, "rotation=30"), Box("E", 100, 200, 50, 50), Box("F", 200, 200, 50, 50), "end",
                "selection type=shapes slide=1 shapes=\"A\" shapes=\"B\" shapes=\"C\"");
            host.Click("button28", w =>
            {
                Assert.False(host.Control("button28").Enabled);
                // The step is added per position, starting from the first shape's angle. A stays
                // at 10, B gets 25.5 and C 41; in G, D's 30 leads to 50 and 70.
                Set(w, "numericUpDown1", 15.5m);
                Press(w, "递增旋转");
                host.Shape("G").Select();
                Set(w, "numericUpDown1", 20);
                Press(w, "递增旋转");
            });
            Assert.True(host.Control("button28").Enabled);
            Assert.Equal(new[] { 10f, 25.5f, 41f }, new[] { "A", "B", "C" }.Select(n => host.Shape(n).Rotation));
            PowerPoint.GroupShapes items = host.Shape("G").GroupItems;
            Assert.Equal(new[] { 30f, 50f, 70f }, new[] { items[1].Rotation, items[2].Rotation, items[3].Rotation });
        }

        [Fact]
        public void Button29CopiesShapeIntoGrid()
        {
            AddInHost host = new AddInHost("slide", Box("A", 10, 20, 100, 50, "fill=#FF0000"), "selection type=shapes slide=1 shapes=\"A\"");
            host.Click("button29", w =>
            {
                Assert.False(host.Control("button29").Enabled);
                // These counts give three across and two rows down, with A included.
                // numericUpDown3 is the horizontal gap and numericUpDown4 the vertical one, so
                // lefts are 10, 115 and 220 (100 wide + 5) and tops are 20 and 77.5 (50 high +
                // 7.5).
                Set(w, "numericUpDown1", 2);
                Set(w, "numericUpDown2", 3);
                Set(w, "numericUpDown3", 5);
                Set(w, "numericUpDown4", 7.5m);
                Press(w, "复制");
            });
            Assert.True(host.Control("button29").Enabled);
            PowerPoint.Shapes shapes = host.Slide().Shapes;
            Assert.Equal(6, shapes.Count);
            float[][] expected = { new[] { 10f, 20 }, new[] { 115f, 20 }, new[] { 220f, 20 }, new[] { 10f, 77.5f }, new[] { 115f, 77.5f }, new[] { 220f, 77.5f } };
            for (int i = 1; i <= 6; i++)
            {
                Assert.Equal(new[] { expected[i - 1][0], expected[i - 1][1], 100f, 50f }, Geometry(shapes[i]));
                // Every copy keeps A's red fill, which is 0x0000FF in Office RGB.
                Assert.Equal(0x0000FF, shapes[i].Fill.ForeColor.RGB);
            }
        }

        [Fact]
        public void Button30MergesTwoShapesAndAsksForTwo()
        {
            AddInHost host = new AddInHost("slide", Box("A", 10, 20, 100, 50, "fill=#FF0000 line=#00FF00"), Box("B", 60, 40, 100, 80, "fill=#0000FF"),
                Box("C", 300, 300, 100, 100), Box("D", 350, 320, 100, 100), "selection type=shapes slide=1 shapes=\"A\" shapes=\"B\"");
            System.Collections.Generic.List<string> messages = host.Click("button30", w =>
            {
                Assert.False(host.Control("button30").Enabled);
                // Combining A and B gives one freeform over their joint bounds, from (10,20) to
                // (160,120). It keeps A's fill and line colours.
                Press(w, "结合");
                host.Shape("C").Select();
                // Only C is selected now, so intersect returns its prompt and leaves C and D in
                // place, for 3 shapes in all.
                Press(w, "相交");
            });
            Assert.Equal(new[] { "请至少选中两个形状" }, messages);
            Assert.True(host.Control("button30").Enabled);
            PowerPoint.Shapes shapes = host.Slide().Shapes;
            Assert.Equal(3, shapes.Count);
            Assert.Equal(Microsoft.Office.Core.MsoShapeType.msoFreeform, shapes[1].Type);
            Assert.Equal(new[] { 10f, 20f, 150f, 100f }, Geometry(shapes[1]));
            Assert.Equal(0x0000FF, shapes[1].Fill.ForeColor.RGB);
            Assert.Equal(0x00FF00, shapes[1].Line.ForeColor.RGB);
        }

        [Fact]
        public void Button85UnifiesFontOfShapesGroupItemsAndSlides()
        {
            string[] deck = { "slide", Box("A", 10, 10, 100, 50, "", "textbox"), "text \"ab\" size=12 font=Arial fareast=宋体",
                "shape type=line name=\"L\" left=0 top=0 width=100 height=0",
                "group name=\"G\"", Box("B", 10, 100, 100, 50), "text \"cd\" size=14", Box("C", 200, 100, 100, 50), "end",
                Box("E", 300, 10, 100, 50), "text \"ef\" size=16",
                "slide", Box("F", 10, 10, 100, 50), "text \"gh\" size=10" };
            AddInHost host = new AddInHost(deck.Concat(new[] { "selection type=shapes slide=1 shapes=\"A\" shapes=\"L\" shapes=\"G\"" }).ToArray());
            host.Click("button85", w =>
            {
                Assert.False(host.Control("button85").Enabled);
                // The name is entered with surrounding spaces; the result shows it trimmed to
                // Calibri.
                AddInHost.Find<TextBox>(w, "textBox1").Text = " Calibri ";
                Set(w, "numericUpDown1", 20.5m);
                // The font change reaches A and G's text item B. Line L and the empty C are passed
                // over, and E and F, which were not selected, keep their fonts.
                Press(w, "统一");
            });
            Assert.True(host.Control("button85").Enabled);
            PowerPoint.Font[] fonts = { host.Shape("A").TextFrame.TextRange.Font, host.Shape("G").GroupItems[1].TextFrame.TextRange.Font,
                host.Shape("E").TextFrame.TextRange.Font, host.Shape("F", 2).TextFrame.TextRange.Font };
            Assert.Equal(new object[] { "Calibri", "Calibri", 20.5f, "Calibri", "Calibri", 20.5f, "Arial", "宋体", 16f, "Arial", "宋体", 10f },
                fonts.SelectMany(f => new object[] { f.Name, f.NameFarEast, f.Size }));

            host = new AddInHost(deck.Concat(new[] { "selection type=slides slides=2" }).ToArray());
            // Pressing without edits applies the window's starting font and size, and only to
            // slide 2.
            host.Click("button85", w => Press(w, "统一"));
            PowerPoint.Font font = host.Shape("F", 2).TextFrame.TextRange.Font;
            Assert.Equal(new object[] { "微软雅黑", "微软雅黑", 18f, "Arial" }, new object[] { font.Name, font.NameFarEast, font.Size, host.Shape("E").TextFrame.TextRange.Font.Name });
        }
    }
}
