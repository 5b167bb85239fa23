/*
 * Spreads saturation steps across a run of text characters or shapes, so the items between the
 * first and the last move from the first item's HSL saturation toward the last one's. The single
 * click handler picks its source by selection type: the selected text, the items of one selected
 * group, or a plain shape selection (including shapes picked inside a group). In each case it
 * reads the two end colors, unpacks them from the packed RGB integer and converts them with
 * Rgb2Hsl. It then writes Hsl2Rgb results to each item strictly between the ends, keeping the
 * first item's hue and lightness. The two end items are never recolored.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Core;

namespace OneKeyTools
{
    public partial class Ribbon1
    {
        /// <summary>
        /// Stops with a help message when nothing is selected, and with another message when the
        /// end saturations match. A selection that fits none of the branches changes nothing and
        /// shows no message, for example one plain shape without text, or two shapes.
        /// </summary>
        public void button41_Click(object sender, RibbonControlEventArgs e)
        {
            Selection selection = app.ActiveWindow.Selection;//对选定区域的引用Selection 
            if (selection.Type == PpSelectionType.ppSelectionNone)//如果啥都没选择
            {
                // The message lists four supported selections: at least three solid shapes whose
                // first is not a group, one group holding three shapes, three or more shapes
                // picked inside a group, or text.
                System.Windows.Forms.MessageBox.Show("支持的情形有：" + System.Environment.NewLine + "1.选中至少3个纯色形状，且第1个形状不能是组合" + System.Environment.NewLine + "2.只选中一个组合，且组合内有三个形状" + System.Environment.NewLine + "3.选中一个组合内三个以上形状" + System.Environment.NewLine + "4.选中文字");
                return;
            }
            // && binds tighter than ||, so this branch runs for a text selection, or for exactly
            // one selected shape whose text frame holds text; in the second case that shape's text
            // is what gets recolored.
            if (selection.Type == PpSelectionType.ppSelectionShapes && selection.ShapeRange.Count == 1 && selection.ShapeRange.HasTextFrame == MsoTriState.msoTrue && selection.ShapeRange.TextFrame.HasText == MsoTriState.msoTrue || selection.Type == PpSelectionType.ppSelectionText)//如果选中的是形状上的文字或形状内的文字
            {
                TextRange textRange = selection.TextRange;
                // LINQ Count on the string gives its char count, used both as the last character
                // position and as the item count in the step math below.
                int Total_Char_Count = textRange.Text.Count();
                // Only the first and last characters' colors are read; every character between
                // them is overwritten whatever its current color.
                int start_color = textRange.Characters(1, -1).Font.Color.RGB;//起始字体颜色
                int stop_color = textRange.Characters(Total_Char_Count, -1).Font.Color.RGB;//结束字体颜色

                // The RGB integer holds red in the low byte, green in the next and blue in the
                // third, so 33023 splits into r = 255, g = 128, b = 0.
                int start_r = start_color % 256;
                int start_g = start_color / 256 % 256;
                int start_b = start_color / 256 / 256 % 256;

                int stop_r = stop_color % 256;
                int stop_g = stop_color / 256 % 256;
                int stop_b = stop_color / 256 / 256 % 256;

                // The HSL result is unpacked the same way below: hue from the low byte, saturation
                // from the next, lightness from the third.
                int start_hsl = Rgb2Hsl(start_r, start_g, start_b);
                int stop_hsl = Rgb2Hsl(stop_r, stop_g, stop_b);

                int start_h = start_hsl % 256;
                int start_s = start_hsl / 256 % 256;
                int start_l = start_hsl / 256 / 256 % 256;

                int stop_h = stop_hsl % 256;
                int stop_s = stop_hsl / 256 % 256;
                int stop_l = stop_hsl / 256 / 256 % 256;

                //进行颜色补色操作
                if (stop_s - start_s == 0)
                {
                    // Equal saturations leave nothing to spread, so the click ends here before any
                    // character changes.
                    System.Windows.Forms.MessageBox.Show("所选的第一个和最后一个颜色的S值相同，不能进行S补色");
                    return;
                }
                else
                {
                    //如果相差颜色梯度大于等于字数间隔，比如8个字间有7个空格，第一个和第八个相减可以大于等于7
                    if (Math.Abs(stop_s - start_s) >= Total_Char_Count - 1)
                    {
                        // Integer division truncates toward zero, so the step keeps the sign of
                        // the difference and the last gap takes the remainder: start_s 40, stop_s
                        // 100 and 8 characters give 60 / 7 = 8, so characters 2 to 7 get 48, 56,
                        // 64, 72, 80 and 88, and the last keeps its own 100.
                        int color_s_sub = (stop_s - start_s) / (Total_Char_Count - 1);//两颜色之间的颜色s梯度
                                                                                             //第2-7个梯度颜色
                        for (int i = 2; i < Total_Char_Count; i++)
                        {
                            int sub_color_s_value = start_s + (i - 1) * color_s_sub;
                            // Hue and lightness come from the first character only; only
                            // saturation varies along the run.
                            int color_value = Hsl2Rgb(start_h, sub_color_s_value, start_l);
                            // The loop runs from 2 to Total_Char_Count - 1, so the first and last
                            // characters keep the colors they were read from.
                            textRange.Characters(i, -1).Font.Color.RGB = color_value;
                        }
                    }
                    else//如果相差颜色梯度小于字数间隔，比如8个字间有7个空格，第一个和第八个相减可以小于等于7，那么就重复赋值2个
                    {
                        // This branch runs when the saturation difference is smaller than the
                        // number of gaps, so a whole step per gap is impossible; the offsets then
                        // repeat, with magnitudes from 0 to |difference| - 1.
                        for (int i = 2; i < Total_Char_Count; i++)
                        {
                            // C# % takes the sign of the dividend, and i - 1 is positive, so this
                            // is never negative even when the difference is; the following lines
                            // flip it to follow the direction of the difference.
                            int repeat_offset = (i - 1) % (stop_s - start_s);//最大重复次数的取余
                            if (stop_s - start_s < 0)
                            {
                                repeat_offset = -repeat_offset;
                            }
                            //如果相差颜色梯度小于字数间隔，并且刚好i除尽相差颜色梯度，比如8个字间有7个空格，第一个和第八个相减为2，即2个颜色要重复3次，如果i=5，5%2=1，在重复补色时除尽了，会导致同样的颜色，故这里特殊处理下
                            if (i <= Math.Abs(stop_s - start_s) + 1)
                            {
                                // For the first |difference| + 1 positions the remainder is taken
                                // of i instead of i - 1. With 8 characters and a difference of 2,
                                // positions 2 to 7 get offsets 0, 1, 1, 0, 1, 0.
                                repeat_offset = i % (stop_s - start_s);
                                if (stop_s - start_s < 0)
                                {
                                    repeat_offset = -repeat_offset;
                                }
                            }
                            // With a difference of -2 the same pattern gives 0, -1, -1, 0, -1, 0,
                            // so saturation moves downward from start_s, still with the first
                            // character's hue and lightness.
                            int sub_color_s_value = start_s + repeat_offset;
                            int color_value = Hsl2Rgb(start_h, sub_color_s_value, start_l);
                            textRange.Characters(i, -1).Font.Color.RGB = color_value;
                        }
                    }
                }
            }
            else if (selection.Type == PpSelectionType.ppSelectionShapes && (selection.ShapeRange[1].Type == MsoShapeType.msoGroup && selection.ShapeRange.Count == 1 || (selection.ShapeRange[1].Type == MsoShapeType.msoFreeform || selection.ShapeRange[1].Type == MsoShapeType.msoAutoShape || selection.ShapeRange[1].Type == MsoShapeType.msoPicture || selection.ShapeRange[1].Type == MsoShapeType.msoLine) && selection.ShapeRange.Count >= 3))//如果选中的是件形状
            {
                // Reached for one selected group, or for at least three shapes whose first is a
                // freeform, auto shape, picture or line.
                ShapeRange shapeRange = selection.ShapeRange;
                // When the selection is made of shapes picked inside a group, the child range is
                // used in place of the top-level range.
                if (selection.HasChildShapeRange)//选中组合时
                {
                    shapeRange = selection.ChildShapeRange;//子形状
                }
                // This count sets both the index of the last item and the number of gaps in the
                // step math.
                int Total_Shape_Count = shapeRange.Count;
                // A lone group is recolored through its GroupItems, in group order, instead of
                // through the selection.
                if (Total_Shape_Count == 1 && shapeRange[1].Type == MsoShapeType.msoGroup)//选中组合时有且只有一个组合，则操作子形状
                {
                    // With fewer than three items there is no middle item to recolor, so the else
                    // branch reports this and stops.
                    if (shapeRange[1].GroupItems.Count >= 3)
                    {
                        Total_Shape_Count = shapeRange[1].GroupItems.Count;
                        // The ends are the group's first and last items by GroupItems index.
                        Shape first_shape = shapeRange[1].GroupItems[1];
                        Shape last_shape = shapeRange[1].GroupItems[Total_Shape_Count];
                        // If the ends are neither both filled shapes nor both outlines, both
                        // colors stay 0 and convert alike, so the equal-saturation check below
                        // ends the click.
                        int start_color = 0;
                        int stop_color = 0;
                        // Fill mode requires that both ends be auto shapes, freeforms or pictures
                        // with a visible fill; their fill colors are read here, and fill colors
                        // are written later.
                        if ((first_shape.Type == MsoShapeType.msoAutoShape || first_shape.Type == MsoShapeType.msoFreeform || first_shape.Type == MsoShapeType.msoPicture) && first_shape.Fill.Visible == MsoTriState.msoTrue && (last_shape.Type == MsoShapeType.msoAutoShape || last_shape.Type == MsoShapeType.msoFreeform || last_shape.Type == MsoShapeType.msoPicture) && last_shape.Fill.Visible == MsoTriState.msoTrue)
                        {
                            start_color = first_shape.Fill.ForeColor.RGB;
                            stop_color = last_shape.Fill.ForeColor.RGB;
                        }
                        // Line mode needs both ends to be lines, or both to have no fill but a
                        // visible outline. This cannot hold at the same time as fill mode, which
                        // needs a non-line type and a visible fill, so at most one color source is
                        // chosen.
                        if ((first_shape.Type == MsoShapeType.msoLine && last_shape.Type == MsoShapeType.msoLine) || (first_shape.Fill.Visible == MsoTriState.msoFalse && first_shape.Line.Visible == MsoTriState.msoTrue && last_shape.Fill.Visible == MsoTriState.msoFalse && last_shape.Line.Visible == MsoTriState.msoTrue))
                        {
                            start_color = first_shape.Line.ForeColor.RGB;
                            stop_color = last_shape.Line.ForeColor.RGB;
                        }
                        // Same byte unpacking and HSL conversion as the text branch, with the
                        // group's end colors.
                        int start_r = start_color % 256;
                        int start_g = start_color / 256 % 256;
                        int start_b = start_color / 256 / 256 % 256;

                        int stop_r = stop_color % 256;
                        int stop_g = stop_color / 256 % 256;
                        int stop_b = stop_color / 256 / 256 % 256;

                        int start_hsl = Rgb2Hsl(start_r, start_g, start_b);
                        int stop_hsl = Rgb2Hsl(stop_r, stop_g, stop_b);

                        int start_h = start_hsl % 256;
                        int start_s = start_hsl / 256 % 256;
                        int start_l = start_hsl / 256 / 256 % 256;

                        int stop_h = stop_hsl % 256;
                        int stop_s = stop_hsl / 256 % 256;
                        int stop_l = stop_hsl / 256 / 256 % 256;

                        //进行颜色补色操作
                        if (stop_s - start_s == 0)
                        {
                            // No group item has been changed when this stop is reached.
                            System.Windows.Forms.MessageBox.Show("所选的第一个和最后一个颜色的S值相同，不能进行S补色");
                            return;
                        }
                        else
                        {
                            //如果相差颜色梯度大于等于形状数间隔，比如8个字间有7个空格，第一个和第八个相减可以大于等于7
                            if (Math.Abs(stop_s - start_s) >= Total_Shape_Count - 1)
                            {
                                // Same truncating step as in the text branch, with the group's
                                // item count as the number of items.
                                int color_s_sub = (stop_s - start_s) / (Total_Shape_Count - 1);//两颜色之间的颜色s梯度
                                                                                                      //第2-7个梯度颜色
                                if ((first_shape.Type == MsoShapeType.msoAutoShape || first_shape.Type == MsoShapeType.msoFreeform || first_shape.Type == MsoShapeType.msoPicture) && first_shape.Fill.Visible == MsoTriState.msoTrue && (last_shape.Type == MsoShapeType.msoAutoShape || last_shape.Type == MsoShapeType.msoFreeform || last_shape.Type == MsoShapeType.msoPicture) && last_shape.Fill.Visible == MsoTriState.msoTrue)
                                {
                                    // Only the two ends' types and visibility were checked; the
                                    // middle items 2 to count - 1 are written as they are.
                                    for (int i = 2; i < Total_Shape_Count; i++)
                                    {
                                        int sub_color_s_value = start_s + (i - 1) * color_s_sub;
                                        int color_value = Hsl2Rgb(start_h, sub_color_s_value, start_l);
                                        shapeRange[1].GroupItems[i].Fill.ForeColor.RGB = color_value;
                                    }
                                }
                                // Re-tests the same line-mode condition used when reading, so the
                                // writes go to the same kind of color the ends were read from.
                                if ((first_shape.Type == MsoShapeType.msoLine && last_shape.Type == MsoShapeType.msoLine) || (first_shape.Fill.Visible == MsoTriState.msoFalse && first_shape.Line.Visible == MsoTriState.msoTrue && last_shape.Fill.Visible == MsoTriState.msoFalse && last_shape.Line.Visible == MsoTriState.msoTrue))
                                {
                                    for (int i = 2; i < Total_Shape_Count; i++)
                                    {
                                        int sub_color_s_value = start_s + (i - 1) * color_s_sub;
                                        int color_value = Hsl2Rgb(start_h, sub_color_s_value, start_l);
                                        shapeRange[1].GroupItems[i].Line.ForeColor.RGB = color_value;
                                    }
                                }
                            }
                            else//如果相差颜色梯度小于形状间隔，比如8个形状间有7个空格，第一个和第八个相减可以小于等于7，那么就重复赋值2个
                            {
                                // Same repeating offset pattern as in the text branch, written to
                                // the fill colors of the middle group items.
                                if ((first_shape.Type == MsoShapeType.msoAutoShape || first_shape.Type == MsoShapeType.msoFreeform || first_shape.Type == MsoShapeType.msoPicture) && first_shape.Fill.Visible == MsoTriState.msoTrue && (last_shape.Type == MsoShapeType.msoAutoShape || last_shape.Type == MsoShapeType.msoFreeform || last_shape.Type == MsoShapeType.msoPicture) && last_shape.Fill.Visible == MsoTriState.msoTrue)
                                {
                                    for (int i = 2; i < Total_Shape_Count; i++)
                                    {
                                        int repeat_offset = (i - 1) % (stop_s - start_s);//最大重复次数的取余
                                        if (stop_s - start_s < 0)
                                        {
                                            repeat_offset = -repeat_offset;
                                        }
                                        //如果相差颜色梯度小于字数间隔，并且刚好i除尽相差颜色梯度，比如8个字间有7个空格，第一个和第八个相减为2，即2个颜色要重复3次，如果i=5，5%2=1，在重复补色时除尽了，会导致同样的颜色，故这里特殊处理下
                                        if (i <= Math.Abs(stop_s - start_s) + 1)
                                        {
                                            repeat_offset = i % (stop_s - start_s);
                                            if (stop_s - start_s < 0)
                                            {
                                                repeat_offset = -repeat_offset;
                                            }
                                        }
                                        int sub_color_s_value = start_s + repeat_offset;
                                        int color_value = Hsl2Rgb(start_h, sub_color_s_value, start_l);
                                        shapeRange[1].GroupItems[i].Fill.ForeColor.RGB = color_value;
                                    }
                                }
                                // The same offsets again, this time written to the outline colors
                                // of the middle group items.
                                if ((first_shape.Type == MsoShapeType.msoLine && last_shape.Type == MsoShapeType.msoLine) || (first_shape.Fill.Visible == MsoTriState.msoFalse && first_shape.Line.Visible == MsoTriState.msoTrue && last_shape.Fill.Visible == MsoTriState.msoFalse && last_shape.Line.Visible == MsoTriState.msoTrue))
                                {
                                    for (int i = 2; i < Total_Shape_Count; i++)
                                    {
                                        int repeat_offset = (i - 1) % (stop_s - start_s);//最大重复次数的取余
                                        if (stop_s - start_s < 0)
                                        {
                                            repeat_offset = -repeat_offset;
                                        }
                                        //如果相差颜色梯度小于字数间隔，并且刚好i除尽相差颜色梯度，比如8个字间有7个空格，第一个和第八个相减为2，即2个颜色要重复3次，如果i=5，5%2=1，在重复补色时除尽了，会导致同样的颜色，故这里特殊处理下
                                        if (i <= Math.Abs(stop_s - start_s) + 1)
                                        {
                                            repeat_offset = i % (stop_s - start_s);
                                            if (stop_s - start_s < 0)
                                            {
                                                repeat_offset = -repeat_offset;
                                            }
                                        }
                                        int sub_color_s_value = start_s + repeat_offset;
                                        int color_value = Hsl2Rgb(start_h, sub_color_s_value, start_l);
                                        shapeRange[1].GroupItems[i].Line.ForeColor.RGB = color_value;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A group with one or two items ends here, unchanged.
                        System.Windows.Forms.MessageBox.Show("组合内需有三个以上形状");
                        return;
                    }
                }
                else
                {
                    // For a plain or child-shape selection, the ends are the first and last shapes
                    // in the range's own order, and the middle shapes are those between them in
                    // that order.
                    Shape first_shape = shapeRange[1];
                    Shape last_shape = shapeRange[Total_Shape_Count];
                    int start_color = 0;
                    int stop_color = 0;
                    // Same fill-mode and line-mode choice as in the group branch, read from the
                    // first and last selected shapes.
                    if ((first_shape.Type == MsoShapeType.msoAutoShape || first_shape.Type == MsoShapeType.msoFreeform || first_shape.Type == MsoShapeType.msoPicture) && first_shape.Fill.Visible == MsoTriState.msoTrue && (last_shape.Type == MsoShapeType.msoAutoShape || last_shape.Type == MsoShapeType.msoFreeform || last_shape.Type == MsoShapeType.msoPicture) && last_shape.Fill.Visible == MsoTriState.msoTrue)
                    {
                        start_color = first_shape.Fill.ForeColor.RGB;
                        stop_color = last_shape.Fill.ForeColor.RGB;
                    }
                    if ((first_shape.Type == MsoShapeType.msoLine && last_shape.Type == MsoShapeType.msoLine) || (first_shape.Fill.Visible == MsoTriState.msoFalse && first_shape.Line.Visible == MsoTriState.msoTrue && last_shape.Fill.Visible == MsoTriState.msoFalse && last_shape.Line.Visible == MsoTriState.msoTrue))
                    {
                        start_color = first_shape.Line.ForeColor.RGB;
                        stop_color = last_shape.Line.ForeColor.RGB;
                    }
                    // Same unpacking as above; as before, only start_h, start_s, start_l and
                    // stop_s feed the results.
                    int start_r = start_color % 256;
                    int start_g = start_color / 256 % 256;
                    int start_b = start_color / 256 / 256 % 256;

                    int stop_r = stop_color % 256;
                    int stop_g = stop_color / 256 % 256;
                    int stop_b = stop_color / 256 / 256 % 256;

                    int start_hsl = Rgb2Hsl(start_r, start_g, start_b);
                    int stop_hsl = Rgb2Hsl(stop_r, stop_g, stop_b);

                    int start_h = start_hsl % 256;
                    int start_s = start_hsl / 256 % 256;
                    int start_l = start_hsl / 256 / 256 % 256;

                    int stop_h = stop_hsl % 256;
                    int stop_s = stop_hsl / 256 % 256;
                    int stop_l = stop_hsl / 256 / 256 % 256;

                    //进行颜色补色操作
                    if (stop_s - start_s == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("所选的第一个和最后一个颜色的H值相同，不能进行H补色");
                        return;
                    }
                    else
                    {
                        //如果相差颜色梯度大于等于形状数间隔，比如8个字间有7个空格，第一个和第八个相减可以大于等于7
                        if (Math.Abs(stop_s - start_s) >= Total_Shape_Count - 1)
                        {
                            // Same truncating step; with exactly three shapes and a difference of
                            // 60, the step is 30 and only shape 2 changes, to start_s + 30.
                            int color_s_sub = (stop_s - start_s) / (Total_Shape_Count - 1);//两颜色之间的颜色s梯度
                                                                                                  //第2-7个梯度颜色
                            if ((first_shape.Type == MsoShapeType.msoAutoShape || first_shape.Type == MsoShapeType.msoFreeform || first_shape.Type == MsoShapeType.msoPicture) && first_shape.Fill.Visible == MsoTriState.msoTrue && (last_shape.Type == MsoShapeType.msoAutoShape || last_shape.Type == MsoShapeType.msoFreeform || last_shape.Type == MsoShapeType.msoPicture) && last_shape.Fill.Visible == MsoTriState.msoTrue)
                            {
                                // Middle shapes 2 to count - 1 get fill colors; the ends keep
                                // theirs.
                                for (int i = 2; i < Total_Shape_Count; i++)
                                {
                                    int sub_color_s_value = start_s + (i - 1) * color_s_sub;
                                    int color_value = Hsl2Rgb(start_h, sub_color_s_value, start_l);
                                    // shapeRange is indexed directly here, unlike the group
                                    // branch, which goes through GroupItems.
                                    shapeRange[i].Fill.ForeColor.RGB = color_value;
                                }
                            }
                            if ((first_shape.Type == MsoShapeType.msoLine && last_shape.Type == MsoShapeType.msoLine) || (first_shape.Fill.Visible == MsoTriState.msoFalse && first_shape.Line.Visible == MsoTriState.msoTrue && last_shape.Fill.Visible == MsoTriState.msoFalse && last_shape.Line.Visible == MsoTriState.msoTrue))
                            {
                                // Outline colors of the middle shapes, for line mode, using the
                                // same step.
                                for (int i = 2; i < Total_Shape_Count; i++)
                                {
                                    int sub_color_s_value = start_s + (i - 1) * color_s_sub;
                                    int color_value = Hsl2Rgb(start_h, sub_color_s_value, start_l);
                                    shapeRange[i].Line.ForeColor.RGB = color_value;
                                }
                            }
                        }
                        else//如果相差颜色梯度小于形状间隔，比如8个形状间有7个空格，第一个和第八个相减可以小于等于7，那么就重复赋值2个
                        {
                            // Repeating offset pattern over the selected shapes' fill colors, for
                            // differences smaller than the number of gaps.
                            if ((first_shape.Type == MsoShapeType.msoAutoShape || first_shape.Type == MsoShapeType.msoFreeform || first_shape.Type == MsoShapeType.msoPicture) && first_shape.Fill.Visible == MsoTriState.msoTrue && (last_shape.Type == MsoShapeType.msoAutoShape || last_shape.Type == MsoShapeType.msoFreeform || last_shape.Type == MsoShapeType.msoPicture) && last_shape.Fill.Visible == MsoTriState.msoTrue)
                            {
                                for (int i = 2; i < Total_Shape_Count; i++)
                                {
                                    // Non-negative because i - 1 is positive; it is flipped below
                                    // when the difference is negative.
                                    int repeat_offset = (i - 1) % (stop_s - start_s);//最大重复次数的取余
                                    if (stop_s - start_s < 0)
                                    {
                                        repeat_offset = -repeat_offset;
                                    }
                                    //如果相差颜色梯度小于字数间隔，并且刚好i除尽相差颜色梯度，比如8个字间有7个空格，第一个和第八个相减为2，即2个颜色要重复3次，如果i=5，5%2=1，在重复补色时除尽了，会导致同样的颜色，故这里特殊处理下
                                    if (i <= Math.Abs(stop_s - start_s) + 1)
                                    {
                                        // Positions up to |difference| + 1 use i instead of i - 1,
                                        // giving the 0, 1, 1, 0, 1, 0 sequence for 8 shapes and a
                                        // difference of 2.
                                        repeat_offset = i % (stop_s - start_s);
                                        if (stop_s - start_s < 0)
                                        {
                                            repeat_offset = -repeat_offset;
                                        }
                                    }
                                    int sub_color_s_value = start_s + repeat_offset;
                                    int color_value = Hsl2Rgb(start_h, sub_color_s_value, start_l);
                                    // Each write keeps the first shape's hue and lightness and
                                    // changes only the saturation.
                                    shapeRange[i].Fill.ForeColor.RGB = color_value;
                                }
                            }
                            // The same offsets go to outline colors when the ends were read as
                            // lines or unfilled outlines.
                            if ((first_shape.Type == MsoShapeType.msoLine && last_shape.Type == MsoShapeType.msoLine) || (first_shape.Fill.Visible == MsoTriState.msoFalse && first_shape.Line.Visible == MsoTriState.msoTrue && last_shape.Fill.Visible == MsoTriState.msoFalse && last_shape.Line.Visible == MsoTriState.msoTrue))
                            {
                                for (int i = 2; i < Total_Shape_Count; i++)
                                {
                                    int repeat_offset = (i - 1) % (stop_s - start_s);//最大重复次数的取余
                                    if (stop_s - start_s < 0)
                                    {
                                        repeat_offset = -repeat_offset;
                                    }
                                    //如果相差颜色梯度小于字数间隔，并且刚好i除尽相差颜色梯度，比如8个字间有7个空格，第一个和第八个相减为2，即2个颜色要重复3次，如果i=5，5%2=1，在重复补色时除尽了，会导致同样的颜色，故这里特殊处理下
                                    if (i <= Math.Abs(stop_s - start_s) + 1)
                                    {
                                        repeat_offset = i % (stop_s - start_s);
                                        if (stop_s - start_s < 0)
                                        {
                                            repeat_offset = -repeat_offset;
                                        }
                                    }
                                    int sub_color_s_value = start_s + repeat_offset;
                                    int color_value = Hsl2Rgb(start_h, sub_color_s_value, start_l);
                                    // Only the middle shapes' outline colors are written; fill is
                                    // left untouched in this mode.
                                    shapeRange[i].Line.ForeColor.RGB = color_value;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
