/*
 * Spreads lightness between two end colours across the items between them: the middle characters
 * of selected text, the middle shapes of a multi-shape selection, or the middle items of a single
 * selected group. The handler reads the first and last colour as Office packed RGB and splits them
 * into bytes. It passes those through Rgb2Hsl, then keeps the hue and saturation of the first
 * colour while the lightness moves from the first value toward the last. Each new value goes
 * through Hsl2Rgb and is written back as font, fill or line colour, and the first and last items
 * keep their colours. When the lightness gap is at least the number of gaps a fixed integer step
 * is used; otherwise the lightness cycles inside the small range by remainder.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using Application = Microsoft.Office.Interop.PowerPoint.Application;

namespace OneKeyTools
{
    public partial class Ribbon1 : RibbonBase
    {
        /// <summary>
        /// 颜色梯度填充工具
        /// </summary>
        public void button42_Click(object sender, RibbonControlEventArgs e)
        {
            // The whole handler works from the current selection of the active window in app, and
            // every branch below is chosen by the selection type and the shape count.
            var selection = app.ActiveWindow.Selection;
            if (selection.Type == PpSelectionType.ppSelectionNone)
            {
                // With nothing selected, only a help message listing the four accepted selection
                // forms is shown and nothing is changed.
                MessageBox.Show("支持的情形有：" + Environment.NewLine + "1.选中至少3个纯色形状，且第1个形状不能是组合" +
                                Environment.NewLine + "2.只选中一个组合，且组合内有三个形状" +
                                Environment.NewLine + "3.选中一个组合内三个以上形状" +
                                Environment.NewLine + "4.选中文字");
            }
            else if (selection.Type == PpSelectionType.ppSelectionShapes && selection.ShapeRange.Count == 1 && selection.ShapeRange.HasTextFrame == MsoTriState.msoTrue && selection.ShapeRange.TextFrame.HasText == MsoTriState.msoTrue || selection.Type == PpSelectionType.ppSelectionText)
            {
                // Reached when either a single shape holding text is selected or text itself is
                // selected, because && binds tighter than ||; in both cases TextRange holds the
                // characters to recolour.
                var textRange = selection.TextRange;
                // num counts the characters of the text through LINQ over the string, so it is
                // both the index of the last character and the number of points in the gradient;
                // positions 1 and num are the fixed ends.
                var num = textRange.Text.Count();
                // Only the first and last characters are sampled; their colours are the two ends
                // and are never rewritten.
                var colorbeg = textRange.Characters(Start: 1).Font.Color.RGB;
                var colorfin = textRange.Characters(Start: num).Font.Color.RGB;
                // Office packs colours with red in the lowest byte, green in the next and blue in
                // the third, so modulo and division by 256 pull out each channel; for example
                // 0x3C2814 gives r=20, g=40, b=60.
                var rbeg = colorbeg % 256;
                var gbeg = (colorbeg / 256) % 256;
                var bbeg = (colorbeg / 256 / 256) % 256;
                var rfin = colorfin % 256;
                var gfin = (colorfin / 256) % 256;
                var bfin = (colorfin / 256 / 256) % 256;//获取开始与结束颜色的RGB值
                var hslcolorbeg = Rgb2Hsl(rbeg, gbeg, bbeg);
                var hslcolorfin = Rgb2Hsl(rfin, gfin, bfin);
                // The packed value from Rgb2Hsl is unpacked with the same byte layout: low byte as
                // h, next as s, third as l. Only the first colour's h and s are kept, so every
                // middle character takes the start hue and saturation and only lightness varies;
                // from the end colour just lfin is used.
                var hbeg = hslcolorbeg % 256;
                var sbeg = (hslcolorbeg / 256) % 256;
                var lbeg = (hslcolorbeg / 256 / 256) % 256;
                var lfin = (hslcolorfin / 256 / 256) % 256;//获取开始与结束颜色的HSL值
                // This check also guards the divisions below by num - 1 and by lfin - lbeg: with a
                // single character the first and last samples are the same, the L values match,
                // and neither division is reached.
                if (lfin - lbeg == 0)
                {
                    MessageBox.Show("所选的第一个和最后一个颜色的L值相同，不能进行L补色");//报错
                }
                else
                if (Math.Abs(lfin - lbeg) >= (num - 1))
                {
                    // Integer division truncates toward zero, so the step keeps the sign of the
                    // lightness change. Example: lbeg 40, lfin 100, num 4 gives lstep 60 / 3 = 20,
                    // so characters 2 and 3 get L 60 and 80 while character 4 keeps 100; with lfin
                    // 101 the step is still 20 and the last gap becomes 21.
                    var lstep = (lfin - lbeg) / (num - 1);//获取HSL值的步长，如果存在小数colorer会增加
                    // The loop runs from 2 to num - 1, so only the characters between the ends
                    // change; with two or fewer characters it does nothing.
                    for (var i = 2; i < num; i++)
                    {
                        var newl = lbeg + (i - 1) * lstep;
                        var newcolor = Hsl2Rgb(hbeg, sbeg, newl);
                        textRange.Characters(Start: i).Font.Color.RGB = newcolor;
                    }//根据步长对每个颜色进行补色，修改颜色值
                }
                else
                {
                    // Here the lightness gap is smaller than the number of gaps, so no whole step
                    // of at least 1 exists; instead each character gets an offset from lbeg taken
                    // as a remainder, which makes the lightness cycle inside the gap.
                    for (var i = 2; i < num; i++)
                    {
                        // C# % takes the sign of the dividend, so (i - 1) % diff is never negative
                        // even when diff is negative; the negation that follows gives the offset
                        // the direction of the change.
                        var lstep = (i - 1) % (lfin - lbeg);
                        if (lfin - lbeg < 0)
                        {
                            lstep = -lstep;
                        }//获取与据起始颜色的L值差值并求余数，若L值差值小于0则余数设置为负数
                        // For the first |diff| + 1 positions the remainder uses i instead of i -
                        // 1. Example with lbeg 100, lfin 103, num 8: positions 2 to 7 get offsets
                        // 2, 0, 1, 1, 2, 0, so L values 102, 100, 101, 101, 102, 100.
                        if (i <= Math.Abs(lfin - lbeg) + 1)
                        {
                            lstep = (i) % (lfin - lbeg);
                            if (lfin - lbeg < 0)
                            {
                                lstep = -lstep;
                            }
                        }//对L值差值可以被整除的部分修改系数
                        // When lfin is below lbeg the offsets are negative; for example lbeg 100,
                        // lfin 97 gives position 2 an offset of -2 and L 98.
                        var newl = lbeg + lstep;
                        var newcolor = Hsl2Rgb(hbeg, sbeg, newl);
                        textRange.Characters(Start: i).Font.Color.RGB = newcolor;
                    }
                }//填补无法被整除的部分
            }
            else if (selection.Type == PpSelectionType.ppSelectionShapes && (selection.ShapeRange[1].Type == MsoShapeType.msoGroup && selection.ShapeRange.Count == 1 || 
                (selection.ShapeRange[1].Type == MsoShapeType.msoFreeform || selection.ShapeRange[1].Type == MsoShapeType.msoAutoShape ||
                selection.ShapeRange[1].Type == MsoShapeType.msoPicture || selection.ShapeRange[1].Type == MsoShapeType.msoLine) && selection.ShapeRange.Count >= 3))
            {
                // Reached for shapes when the selection is either exactly one group, or at least
                // three shapes whose first is a freeform, autoshape, picture or line.
                var shapeRange = selection.ShapeRange;
                // When shapes inside a group are picked, the child range replaces the top-level
                // one, so num and the indexing below refer to those inner shapes.
                if (selection.HasChildShapeRange) { shapeRange = selection.ChildShapeRange; }
                var num = shapeRange.Count;
                // A lone group is treated as the list to recolour: its GroupItems become the
                // items, taken in group order.
                if (num == 1 && shapeRange[1].Type == MsoShapeType.msoGroup )
                {
                    if (shapeRange[1].GroupItems.Count >= 3)
                    {
                        num = shapeRange[1].GroupItems.Count;
                        // The first and last group items supply the two end colours; the items
                        // between them are recoloured by index.
                        var firshape = shapeRange[1].GroupItems[1];
                        var finshape = shapeRange[1].GroupItems[num];
                        var colorfir = 0;
                        var colorfin = 0;
                        // Fill colour is used only when both ends are autoshape, freeform or
                        // picture with a visible fill. Otherwise line colour is used when both
                        // ends are lines, or when both have no fill but a visible line. If neither
                        // holds, both colours stay 0, so the start and end colours are identical.
                        if ((firshape.Type == MsoShapeType.msoAutoShape || firshape.Type == MsoShapeType.msoFreeform ||
                            firshape.Type == MsoShapeType.msoPicture) && firshape.Fill.Visible == MsoTriState.msoTrue &&
                            (finshape.Type == MsoShapeType.msoAutoShape ||
                            finshape.Type == MsoShapeType.msoFreeform || finshape.Type == MsoShapeType.msoPicture) &&
                            finshape.Fill.Visible == MsoTriState.msoTrue)
                        {
                            colorfir = firshape.Fill.ForeColor.RGB;
                            colorfin = finshape.Fill.ForeColor.RGB;// 获取第一个形状颜色和最后一个形状颜色
                        }
                        else if (firshape.Type == MsoShapeType.msoLine && finshape.Type == MsoShapeType.msoLine || firshape.Fill.Visible == MsoTriState.msoFalse && firshape.Line.Visible == MsoTriState.msoTrue && finshape.Fill.Visible == MsoTriState.msoFalse && finshape.Line.Visible == MsoTriState.msoTrue)
                        {
                            colorfir = firshape.Line.ForeColor.RGB;
                            colorfin = finshape.Line.ForeColor.RGB;// 获取第一个形状颜色和最后一个形状颜色
                        }
                        var rcolorfir = colorfir % 256;
                        var gcolorfir = (colorfir / 256) % 256;
                        var bcolorfir = (colorfir / 256 / 256) % 256;
                        var rcolorfin = colorfin % 256;
                        var gcolorfin = (colorfin / 256) % 256;
                        var bcolorfin = (colorfin / 256 / 256) % 256;//获取开始与结束颜色的RGB值
                        // Only hbeg, sbeg and the two L values are used, so middle items keep the
                        // first item's hue and saturation.
                        var hslfir = Rgb2Hsl(rcolorfir, gcolorfir, bcolorfir);
                        var hslfin = Rgb2Hsl(rcolorfin, gcolorfin, bcolorfin);
                        var hbeg = hslfir % 256;
                        var sbeg = (hslfir / 256) % 256;
                        var lbeg = (hslfir / 256 / 256) % 256;
                        var lfin = (hslfin / 256 / 256) % 256;//获取开始与结束颜色的HSL值
                        // Returning here keeps lfin - lbeg from being used below as a remainder
                        // divisor while it is 0.
                        if (lfin - lbeg == 0)
                        {
                            MessageBox.Show("所选的第一个和最后一个颜色的L值相同，不能进行L补色");//报错
                            return;
                        }

                        // This uses the same threshold as the text branch: |difference| >= num-1
                        // means at least one lightness unit per gap.
                        if (Math.Abs(lfin - lbeg) >= (num - 1))
                        {
                            // Same truncating step as the text branch; num items have num - 1
                            // gaps. Example: L 20 to 80 over 5 items gives lstep 15, and the
                            // middle items get 35, 50 and 65.
                            var lstep = (lfin - lbeg) / (num - 1);//获取HSL值的步长，如果存在小数colorer会增加
                            // The fill loop runs only when both ends have a visible fill and the
                            // last item is an autoshape, freeform or picture. It then returns, so
                            // the line pass is skipped; if any test fails, control falls through
                            // to the line check.
                            if (firshape.Type == MsoShapeType.msoAutoShape || firshape.Type == MsoShapeType.msoFreeform||
                                finshape.Type == MsoShapeType.msoPicture || firshape.Type == MsoShapeType.msoPicture)
                            {
                                if (firshape.Fill.Visible == MsoTriState.msoTrue)
                                {
                                    if (finshape.Type == MsoShapeType.msoAutoShape || finshape.Type == MsoShapeType.msoFreeform|| finshape.Type == MsoShapeType.msoPicture)
                                    {
                                        if(finshape.Fill.Visible == MsoTriState.msoTrue)
                                        {
                                            for (var i = 2; i < num; i++)
                                            {
                                                var newl = lbeg + (i - 1) * lstep;
                                                var newcolor = Hsl2Rgb(hbeg, sbeg, newl);
                                                // Only the fill foreground colour of the middle
                                                // items is set; their own type is not checked, and
                                                // the two ends keep their colours.
                                                shapeRange[1].GroupItems[i].Fill.ForeColor.RGB = newcolor;
                                            }
                                            return;
                                        }
                                    }
                                }
                            }
                            // Line colours are written when both ends are lines or both show only
                            // an outline; if neither this test nor the fill test matched, nothing
                            // changes.
                            if (firshape.Type == MsoShapeType.msoLine && finshape.Type == MsoShapeType.msoLine|| firshape.Fill.Visible == MsoTriState.msoFalse && firshape.Line.Visible == MsoTriState.msoTrue && finshape.Fill.Visible == MsoTriState.msoFalse && finshape.Line.Visible == MsoTriState.msoTrue)
                            {
                                for (var i = 2; i < num; i++)
                                {
                                    var newl = lbeg + (i - 1) * lstep;
                                    var newcolor = Hsl2Rgb(hbeg, sbeg, newl);
                                    shapeRange[1].GroupItems[i].Line.ForeColor.RGB = newcolor;
                                }//根据步长对每个颜色进行补色，修改颜色值
                            }
                        }
                        else
                        {
                            // Small-gap case for a group: the same remainder scheme as the text
                            // branch, applied to fill colours when both ends have visible fills,
                            // otherwise to line colours.
                            if (firshape.Type == MsoShapeType.msoAutoShape || firshape.Type == MsoShapeType.msoFreeform ||
                                firshape.Type == MsoShapeType.msoPicture
       )
                            {
                                if (firshape.Fill.Visible == MsoTriState.msoTrue)
                                {
                                    if (finshape.Type == MsoShapeType.msoAutoShape || finshape.Type == MsoShapeType.msoFreeform ||
                                        finshape.Type == MsoShapeType.msoPicture)
                                    {
                                        if(finshape.Fill.Visible == MsoTriState.msoTrue)
                                        { 
                                        for (var i = 2; i < num; i++)
                                        {
                                            var lstep = (i - 1) % (lfin - lbeg);
                                            if (lfin - lbeg < 0)
                                            {
                                                lstep = -lstep;
                                            }//获取与据起始颜色的L值差值并求余数，若L值差值小于0则余数设置为负数
                                            // The i <= |diff| + 1 switch mirrors the text branch.
                                            // Example: L 50 to 48 over 6 items gives middle
                                            // offsets 0, -1, -1, 0, so L 50, 49, 49, 50.
                                            if (i <= Math.Abs(lfin - lbeg) + 1)
                                            {
                                                lstep = (i) % (lfin - lbeg);
                                                if (lfin - lbeg < 0)
                                                {
                                                    lstep = -lstep;
                                                }
                                            }//对L值差值可以被整除的部分修改系数
                                            var newl = lbeg + lstep;
                                            var newcolor = Hsl2Rgb(hbeg, sbeg, newl);
                                            shapeRange[1].GroupItems[i].Fill.ForeColor.RGB = newcolor;
                                        }
                                        return;
                                        }
                                    }
                                }
                            }
                            if (firshape.Type == MsoShapeType.msoLine && finshape.Type == MsoShapeType.msoLine || firshape.Fill.Visible == MsoTriState.msoFalse && firshape.Line.Visible == MsoTriState.msoTrue && finshape.Fill.Visible == MsoTriState.msoFalse && finshape.Line.Visible == MsoTriState.msoTrue)
                            {
                                for (var i = 2; i < num; i++)
                                {
                                    var lstep = (i - 1) % (lfin - lbeg);
                                    if (lfin - lbeg < 0)
                                    {
                                        lstep = -lstep;
                                    }//获取与据起始颜色的L值差值并求余数，若L值差值小于0则余数设置为负数
                                    if (i <= Math.Abs(lfin - lbeg) + 1)
                                    {
                                        lstep = (i) % (lfin - lbeg);
                                        if (lfin - lbeg < 0)
                                        {
                                            lstep = -lstep;
                                        }
                                    }//对L值差值可以被整除的部分修改系数
                                    var newl = lbeg + lstep;
                                    var newcolor = Hsl2Rgb(hbeg, sbeg, newl);
                                    shapeRange[1].GroupItems[i].Line.ForeColor.RGB = newcolor;
                                }
                            }//填补无法被整除的部分
                        }
                    }
                    else
                    {
                        // A group with fewer than three items has no item between its two ends, so
                        // only this message is shown.
                        MessageBox.Show("组合内需有三个以上形状");//报错
                    }
                }
                else
                {
                    // Multi-shape path: the first and last shapes of the range are the ends, and
                    // shapes 2 to num - 1 are recoloured.
                    var firshape = shapeRange[1];
                    var finshape = shapeRange[num];
                    var colorfir = 0;
                    var colorfin = 0;
                    // Same end-colour choice as the group path: fill when both ends are
                    // fill-capable with a visible fill, line when both are lines or outline-only,
                    // otherwise both colours stay 0.
                    if ((firshape.Type == MsoShapeType.msoAutoShape || firshape.Type == MsoShapeType.msoFreeform||
                        firshape.Type == MsoShapeType.msoPicture) && firshape.Fill.Visible == MsoTriState.msoTrue &&
                        (finshape.Type == MsoShapeType.msoAutoShape ||
                        finshape.Type == MsoShapeType.msoFreeform|| finshape.Type == MsoShapeType.msoPicture) &&
                        finshape.Fill.Visible == MsoTriState.msoTrue)
                    {
                        colorfir = firshape.Fill.ForeColor.RGB;
                        colorfin = finshape.Fill.ForeColor.RGB;// 获取第一个形状颜色和最后一个形状颜色
                    }
                    else if (firshape.Type == MsoShapeType.msoLine && finshape.Type == MsoShapeType.msoLine || firshape.Fill.Visible == MsoTriState.msoFalse && firshape.Line.Visible == MsoTriState.msoTrue && finshape.Fill.Visible == MsoTriState.msoFalse && finshape.Line.Visible == MsoTriState.msoTrue)
                    {
                        colorfir = firshape.Line.ForeColor.RGB;
                        colorfin = finshape.Line.ForeColor.RGB;// 获取第一个形状颜色和最后一个形状颜色
                    }
                    var rcolorfir = colorfir % 256;
                    var gcolorfir = (colorfir / 256) % 256;
                    var bcolorfir = (colorfir / 256 / 256) % 256;
                    var rcolorfin = colorfin % 256;
                    var gcolorfin = (colorfin / 256) % 256;
                    var bcolorfin = (colorfin / 256 / 256) % 256;//获取开始与结束颜色的RGB值
                    var hslfir = Rgb2Hsl(rcolorfir, gcolorfir, bcolorfir);
                    var hslfin = Rgb2Hsl(rcolorfin, gcolorfin, bcolorfin);
                    var hbeg = hslfir % 256;
                    var sbeg = (hslfir / 256) % 256;
                    var lbeg = (hslfir / 256 / 256) % 256;
                    var lfin = (hslfin / 256 / 256) % 256;//获取开始与结束颜色的HSL值
                    // As in the group path, returning here keeps lfin - lbeg from being used as a
                    // remainder divisor when it is 0.
                    if (lfin - lbeg == 0)
                    {
                        MessageBox.Show("所选的第一个和最后一个颜色的L值相同，不能进行L补色");//报错
                        return;
                    }
                    if (Math.Abs(lfin - lbeg) >= (num - 1))
                    {
                        // Example: L 90 down to 30 over 4 shapes gives lstep -60 / 3 = -20, so
                        // shapes 2 and 3 get 70 and 50.
                        var lstep = (lfin - lbeg) / (num - 1);//获取HSL值的步长，如果存在小数colorer会增加
                        if (firshape.Type == MsoShapeType.msoAutoShape || firshape.Type == MsoShapeType.msoFreeform||
                            firshape.Type == MsoShapeType.msoPicture)
                        {
                            if (firshape.Fill.Visible == MsoTriState.msoTrue)
                            {
                                if (finshape.Type == MsoShapeType.msoAutoShape || finshape.Type == MsoShapeType.msoFreeform||
                                    finshape.Type == MsoShapeType.msoPicture)
                                {
                                    if (finshape.Fill.Visible == MsoTriState.msoTrue)
                                    {
                                        // Writes the fill colour straight into shapeRange[i], then
                                        // returns so the line pass cannot also run.
                                        for (var i = 2; i < num; i++)
                                        {
                                            var newl = lbeg + (i - 1) * lstep;
                                            var newcolor = Hsl2Rgb(hbeg, sbeg, newl);
                                            shapeRange[i].Fill.ForeColor.RGB = newcolor;
                                        }
                                        return;
                                    }
                                }
                            }
                        }
                        // Falls back to outline colour under the same end tests as the group path;
                        // if this test also fails, the selection is left as it was.
                        if (firshape.Type == MsoShapeType.msoLine && finshape.Type == MsoShapeType.msoLine || firshape.Fill.Visible == MsoTriState.msoFalse && firshape.Line.Visible == MsoTriState.msoTrue && finshape.Fill.Visible == MsoTriState.msoFalse && finshape.Line.Visible == MsoTriState.msoTrue)
                        {
                            for (var i = 2; i < num; i++)
                            {
                                var newl = lbeg + (i - 1) * lstep;
                                var newcolor = Hsl2Rgb(hbeg, sbeg, newl);
                                shapeRange[i].Line.ForeColor.RGB = newcolor;
                            }//根据步长对每个颜色进行补色，修改颜色值
                        }
                    }
                    else
                    {
                        // Remainder scheme for the case with fewer lightness units than gaps,
                        // first trying fills on the selected shapes.
                        if (firshape.Type == MsoShapeType.msoAutoShape || firshape.Type == MsoShapeType.msoFreeform||
                            firshape.Type == MsoShapeType.msoPicture)
                        {
                            if (firshape.Fill.Visible == MsoTriState.msoTrue)
                            {
                                if (finshape.Type == MsoShapeType.msoAutoShape || finshape.Type == MsoShapeType.msoFreeform||
                                    finshape.Type == MsoShapeType.msoPicture)
                                {
                                    if (finshape.Fill.Visible == MsoTriState.msoTrue)
                                    {
                                        for (var i = 2; i < num; i++)
                                        {
                                            var lstep = (i - 1) % (lfin - lbeg);
                                            if (lfin - lbeg < 0)
                                            {
                                                lstep = -lstep;
                                            }//获取与据起始颜色的L值差值并求余数，若L值差值小于0则余数设置为负数
                                            if (i <= Math.Abs(lfin - lbeg) + 1)
                                            {
                                                lstep = (i) % (lfin - lbeg);
                                                if (lfin - lbeg < 0)
                                                {
                                                    lstep = -lstep;
                                                }
                                            }//对L值差值可以被整除的部分修改系数
                                            var newl = lbeg + lstep;
                                            var newcolor = Hsl2Rgb(hbeg, sbeg, newl);
                                            shapeRange[i].Fill.ForeColor.RGB = newcolor;
                                        }
                                        return;
                                    }
                                }
                            }
                        }
                        // Outline version of the same remainder loop, reached when the fill test
                        // above did not return.
                        if (firshape.Type == MsoShapeType.msoLine && finshape.Type == MsoShapeType.msoLine || firshape.Fill.Visible == MsoTriState.msoFalse && firshape.Line.Visible == MsoTriState.msoTrue && finshape.Fill.Visible == MsoTriState.msoFalse && finshape.Line.Visible == MsoTriState.msoTrue)
                        {
                            for (var i = 2; i < num; i++)
                            {
                                var lstep = (i - 1) % (lfin - lbeg);
                                if (lfin - lbeg < 0)
                                {
                                    lstep = -lstep;
                                }//获取与据起始颜色的L值差值并求余数，若L值差值小于0则余数设置为负数
                                if (i <= Math.Abs(lfin - lbeg) + 1)
                                {
                                    lstep = (i) % (lfin - lbeg);
                                    if (lfin - lbeg < 0)
                                    {
                                        lstep = -lstep;
                                    }
                                }//对L值差值可以被整除的部分修改系数
                                // The offset's magnitude is below |lfin - lbeg| and its sign
                                // follows the direction of change, so every middle value stays
                                // between lbeg and lfin.
                                var newl = lbeg + lstep;
                                var newcolor = Hsl2Rgb(hbeg, sbeg, newl);
                                shapeRange[i].Line.ForeColor.RGB = newcolor;
                            }//填补无法被整除的部分
                        }
                    }
                }
            }
        }
    }
}
