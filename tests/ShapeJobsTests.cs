/*
 * Drives the one-click shape jobs through the add-in host and checks the slides afterward. Three
 * shared decks supply the material: Shapes for cover, delete, clear and hide jobs; Sizes for size,
 * font-size and rotation steps; Texts for splitting and merging text. Host appends one selection
 * line to a deck, so each test picks its own shapes, group items or slides. Several tests rebuild
 * the host to start again from the untouched deck. Click returns the messages a job shows, and
 * tests compare these with the expected prompt when the selection does not fit.
 */
using System;
using System.Linq;
using Microsoft.Office.Core;
using Xunit;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace OneKeyTools.Tests
{
    public class ShapeJobsTests
    {
        /// <summary>
        /// Three slides. Slide 1 holds A, group G with G1 and G2, and placeholder P. Slide 2 holds
        /// B and placeholder Q. Slide 3 is empty. Every shape except the placeholders has a fill, a
        /// line and a shadow, so the hide jobs have something to turn off.
        /// </summary>
        private static readonly string[] Shapes =
        {
            "slide",
            "shape type=autoshape name=\"A\" left=10 top=20 width=200 height=80 fill=#FF0000 line=#000000 shadow=1", "text \"Hi\"",
            "group name=\"G\"",
            "shape type=autoshape name=\"G1\" left=300 top=100 width=60 height=120 fill=#00FF00 line=#000000 shadow=1", "text \"one\"",
            "shape type=textbox name=\"G2\" left=400 top=300 width=90 height=30 fill=#0000FF line=#0000FF shadow=1", "text \"two\"",
            "end",
            "shape type=placeholder name=\"P\" left=50 top=400 width=300 height=60", "text \"Title\"",
            "slide",
            "shape type=textbox name=\"B\" left=5 top=5 width=50 height=20 fill=#00FFFF line=#000000 shadow=1", "text \"three\"",
            "shape type=placeholder name=\"Q\" left=50 top=400 width=300 height=60", "text \"Sub\"",
            "slide",
        };

        /// <summary>
        /// S1 to S3 differ in width, height and rotation, and group G repeats that pattern with G1
        /// unrotated. T carries runs of font size 10, 22 and 14, while R holds a single character.
        /// </summary>
        private static readonly string[] Sizes =
        {
            "slide",
            "shape type=autoshape name=\"S1\" left=100 top=100 width=40 height=20 rotation=10",
            "shape type=autoshape name=\"S2\" left=200 top=100 width=100 height=60 rotation=40",
            "shape type=autoshape name=\"S3\" left=300 top=100 width=70 height=80 rotation=100",
            "shape type=textbox name=\"T\" left=10 top=300 width=200 height=40", "text \"ab\" size=10", "text \"cd\" size=22", "text \"e\" size=14",
            "shape type=textbox name=\"R\" left=400 top=400 width=50 height=50", "text \"R\" size=11",
            "group name=\"G\"",
            "shape type=autoshape name=\"G1\" left=500 top=300 width=20 height=20",
            "shape type=autoshape name=\"G2\" left=600 top=300 width=80 height=50 rotation=30",
            "shape type=autoshape name=\"G3\" left=700 top=300 width=50 height=40 rotation=90",
            "end",
        };

        /// <summary>
        /// T has two runs, each with its own size, colour and fonts, divided by a paragraph mark
        /// and a line break, so text jobs meet both separators. Slide 2 adds U for slide-level
        /// merging.
        /// </summary>
        private static readonly string[] Texts =
        {
            "slide",
            "shape type=textbox name=\"T\" left=100 top=100 width=200 height=90 fill=#FFFF00 line=#FF0000",
            "text \"ab\\rc\" size=20 color=#FF0000 font=\"Calibri\" fareast=\"黑体\"", "text \"d\\vef\" size=12 color=#0000FF transparency=0.5",
            "shape type=autoshape name=\"R\" left=400 top=100 width=50 height=50", "text \"R1\"",
            "group name=\"G\"",
            "shape type=textbox name=\"G1\" left=500 top=300 width=20 height=20", "text \"g1\"",
            "shape type=autoshape name=\"G2\" left=600 top=300 width=80 height=50",
            "end",
            "slide",
            "shape type=textbox name=\"U\" left=10 top=10 width=20 height=20", "text \"u\"",
        };

        private static AddInHost Host(string[] deck, string selection) { return new AddInHost(deck.Concat(new[] { selection }).ToArray()); }
        /// <summary>
        /// Builds a shape selection on slide 1. For example, Shapes1("G1", "G2") gives selection
        /// type=shapes slide=1 shapes="G1" shapes="G2".
        /// </summary>
        private static string Shapes1(params string[] names) { return "selection type=shapes slide=1" + string.Concat(names.Select(n => " shapes=\"" + n + "\"")); }
        private static float[] Box(PowerPoint.Shape s) { return new[] { s.Left, s.Top, s.Width, s.Height }; }
        private static string[] Names(AddInHost h, int slide) { return h.Slide(slide).Shapes.Cast<PowerPoint.Shape>().Select(s => s.Name).ToArray(); }
        /// <summary>
        /// Shapes are counted from 1, so index Count is the last shape on the slide, which is where
        /// the jobs' new shapes land.
        /// </summary>
        private static PowerPoint.Shape Last(AddInHost h, int slide) { return h.Slide(slide).Shapes[h.Slide(slide).Shapes.Count]; }
        private static PowerPoint.Shape Item(AddInHost h, int i) { return h.Shape("G").GroupItems[i]; }
        private static PowerPoint.ShapeRange Selected(AddInHost h) { return h.App.ActiveWindow.Selection.ShapeRange; }
        private static string Text(PowerPoint.Shape s) { return s.TextFrame.TextRange.Text; }
        /// <summary>
        /// Reads one size per character through the 1-based Characters, so five characters give
        /// five values.
        /// </summary>
        private static float[] FontSizes(PowerPoint.Shape s) { PowerPoint.TextRange t = s.TextFrame.TextRange; return Enumerable.Range(1, t.Text.Length).Select(i => t.Characters(i).Font.Size).ToArray(); }

        [Fact]
        public void SplitButton3CoversGroupItems()
        {
            // Slide 1 starts with 3 top-level shapes. A count of 5 means one top-level cover per
            // selected group item, each on that item's own box.
            AddInHost host = Host(Shapes, Shapes1("G1", "G2"));
            host.Click("splitButton3");
            Assert.Equal(new[] { 300f, 100, 60, 120 }, Box(Selected(host)[1]));
            Assert.Equal(new[] { 400f, 300, 90, 30 }, Box(Selected(host)[2]));
            Assert.Equal(5, host.Slide().Shapes.Count);
        }

        [Fact]
        public void Button8CoversTheSlide()
        {
            AddInHost host = Host(Shapes, Shapes1("A"));
            host.Click("button8");
            // The cover spans the whole 960 by 540 slide, not A's box, and has no line.
            Assert.Equal(new[] { 0f, 0, 960, 540 }, Box(Selected(host)[1]));
            Assert.Equal(MsoTriState.msoFalse, Selected(host)[1].Line.Visible);
            Assert.Equal(0, Selected(host)[1].Line.Weight);
        }

        [Fact]
        public void Button9PutsCirclesOnTheShortSide()
        {
            AddInHost host = Host(Shapes, Shapes1("A"));
            host.Click("button9");
            // A is 200 by 80, so the circle takes the short side, 80, at A's top-left corner. The
            // tall G1 (60 by 120) gets 60 by 60.
            Assert.Equal(new[] { 10f, 20, 80, 80 }, Box(Selected(host)[1]));
            Assert.Equal(MsoAutoShapeType.msoShapeOval, Selected(host)[1].AutoShapeType);
            host = Host(Shapes, Shapes1("G1"));
            host.Click("button9");
            Assert.Equal(new[] { 300f, 100, 60, 60 }, Box(Selected(host)[1]));
        }

        [Theory]
        [InlineData("splitButton3", MsoAutoShapeType.msoShapeRectangle, -100f, 0f, 100f, 100f)]
        [InlineData("button8", MsoAutoShapeType.msoShapeRectangle, 0f, 0f, 960f, 540f)]
        [InlineData("button9", MsoAutoShapeType.msoShapeOval, -100f, 100f, 100f, 100f)]
        public void CoverJobsOnSlidesAddOneShapeEach(string button, MsoAutoShapeType type, float left, float top, float width, float height)
        {
            float[] box = { left, top, width, height };
            // With slides 1 and 3 selected, slide 1 goes from 3 to 4 shapes and slide 3 from 0 to
            // 1, while unselected slide 2 keeps 2. The inline box is where each job puts its
            // slide-level shape; splitButton3 and button9 place it left of the slide at Left -100.
            AddInHost host = Host(Shapes, "selection type=slides slides=1,3");
            host.Click(button);
            Assert.Equal(new[] { 4, 2, 1 }, new[] { 1, 2, 3 }.Select(i => host.Slide(i).Shapes.Count));
            Assert.Equal(box, Box(Last(host, 1)));
            Assert.Equal(box, Box(Last(host, 3)));
            Assert.Equal(type, Last(host, 3).AutoShapeType);
            Assert.Equal(MsoTriState.msoFalse, Last(host, 3).Line.Visible);
            // A multi-slide choice stays a slide selection. With one slide, below, the new shape
            // becomes the selection instead.
            Assert.Equal(PowerPoint.PpSelectionType.ppSelectionSlides, host.App.ActiveWindow.Selection.Type);
            host = Host(Shapes, "selection type=slides slides=2");
            host.Click(button);
            Assert.Equal(box, Box(Last(host, 2)));
            Assert.Equal(Last(host, 2).Name, Selected(host)[1].Name);
        }

        [Fact]
        public void Button12DeletesShapesGroupItemsAndSlideShapes()
        {
            AddInHost host = Host(Shapes, Shapes1("G1"));
            // Deleting G1 leaves G with one item, and slide 1 then lists G2 at top level where G
            // stood.
            host.Click("button12");
            Assert.Equal(new[] { "A", "G2", "P" }, Names(host, 1));
            host = Host(Shapes, Shapes1("A", "G"));
            host.Click("button12");
            Assert.Equal(new[] { "P" }, Names(host, 1));
            // A slide selection deletes every shape on those slides, placeholders included.
            host = Host(Shapes, "selection type=slides slides=1,2");
            host.Click("button12");
            Assert.Equal(new[] { 0, 0 }, new[] { 1, 2 }.Select(i => host.Slide(i).Shapes.Count));
        }

        [Fact]
        public void Button13ClearsTextOfShapesGroupItemsAndSlides()
        {
            AddInHost host = Host(Shapes, Shapes1("A", "G"));
            host.Click("button13");
            // P was not selected, so it keeps Title while A and both items of G are emptied.
            Assert.Equal(new[] { "", "", "", "Title" }, new[] { host.Shape("A"), Item(host, 1), Item(host, 2), host.Shape("P") }.Select(Text));
            host = Host(Shapes, Shapes1("G2"));
            host.Click("button13");
            Assert.Equal(new[] { "one", "" }, new[] { Item(host, 1), Item(host, 2) }.Select(Text));
            host = Host(Shapes, "selection type=slides slides=1");
            host.Click("button13");
            // A slide selection clears every text on slide 1, including the placeholder, and
            // leaves B on slide 2 alone. With nothing selected, the job only returns its prompt.
            Assert.Equal(new[] { "", "", "", "", "three" }, new[] { host.Shape("A"), Item(host, 1), Item(host, 2), host.Shape("P"), host.Shape("B", 2) }.Select(Text));
            host.App.ActiveWindow.Selection.Unselect();
            Assert.Equal(new[] { "请选中文本框或包含文本框的幻灯片" }, host.Click("button13"));
        }

        [Fact]
        public void Button14DeletesPlaceholders()
        {
            AddInHost host = Host(Shapes, Shapes1("A"));
            host.Click("button14");
            // The placeholder on the selected shape's slide is removed: P goes, while A and G
            // stay.
            Assert.Equal(new[] { "A", "G" }, Names(host, 1));
            // In slide sorter view the slide selection limits the job to slide 2, so Q goes and
            // slide 1 keeps P.
            host = Host(Shapes.Concat(new[] { "view type=sorter" }).ToArray(), "selection type=slides slides=2");
            host.Click("button14");
            Assert.Equal(new[] { "A", "G", "P" }, Names(host, 1));
            Assert.Equal(new[] { "B" }, Names(host, 2));
        }

        [Theory]
        [InlineData("button15")]
        [InlineData("button16")]
        [InlineData("button17")]
        public void Buttons15To17HideFillLineOrShadow(string button)
        {
            // Picks the property the button under test hides: fill for button15, line for
            // button16, shadow for button17.
            Func<PowerPoint.Shape, MsoTriState> shown = s => button == "button15" ? s.Fill.Visible : button == "button16" ? s.Line.Visible : s.Shadow.Visible;
            MsoTriState on = MsoTriState.msoTrue, off = MsoTriState.msoFalse;
            AddInHost host = Host(Shapes, Shapes1("G1"));
            host.Click(button);
            // Only the selected item G1 is hidden; A and G2 stay visible.
            Assert.Equal(new[] { on, off, on }, new[] { host.Shape("A"), Item(host, 1), Item(host, 2) }.Select(shown).ToArray());
            host = Host(Shapes, Shapes1("A", "G"));
            host.Click(button);
            Assert.Equal(new[] { off, off, off, on }, new[] { host.Shape("A"), Item(host, 1), Item(host, 2), host.Shape("B", 2) }.Select(shown).ToArray());
            // Hiding the line also sets its weight to 0, while B, which was not selected, keeps
            // 0.75.
            if (button == "button16") Assert.Equal(new[] { 0f, 0, 0, 0.75f }, new[] { host.Shape("A"), Item(host, 1), Item(host, 2), host.Shape("B", 2) }.Select(s => s.Line.Weight));
            host = Host(Shapes, "selection type=slides slides=1");
            host.Click(button);
            Assert.Equal(new[] { off, off, off, on }, new[] { host.Shape("A"), Item(host, 1), Item(host, 2), host.Shape("B", 2) }.Select(shown).ToArray());
            host.App.ActiveWindow.Selection.Unselect();
            Assert.Equal(new[] { "请选中形状或包含形状的幻灯片" }, host.Click(button));
        }

        /// <summary>
        /// Slide 1 holds A. The lines between clipboard and end put C1 and C2 on the clipboard.
        /// </summary>
        private static readonly string[] Clip =
        {
            "slide", "shape type=autoshape name=\"A\" left=10 top=20 width=200 height=80 fill=#FF0000", "clipboard",
            "shape type=autoshape name=\"C1\" left=100 top=50 width=40 height=30 fill=#00FF00",
            "shape type=textbox name=\"C2\" left=200 top=150 width=60 height=20", "text \"clip\"", "end",
        };

        [Theory]
        [InlineData("splitButton4")]
        [InlineData("button18")]
        public void PasteUngroupsTheMetafileWithoutItsFrame(string button)
        {
            AddInHost host = Host(Clip, "selection type=none");
            Assert.Empty(host.Click(button));
            // A count of 3 means the paste left just C1 and C2 beside A, each back at its own box,
            // with no extra enclosing shape.
            Assert.Equal(3, host.Slide().Shapes.Count);
            Assert.Equal(new[] { 100f, 50, 40, 30 }, Box(host.Slide().Shapes[2]));
            Assert.Equal(0x00FF00, host.Slide().Shapes[2].Fill.ForeColor.RGB);
            Assert.Equal(new[] { 200f, 150, 60, 20 }, Box(host.Slide().Shapes[3]));
            Assert.Equal("clip", Text(host.Slide().Shapes[3]));
            System.Windows.Forms.Clipboard.Clear();
            // With an empty clipboard the job returns its prompt and adds nothing.
            Assert.Equal(new[] { "请先复制素材" }, host.Click(button));
            Assert.Equal(3, host.Slide().Shapes.Count);
        }

        [Fact]
        public void Button19GroupsThePastedShapesUnlessOneRemains()
        {
            AddInHost host = Host(Clip, "selection type=none");
            host.Click("button19");
            PowerPoint.Shape group = host.Slide().Shapes[2];
            Assert.Equal(MsoShapeType.msoGroup, group.Type);
            // The group spans from C1's corner (100,50) to C2's far corner (200 + 60, 150 + 20) =
            // (260,170), which makes it 160 by 120.
            Assert.Equal(new[] { 100f, 50, 160, 120 }, Box(group));
            Assert.Equal("clip", Text(group.GroupItems[2]));
            host.Shape("A").Copy();
            // With only A on the clipboard a single shape remains after pasting. It stays
            // ungrouped at A's box as shape 3.
            host.Click("button19");
            Assert.Equal(MsoShapeType.msoAutoShape, host.Slide().Shapes[3].Type);
            Assert.Equal(new[] { 10f, 20, 200, 80 }, Box(host.Slide().Shapes[3]));
            System.Windows.Forms.Clipboard.Clear();
            Assert.Equal(new[] { "请先复制素材" }, host.Click("button19"));
        }

        [Theory]
        [InlineData("splitButton5")]
        [InlineData("button23")]
        public void SameSizeAsTheFirstKeepingCentres(string button)
        {
            AddInHost host = Host(Sizes, Shapes1("S1", "S2", "S3"));
            host.Click(button);
            // S1 sets the size, 40 by 20, and each other shape keeps its centre. S2's centre
            // (250,130) gives left 230 and top 120; S3's centre (335,140) gives 315 and 130.
            Assert.Equal(new[] { 230f, 120, 40, 20 }, Box(host.Shape("S2")));
            Assert.Equal(new[] { 315f, 130, 40, 20 }, Box(host.Shape("S3")));
            host = Host(Sizes, Shapes1("G"));
            host.Click(button);
            // In a group the first item, G1 (20 by 20), sets the size. G2, centred at (640,325),
            // therefore moves to 630,315.
            Assert.Equal(new[] { 630f, 315, 20, 20 }, Box(Item(host, 2)));
            Assert.Equal(new[] { 715f, 310, 20, 20 }, Box(Item(host, 3)));
            host = Host(Sizes, Shapes1("T"));
            host.Click(button);
            // For a single text box, every character takes the first character's size, 10.
            Assert.Equal(new[] { 10f, 10, 10, 10, 10 }, FontSizes(host.Shape("T")));
            Assert.Equal(new[] { "请选中一个组合或者两个以上形状" }, Host(Sizes, Shapes1("S1")).Click(button));
            Assert.Equal(new[] { "请至少选择2个形状或1个文本框" }, Host(Sizes, "selection type=none").Click(button));
        }

        [Theory]
        [InlineData("button21", false)]
        [InlineData("button22", true)]
        public void SizesStepFromSmallestToLargest(string button, bool down)
        {
            Func<float[], float[]> order = a => down ? a.Reverse().ToArray() : a;
            Func<PowerPoint.Shape, float[]> centre = x => new[] { x.Left + x.Width / 2, x.Top + x.Height / 2 };
            AddInHost host = Host(Sizes, Shapes1("S1", "S2", "S3"));
            PowerPoint.Shape[] s = { host.Shape("S1"), host.Shape("S2"), host.Shape("S3") };
            float[][] centres = s.Select(centre).ToArray();
            host.Click(button);
            // Widths and heights step evenly from smallest to largest in selection order: 40 to
            // 100 in steps of 30, and 20 to 80 in steps of 30. button22 assigns them in reverse,
            // and each shape's centre stays put.
            Assert.Equal(order(new[] { 40f, 70, 100 }), s.Select(x => x.Width));
            Assert.Equal(order(new[] { 20f, 50, 80 }), s.Select(x => x.Height));
            Assert.Equal(centres, s.Select(centre));
            host = Host(Sizes, Shapes1("G"));
            host.Click(button);
            Assert.Equal(order(new[] { 20f, 50, 80 }), new[] { 1, 2, 3 }.Select(i => Item(host, i).Width));
            Assert.Equal(new[] { 640f, 325 }, centre(Item(host, 2)));
            host = Host(Sizes, Shapes1("T"));
            host.Click(button);
            // Five characters spread from 10 to 22 step by (22 - 10) / 4 = 3.
            Assert.Equal(order(new[] { 10f, 13, 16, 19, 22 }), FontSizes(host.Shape("T")));
            host = Host(Sizes, Shapes1("R"));
            // R's single character gives no range to step across, so the job asks for a size
            // change and leaves 11 as it was.
            Assert.Equal(new[] { "请先改变一个字符的字号" }, host.Click(button));
            Assert.Equal(new[] { 11f }, FontSizes(host.Shape("R")));
            Assert.Equal(new[] { "请选中一个组合或者两个以上形状" }, Host(Sizes, Shapes1("S1")).Click(button));
            Assert.Equal(new[] { "请至少选择2个形状或1个文本框" }, Host(Sizes, "selection type=none").Click(button));
        }

        [Fact]
        public void Button24StepsRotationsFromFirstToLast()
        {
            AddInHost host = Host(Sizes, Shapes1("S1", "S2", "S3"));
            host.Click("button24");
            // The middle angle falls halfway between the first (10) and the last (100), giving 55;
            // in the group, 0 and 90 give 45.
            Assert.Equal(new[] { 10f, 55, 100 }, new[] { "S1", "S2", "S3" }.Select(n => host.Shape(n).Rotation));
            host = Host(Sizes, Shapes1("G"));
            host.Click("button24");
            Assert.Equal(new[] { 0f, 45, 90 }, new[] { 1, 2, 3 }.Select(i => Item(host, i).Rotation));
            // Each unfit selection gets its own prompt: a single ungrouped shape, two shapes, or
            // nothing selected.
            Assert.Equal(new[] { "组合内至少有三个角度不同的形状" }, Host(Sizes, Shapes1("S1")).Click("button24"));
            Assert.Equal(new[] { "请至少选中三个角度不同的形状" }, Host(Sizes, Shapes1("S1", "S2")).Click("button24"));
            Assert.Equal(new[] { "请选中至少三个角度不同的形状" }, Host(Sizes, "selection type=none").Click("button24"));
        }

        [Fact]
        public void Button31SplitsParagraphsIntoTextBoxes()
        {
            AddInHost host = Host(Texts, Shapes1("T"));
            host.Click("button31");
            // Slide 1 starts with T, R and G, so the new boxes are shapes 4 to 6.
            PowerPoint.Shape[] boxes = Enumerable.Range(4, 3).Select(i => host.Slide().Shapes[i]).ToArray();
            // Both the paragraph mark and the line break start a new box.
            Assert.Equal(new[] { "ab", "cd", "ef" }, boxes.Select(Text));
            // The boxes stack 30 points apart from T's top. The first sits at T's right edge (100
            // + 200 = 300) with T's width and height.
            Assert.Equal(new[] { 100f, 130, 160 }, boxes.Select(b => b.Top));
            Assert.Equal(new[] { 300f, 100, 200, 90 }, Box(boxes[0]));
            Assert.All(boxes, b =>
            {
                // The boxes copy T's fill and line. Office RGB values keep red in the low byte, so
                // 0x00FFFF is #FFFF00 and 0x0000FF is #FF0000.
                Assert.Equal(0x00FFFF, b.Fill.ForeColor.RGB);
                Assert.Equal(0x0000FF, b.Line.ForeColor.RGB);
                // Every box takes the first run's font, including the boxes cut from the blue
                // size-12 run.
                Assert.Equal(new object[] { 20f, "Calibri", "黑体", 0x0000FF }, new object[] { b.TextFrame.TextRange.Font.Size, b.TextFrame.TextRange.Font.Name, b.TextFrame.TextRange.Font.NameFarEast, b.TextFrame.TextRange.Font.Color.RGB });
                Assert.Equal(PowerPoint.PpAutoSize.ppAutoSizeShapeToFitText, b.TextFrame.AutoSize);
            });
            host = Host(Texts, Shapes1("R"));
            // R has no paragraph breaks, so the job stops with this message and adds no shapes.
            Assert.Equal(new[] { "存在没有分段的文本框" }, host.Click("button31"));
            Assert.Equal(3, host.Slide().Shapes.Count);
        }

        [Fact]
        public void Button32MergesTextsOfShapesOrSlides()
        {
            string nl = Environment.NewLine;
            AddInHost host = Host(Texts, Shapes1("T", "R", "G"));
            host.Click("button32");
            PowerPoint.Shape merged = host.Shape("textcount");
            // The merged text starts with a newline, and each shape's text follows in selection
            // order with a newline after it. G contributes only g1, because G2 has no text, and T
            // keeps its own separators.
            Assert.Equal(nl + "ab\rcd\vef" + nl + "R1" + nl + "g1" + nl, Text(merged));
            // The merged box, named textcount, is placed left of the slide.
            Assert.Equal(new[] { -200f, 0, 200, 200 }, Box(merged));
            host = Host(Texts, "selection type=slides slides=1,2");
            host.Click("button32");
            // With slides selected, slide 2's text follows an extra newline and ends without one.
            Assert.Equal(nl + "ab\rcd\vef" + nl + "R1" + nl + "g1" + nl + nl + "u", Text(host.Shape("textcount")));
            Assert.Equal("textcount", Selected(host)[1].Name);
        }

        [Fact]
        public void Button33SplitsTextIntoCharacters()
        {
            AddInHost host = Host(Texts, Shapes1("T"));
            host.Click("button33");
            // T holds 8 characters, separators included, so 3 shapes become 11.
            Assert.Equal(11, host.Slide().Shapes.Count);
            PowerPoint.Shape first = host.Slide().Shapes[4], fifth = host.Slide().Shapes[8];
            // Each character box is 24 wide, so the fifth starts 4 × 24 = 96 past the first, at
            // 396.
            Assert.Equal(new[] { 300f, 100, 24, 20 }, Box(first));
            Assert.Equal(396f, fifth.Left);
            Assert.Equal(new[] { "a", "b", "\r", "c", "d", "\v", "e", "f" }, Enumerable.Range(4, 8).Select(i => Text(host.Slide().Shapes[i])));
            Func<PowerPoint.Shape, object[]> font = b =>
            {
                Font2 f = b.TextFrame2.TextRange.Font;
                return new object[] { f.Size, f.Name, f.NameFarEast, f.Fill.ForeColor.RGB, f.Fill.Transparency };
            };
            // Each box keeps its own character's font. The fifth, d, comes from the second run:
            // blue, size 12, half transparent.
            Assert.Equal(new object[] { 20f, "Calibri", "黑体", 0x0000FF, 0f }, font(first));
            Assert.Equal(new object[] { 12f, "Arial", "宋体", 0xFF0000, 0.5f }, font(fifth));
        }
    }
}
