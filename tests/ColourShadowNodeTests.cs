/*
 * Checks the colour-spreading, thirds-guide, long-shadow, spin-animation and edge-levelling ribbon
 * buttons. Each test builds small decks through AddInHost, clicks a button and reads back colours,
 * positions, animation effects or node points. Builder helpers compose the deck lines: Host
 * prepends a slide, Boxes writes numbered shapes, and Names with Sel selects them in order. Reader
 * helpers turn shapes back into arrays or strings that compare directly; colours are compared as
 * Office integers produced by Rgb.
 */
using System;
using System.Linq;
using Microsoft.Office.Core;
using Xunit;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace OneKeyTools.Tests
{
    public class ColourShadowNodeTests
    {
        /// <summary>
        /// Every deck built here starts with one slide, so Host() with no lines gives a single
        /// empty slide and no selection.
        /// </summary>
        private static AddInHost Host(params string[] lines) { return new AddInHost(new[] { "slide" }.Concat(lines).ToArray()); }

        /// <summary>
        /// Sel("A", "B") gives `selection type=shapes slide=1 shapes="A" shapes="B"`, and the
        /// selection order follows the argument order.
        /// </summary>
        private static string Sel(params string[] names) { return "selection type=shapes slide=1" + string.Concat(names.Select(n => " shapes=\"" + n + "\"")); }

        private static string[] Boxes(string attr, params string[] colours)
        {
            // The attribute is a format string with {0} taking the colour, so Boxes("fill=#{0}",
            // "996666", "000000") gives S1 at left 0 with fill #996666 and S2 at left 60 with fill
            // #000000.
            return colours.Select((c, i) => "shape name=\"S" + (i + 1) + "\" left=" + (60 * i) + " " + string.Format(attr, c)).ToArray();
        }

        /// <summary>
        /// Names(3) gives S1, S2 and S3, matching the names Boxes writes.
        /// </summary>
        private static string[] Names(int n) { return Enumerable.Range(1, n).Select(i => "S" + i).ToArray(); }

        /// <summary>
        /// Swaps the red and blue bytes of a six-digit hex colour to get the Office integer, which
        /// keeps red in the low byte. For example, "CC3333" is 0xCC3333, and 0xCC + 0x3300 +
        /// 0x330000 gives 0x3333CC.
        /// </summary>
        private static int Rgb(string hex) { int v = Convert.ToInt32(hex, 16); return (v >> 16) + (v & 0xFF00) + ((v & 0xFF) << 16); }

        /// <summary>
        /// Reads each shape's fill colour in the range's enumeration order, which for a selection
        /// is the selection order.
        /// </summary>
        private static int[] Fills(System.Collections.IEnumerable r) { return r.Cast<PowerPoint.Shape>().Select(s => s.Fill.ForeColor.RGB).ToArray(); }

        private static int[] Chars(PowerPoint.Shape s)
        {
            PowerPoint.TextRange t = s.TextFrame.TextRange;
            // Characters is 1-based, so the range runs from 1 to the text length; an empty text
            // gives an empty array.
            return Enumerable.Range(1, t.Text.Length).Select(i => t.Characters(i).Font.Color.RGB).ToArray();
        }

        private static int[] Rgbs(params string[] hex) { return hex.Select(Rgb).ToArray(); }

        private static PowerPoint.Shape[] Items(PowerPoint.Shape g) { return Enumerable.Range(1, g.GroupItems.Count).Select(i => g.GroupItems[i]).ToArray(); }

        /// <summary>
        /// The first and last selected characters keep their colours. The three between step
        /// evenly: their red bytes 153, 166, 178, 191 and 204 rise by about 12.75 each.
        /// </summary>
        [Fact]
        public void Button41SpreadsSaturationOverTextFillsLinesAndGroupItems()
        {
            // #996666 is H0 S51 L128, #CC3333 H0 S153 L128, #9A6565 H0 S53 L128.
            AddInHost text = Host("shape type=textbox name=\"T\"", "text \"A\" color=#996666", "text \"BCD\"", "text \"E\" color=#CC3333",
                "selection type=text slide=1 shapes=\"T\" start=1 length=5");
            text.Click("button41");
            Assert.Equal(Rgbs("996666", "A65A5A", "B24E4E", "BF4141", "CC3333"), Chars(text.Shape("T")));

            // The four black middle fills are replaced using only the first and last colours.
            // Because those ends differ by a small amount, the middle colours round to values next
            // to the end colours.
            AddInHost fills = Host(Boxes("fill=#{0}", "996666", "000000", "000000", "000000", "000000", "9A6565").Concat(new[] { Sel(Names(6)) }).ToArray());
            fills.Click("button41");
            Assert.Equal(Rgbs("996666", "996767", "9A6666", "9A6666", "996767", "9A6565"), Fills(fills.App.ActiveWindow.Selection.ShapeRange));

            // For line shapes, it is the line colour that is spread: the middle line gets the
            // midpoint between the two ends.
            AddInHost lines = Host(Boxes("type=line line=#{0}", "996666", "000000", "CC3333").Concat(new[] { Sel(Names(3)) }).ToArray());
            lines.Click("button41");
            Assert.Equal(Rgb("B34D4D"), lines.Shape("S2").Line.ForeColor.RGB);

            // A selected group is spread over its own items, from the first item's fill to the
            // last item's fill.
            AddInHost group = Host(new[] { "group name=\"G\"" }.Concat(Boxes("fill=#{0}", "996666", "000000", "000000", "CC3333")).Concat(new[] { "end", Sel("G") }).ToArray());
            group.Click("button41");
            Assert.Equal(Rgbs("996666", "AA5656", "BB4545", "CC3333"), Fills(Items(group.Shape("G"))));
        }

        /// <summary>
        /// Sel("T") selects the whole text box rather than a text range, and the characters inside
        /// it are still recoloured.
        /// </summary>
        [Fact]
        public void Button42SpreadsLightnessOverTextFillsOutlinesAndGroupItems()
        {
            // #FF0000 is H0 S255 L128, #FF0404 H0 S255 L130, #FFCCCC H0 S255 L230.
            AddInHost text = Host("shape type=textbox name=\"T\"", "text \"A\" color=#FF0000", "text \"BCDE\"", "text \"F\" color=#FF0404", Sel("T"));
            text.Click("button42");
            Assert.Equal(Rgbs("FF0000", "FF0101", "FF0303", "FF0303", "FF0101", "FF0404"), Chars(text.Shape("T")));

            // The green middle fills take the red hue of the ends, and the green and blue bytes
            // step 0x00, 0x45, 0x89 and 0xCC.
            AddInHost fills = Host(Boxes("fill=#{0}", "FF0000", "00FF00", "00FF00", "FFCCCC").Concat(new[] { Sel(Names(4)) }).ToArray());
            fills.Click("button42");
            Assert.Equal(Rgbs("FF0000", "FF4545", "FF8989", "FFCCCC"), Fills(fills.App.ActiveWindow.Selection.ShapeRange));

            // The shapes have no fill, so the middle outline takes the new colour and its fill
            // stays invisible.
            AddInHost outlines = Host(Boxes("fill=none line=#{0}", "FF0000", "000000", "FFCCCC").Concat(new[] { Sel(Names(3)) }).ToArray());
            outlines.Click("button42");
            Assert.Equal(Rgb("FF6767"), outlines.Shape("S2").Line.ForeColor.RGB);
            Assert.Equal(MsoTriState.msoFalse, outlines.Shape("S2").Fill.Visible);

            AddInHost group = Host(new[] { "group name=\"G\"" }.Concat(Boxes("fill=#{0}", "FF0404", "000000", "000000", "000000", "FF0000")).Concat(new[] { "end", Sel("G") }).ToArray());
            group.Click("button42");
            Assert.Equal(Rgbs("FF0404", "FF0505", "FF0303", "FF0303", "FF0000"), Fills(Items(group.Shape("G"))));
        }

        [Fact]
        public void Buttons41And42ShowUsageOnEmptySelectionAndStopOnEqualEnds()
        {
            // The usage text is four numbered lines joined with Environment.NewLine, each naming
            // one selection case the two buttons accept.
            string usage = "支持的情形有：" + Environment.NewLine + "1.选中至少3个纯色形状，且第1个形状不能是组合" + Environment.NewLine + "2.只选中一个组合，且组合内有三个形状"
                + Environment.NewLine + "3.选中一个组合内三个以上形状" + Environment.NewLine + "4.选中文字";
            AddInHost empty = Host();
            // With nothing selected, both buttons show the same usage message.
            Assert.Equal(new[] { usage, usage }, empty.Click("button41").Concat(empty.Click("button42")));

            // #FF0000 and #00FF00 both have full saturation and mid lightness, so each button
            // stops with one message about equal ends. The middle fill then stays black.
            AddInHost equal = Host(Boxes("fill=#{0}", "FF0000", "000000", "00FF00").Concat(new[] { Sel(Names(3)) }).ToArray());
            Assert.Equal(new[] { "所选的第一个和最后一个颜色的H值相同，不能进行H补色" }, equal.Click("button41"));
            Assert.Equal(new[] { "所选的第一个和最后一个颜色的L值相同，不能进行L补色" }, equal.Click("button42"));
            Assert.Equal(0, equal.Shape("S2").Fill.ForeColor.RGB);

            // Two selected slides get no message from either button.
            AddInHost slides = Host("slide", "selection type=slides slides=1,2");
            Assert.Empty(slides.Click("button41").Concat(slides.Click("button42")));
        }

        private static string[] Guides(AddInHost h, int slide = 1)
        {
            // Each guide named line01 becomes "left,top,width,height,colour,dash". The colour is
            // the raw Office integer in hex, which for black and white reads the same as RGB.
            return h.Slide(slide).Shapes.Cast<PowerPoint.Shape>().Where(s => s.Name == "line01").Select(s => string.Join(",", s.Left, s.Top, s.Width, s.Height,
                s.Line.ForeColor.RGB.ToString("X6"), s.Line.DashStyle == MsoLineDashStyle.msoLineDash ? "dash" : "solid")).ToArray();
        }

        [Fact]
        public void Button86DrawsVerticalThirdsOfSlideFirstShapeOrEachSlide()
        {
            AddInHost none = Host();
            none.Click("button86");
            // With no selection, the guides split the 960-point slide width at 320 and 640 and
            // span its full 540-point height.
            Assert.Equal(new[] { "320,0,0,540,000000,dash", "640,0,0,540,000000,dash" }, Guides(none));

            // Only the first selected shape is used: A runs from 100 to 400, so its thirds fall at
            // 200 and 300, at A's top of 50 and height of 90. Its light fill gives black guides.
            AddInHost light = Host("shape name=\"A\" left=100 top=50 width=300 height=90 fill=#FFFFCC", "shape name=\"B\" fill=#000000", Sel("A", "B"));
            light.Click("button86");
            Assert.Equal(new[] { "200,50,0,90,000000,dash", "300,50,0,90,000000,dash" }, Guides(light));

            // A line with zero height gives guides with zero height, at 30 + 90/3 = 60 and at 90.
            AddInHost line = new AddInHost("slide background=#FFFFFF", "shape type=line name=\"L\" left=30 top=60 width=90 height=0 line=#000000", Sel("L"));
            line.Click("button86");
            Assert.Equal(new[] { "60,60,0,0,000000,dash", "90,60,0,0,000000,dash" }, Guides(line));

            // In slide sorter view, each selected slide gets its own guides. The colour follows
            // that slide's background: black on the white slide and white on the dark slide.
            AddInHost slides = new AddInHost("slide background=#FFFFFF", "slide background=#202020", "view type=sorter", "selection type=slides slides=1,2");
            slides.Click("button86");
            Assert.Equal(new[] { "320,0,0,540,000000,dash", "640,0,0,540,000000,dash" }, Guides(slides, 1));
            Assert.Equal(new[] { "320,0,0,540,FFFFFF,dash", "640,0,0,540,FFFFFF,dash" }, Guides(slides, 2));
        }

        [Fact]
        public void Button87DrawsHorizontalThirdsOfSlideFirstShapeOrEachSlide()
        {
            // On the dark navy background, the horizontal guides are white and split the 540-point
            // height at 180 and 360.
            AddInHost none = new AddInHost("slide background=#000080");
            none.Click("button87");
            Assert.Equal(new[] { "0,180,960,0,FFFFFF,dash", "0,360,960,0,FFFFFF,dash" }, Guides(none));

            // The dark fill gives white guides at 50 + 90/3 = 80 and at 110, spanning A's
            // 300-point width.
            AddInHost dark = Host("shape name=\"A\" left=100 top=50 width=300 height=90 fill=#4472C4", Sel("A"));
            dark.Click("button87");
            Assert.Equal(new[] { "100,80,300,0,FFFFFF,dash", "100,110,300,0,FFFFFF,dash" }, Guides(dark));

            // Only slide 2 is selected, so slide 1 gets no guides.
            AddInHost slides = new AddInHost("slide background=#202020", "slide background=#FFFFFF", "view type=sorter", "selection type=slides slides=2");
            slides.Click("button87");
            Assert.Empty(Guides(slides, 1));
            Assert.Equal(new[] { "0,180,960,0,000000,dash", "0,360,960,0,000000,dash" }, Guides(slides, 2));
        }

        /// <summary>
        /// Lists the picture shapes on slide 1 in z-order, which is creation order here.
        /// </summary>
        private static PowerPoint.Shape[] Pictures(AddInHost h) { return h.Slide().Shapes.Cast<PowerPoint.Shape>().Where(s => s.Type == MsoShapeType.msoPicture).ToArray(); }

        /// <summary>Left, top, width, height; the colours at a face point and at a band point;
        /// and whether the band colour reaches the far corner.</summary>
        private static object[] Shadow(PowerPoint.Shape p, int face, int band)
        {
            // The last value samples 20 pixels in from the right edge and 2 up from the bottom, to
            // check that the band reaches that corner.
            System.Drawing.Bitmap b = AddInHost.Pixels(p);
            return new object[] { Math.Round(p.Left, 2), Math.Round(p.Top, 2), Math.Round(p.Width, 2), Math.Round(p.Height, 2),
                b.GetPixel(face, face).Name, b.GetPixel(band, band).Name, b.GetPixel(b.Width - 20, b.Height - 2).Name };
        }

        [Fact]
        public void Button75PutsCroppedLongShadowPictureRightOfEachShape()
        {
            AddInHost host = Host("shape name=\"S\" left=100 top=100 width=60 height=60 fill=#4472C4", "shape name=\"W\" left=300 top=100 width=120 height=60 fill=#4472C4",
                "shape name=\"R\" left=500 top=300 width=90 height=60 rotation=90 fill=#4472C4", Sel("S", "W", "R"));
            // Only the rotated shape R is counted in the message, yet all three shapes still get a
            // picture.
            Assert.Equal(new[] { "所选图形中有 1 个图形旋转角度不为0，可以手动裁剪图片以达到最佳长阴影效果" }, host.Click("button75"));
            PowerPoint.Shape[] pictures = Pictures(host);
            Assert.Equal(3, pictures.Length);
            // Extrusion 1500 reaches 530.33 right and down: a square pasted at 590.33 is cropped to 4/3 + 0.3 of its side.
            Assert.Equal(new object[] { 160.0, 100.0, 98.0, 98.0, "ff4472c4", "ff223962", "ff223962" }, Shadow(pictures[0], 30, 100));
            Assert.Equal(new object[] { 420.0, 100.0, 196.0, 200.0, "ff4472c4", "ff223962", "ff223962" }, Shadow(pictures[1], 30, 100));
            // Every picture is a rounded rectangle with a light grey fill, and every source
            // shape's 3D effect is off afterwards.
            Assert.All(pictures, p => Assert.Equal(new object[] { MsoAutoShapeType.msoShapeRoundedRectangle, 0xF2F2F2 }, new object[] { p.AutoShapeType, p.Fill.ForeColor.RGB }));
            Assert.All(new[] { "S", "W", "R" }, n => Assert.Equal(MsoTriState.msoFalse, host.Shape(n).ThreeD.Visible));

            // A shape picked inside a group keeps its name, and its picture goes beside it.
            host = Host("group name=\"G\"", "shape name=\"A\" left=100 top=100 width=60 height=60 fill=#4472C4", "shape name=\"B\" left=300", "end", Sel("A"));
            // With no rotated shape there is no message, and the picture lands at A's right edge,
            // 160.
            Assert.Empty(host.Click("button75"));
            Assert.Equal(new object[] { "A", 160f, 100f }, new object[] { Items(host.Shape("G"))[0].Name, Pictures(host)[0].Left, Pictures(host)[0].Top });
        }

        [Fact]
        public void Button76PutsTextShadowPictureRightOfEachBoxAndDeletesDuplicate()
        {
            AddInHost host = Host("shape type=textbox name=\"T\" left=300 top=50 width=120 height=40 fill=none", "text \"Hi\" size=24 color=#0000FF",
                "shape type=textbox name=\"U\" left=100 top=300 width=100 height=40 rotation=90 fill=#00FF00", "text \"Yo\"", Sel("T", "U"));
            // U is rotated 90 degrees, so it is the one shape counted in the message.
            Assert.Equal(new[] { "所选图形中有 1 个图形旋转角度不为0，可以手动裁剪图片以达到最佳长阴影效果" }, host.Click("button76"));
            // Each text box is left with exactly one picture after it.
            Assert.Equal(new[] { "T", "U", "Picture 4", "Picture 6" }, host.Slide().Shapes.Cast<PowerPoint.Shape>().Select(s => s.Name));
            PowerPoint.Shape[] pictures = Pictures(host);
            // No fill: the text's extrusion is black, reaching down and right from the text to the far corner.
            System.Drawing.Bitmap b = AddInHost.Pixels(pictures[0]);
            // The picture sits at T's right edge (300 + 120) with T's own size.
            Assert.Equal(new object[] { 420f, 50f, 120f, 40f }, new object[] { pictures[0].Left, pictures[0].Top, pictures[0].Width, pictures[0].Height });
            // Scanning column 300 from the top, the first black pixel must lie between rows 280
            // and 310. This pins where the black shadow begins in the exported image.
            Assert.InRange(Enumerable.Range(0, b.Height).First(y => b.GetPixel(300, y).Name == "ff000000"), 280, 310);
            // U's picture starts at its right edge (100 + 100 = 200). The extrusion colour 0xFF00
            // is the Office integer for U's #00FF00 fill.
            Assert.Equal(new object[] { 200f, 300f, 100f, 40f, 0xFF00 }, new object[] { pictures[1].Left, pictures[1].Top, pictures[1].Width, pictures[1].Height,
                host.App.ClipboardShapes[0].TextFrame2.ThreeD.ExtrusionColor.RGB });
            // The text's 3D effect on the source box is turned off afterwards.
            Assert.Equal(MsoTriState.msoFalse, host.Shape("T").TextFrame2.ThreeD.Visible);

            // A text box picked inside a group keeps its name, and its picture lands at its right
            // edge without any message.
            host = Host("group name=\"G\"", "shape type=textbox name=\"T\" left=300 top=50 width=120 height=40", "text \"Hi\"", "shape name=\"B\"", "end", Sel("T"));
            Assert.Empty(host.Click("button76"));
            Assert.Equal(new object[] { "T", 420f, 50f }, new object[] { Items(host.Shape("G"))[0].Name, Pictures(host)[0].Left, Pictures(host)[0].Top });
        }

        private static string[] Effects(AddInHost h)
        {
            // Each main-sequence effect becomes "shape type trigger exit duration repeat delay".
            return h.Slide().TimeLine.MainSequence.Cast<PowerPoint.Effect>().Select(e => string.Join(" ", e.Shape.Name, e.EffectType, e.Timing.TriggerType,
                e.Exit, e.Timing.Duration, e.Timing.RepeatCount, e.Timing.TriggerDelayTime)).ToArray();
        }

        [Fact]
        public void Buttons73And74AddSwivelAndWheelToEachShape()
        {
            AddInHost host = Host("shape name=\"A\"", "shape name=\"B\"", Sel("A", "B"));
            // button73 adds, for each shape in turn, an on-click swivel lasting 0.01 with 6
            // repeats, followed by a wheel that runs with the previous effect.
            Assert.Equal(new[] { "添加完成，请手动把“基本旋转”动画的重复次数设置为0.6。" }, host.Click("button73"));
            string wheel = " msoAnimEffectWheel msoAnimTriggerWithPrevious msoFalse 2 1 0.01";
            Assert.Equal(new[] { "A msoAnimEffectSwivel msoAnimTriggerOnPageClick msoFalse 0.01 6 0", "A" + wheel,
                "B msoAnimEffectSwivel msoAnimTriggerOnPageClick msoFalse 0.01 6 0", "B" + wheel }, Effects(host));

            // button74 differs only in marking the swivel as an exit effect and repeating it 4
            // times.
            host = Host("shape name=\"A\"", Sel("A"));
            Assert.Equal(new[] { "添加完成，请手动把“基本旋转”动画的重复次数设置为0.4。" }, host.Click("button74"));
            Assert.Equal(new[] { "A msoAnimEffectSwivel msoAnimTriggerOnPageClick msoTrue 0.01 4 0", "A" + wheel }, Effects(host));

            host = Host();
            // With nothing selected, both buttons show the same prompt and add no effects.
            Assert.Equal(new[] { "先选中图形", "先选中图形" }, host.Click("button73").Concat(host.Click("button74")));
            Assert.Empty(Effects(host));
        }

        private static string Nodes(PowerPoint.Shape s)
        {
            // Each node is written as its first point's "x,y", and the nodes are joined with ";".
            return string.Join(";", Enumerable.Range(1, s.Nodes.Count).Select(i => s.Nodes[i].Points[1, 1] + "," + s.Nodes[i].Points[1, 2]));
        }

        [Fact]
        public void Button129LevelsNearHorizontalEdgesOfFreeformsAutoShapesAndGroupItems()
        {
            // The inputs include a freeform, a thin rectangle, and a group holding another
            // freeform and rectangle, so the button has to reach into group items.
            AddInHost host = Host("shape type=freeform name=\"F\" nodes=0,100;50,105;100,112;100,200;0,200", "shape name=\"R\" left=300 top=100 width=100 height=6",
                "group name=\"G\"", "shape type=freeform name=\"GF\" nodes=0,300;50,308;100,315;100,400", "shape name=\"GR\" left=200 top=300 width=50 height=9", "end",
                Sel("F", "R", "G"));
            Assert.Empty(host.Click("button129"));
            // The second node drops from 105 to the first node's height of 100, while the third
            // node at 112 keeps its place.
            Assert.Equal("0,100;50,100;100,112;100,200;0,200", Nodes(host.Shape("F")));
            // The 6-point-tall rectangle becomes a freeform whose lower corners are raised to y
            // 100.
            Assert.Equal("300,100;400,100;400,100;300,100", Nodes(host.Shape("R")));
            Assert.Equal(MsoShapeType.msoFreeform, host.Shape("R").Type);
            PowerPoint.GroupShapes items = host.Shape("G").GroupItems;
            // Inside the group, the second node drops from 308 to 300 and the rest stay put.
            Assert.Equal("0,300;50,300;100,315;100,400", Nodes(items[1]));
            Assert.Equal("200,300;250,300;250,300;200,300", Nodes(items[2]));
            Assert.Equal(MsoShapeType.msoFreeform, items[2].Type);

            // With nothing selected, the button asks for vector shapes to be selected.
            Assert.Equal(new[] { "请先选中矢量形状" }, Host().Click("button129"));
        }
    }
}
