/*
 * Ribbon click handlers in the partial Ribbon1 class act on the active PowerPoint window's
 * selection. They make characters or shapes the same size, grade sizes evenly up or down, spread
 * rotations evenly, split text boxes into paragraphs or single characters, and gather text from
 * shapes or slides into one new text box. Each handler reads app.ActiveWindow.Selection when it
 * runs, and the shape handlers switch to ChildShapeRange when shapes inside a group are selected.
 * A single selected group is handled through its GroupItems, and index order within a range
 * decides which item is the reference or gets the end values. Other buttons open a tool form
 * non-modally and disable themselves.
 */
using System;
using System.Linq;


using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office;
using Microsoft.Office.Core;

using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using System.Windows.Forms;

using System.Diagnostics;
using System.Xml; //读写XML的类库

namespace OneKeyTools
{
public partial class Ribbon1 : RibbonBase
    {
        #region 设置
        /// <summary>
        /// Makes sizes uniform using the first item as the reference. In one text box or a text
        /// selection, every character gets the first character's font size. In a group or a
        /// selection of two or more shapes, every other item is resized about its own center to the
        /// first item's height and width.
        /// </summary>
        private void splitButton5_Click(object sender, RibbonControlEventArgs e)
        {
            PowerPoint.Selection sel = app.ActiveWindow.Selection;
            if (sel.Type == PowerPoint.PpSelectionType.ppSelectionNone)
            {
                MessageBox.Show("请至少选择2个形状或1个文本框");
                return;
            }
            //只选中1个文本框
            else if ((sel.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
                && (sel.ShapeRange.Count == 1)
                && (sel.ShapeRange.HasTextFrame == MsoTriState.msoTrue)
                && (sel.ShapeRange.TextFrame.HasText == MsoTriState.msoTrue)
                || (sel.Type == PowerPoint.PpSelectionType.ppSelectionText))
            {
                // Because && binds tighter than ||, this branch runs either for a single selected
                // shape that holds text or for any text selection inside a box; sel.TextRange then
                // covers that text.
                PowerPoint.TextRange trng = sel.TextRange;
                float fontSize = trng.Characters(1, -1).Font.Size;
                // Text.Count() counts the characters of the string, line breaks included, to match
                // the 1-based Characters positions; with one character the loop body never runs.
                for (int i = 2; i <= trng.Text.Count(); i++)
                {
                    trng.Characters(i, -1).Font.Size = fontSize;
                }

                return;
            }
            //选中了多个形状或组合/组合子形状
            PowerPoint.ShapeRange shapeRng = sel.ShapeRange;
            // After the user clicks into a group and selects shapes inside it, ChildShapeRange
            // holds those inner shapes, so the resize applies to them rather than to the whole
            // group.
            if (sel.HasChildShapeRange == true)
            {
                shapeRng = sel.ChildShapeRange;
            }
            int shapeCount = shapeRng.Count;
            //如果选中一个组合
            if (shapeCount == 1)
            {
                // A lone shape is only handled when it is a group; its members then act like a
                // multi-shape selection, with GroupItems[1] as the reference.
                if (shapeRng[1].Type == MsoShapeType.msoGroup)
                {
                    for (int i = 2; i <= shapeRng[1].GroupItems.Count; i++)
                    {

                        // Top and Left are shifted before Height and Width change, while the old
                        // size is still in place, so the center stays put: an item at Top 100 with
                        // Height 40 and a reference Height of 20 moves to Top 110 and becomes 20
                        // high, keeping its center at 120.
                        shapeRng[1].GroupItems[i].Top = shapeRng[1].GroupItems[i].Top + shapeRng[1].GroupItems[i].Height / 2 - shapeRng[1].GroupItems[1].Height / 2;
                        shapeRng[1].GroupItems[i].Left = shapeRng[1].GroupItems[i].Left + shapeRng[1].GroupItems[i].Width / 2 - shapeRng[1].GroupItems[1].Width / 2;
                        shapeRng[1].GroupItems[i].Height = shapeRng[1].GroupItems[1].Height;
                        shapeRng[1].GroupItems[i].Width = shapeRng[1].GroupItems[1].Width;

                    }
                    return;
                }
                else
                {
                    MessageBox.Show("请选中一个组合或者两个以上形状");
                    return;
                }

            }
            //选中多个形状
            else if (shapeCount >= 2)
            {
                for (int i = 2; i <= shapeCount; i++)
                {
                    // Same center-keeping resize as the group case, with shapeRng[1] as the
                    // reference; shapes are resized where they stand, not aligned to each other.
                    shapeRng[i].Top = shapeRng[i].Top + shapeRng[i].Height / 2 - shapeRng[1].Height / 2;
                    shapeRng[i].Left = shapeRng[i].Left + shapeRng[i].Width / 2 - shapeRng[1].Width / 2;
                    shapeRng[i].Height = shapeRng[1].Height;
                    shapeRng[i].Width = shapeRng[1].Width;

                }
            }
        }

        /// <summary>
        /// Grades sizes upward in index order. Character font sizes, or the heights and widths of
        /// group members or selected shapes, are spaced evenly from the smallest to the largest
        /// value already present.
        /// </summary>
        public void button21_Click(object sender, RibbonControlEventArgs e)
        {
            PowerPoint.Selection sel = app.ActiveWindow.Selection;
            if (sel.Type == PowerPoint.PpSelectionType.ppSelectionNone)
            {
                MessageBox.Show("请至少选择2个形状或1个文本框");
                return;
            }
            //只选中1个文本框
            else if ((sel.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
                && (sel.ShapeRange.Count == 1)
                && (sel.ShapeRange.HasTextFrame == MsoTriState.msoTrue)
                && (sel.ShapeRange.TextFrame.HasText == MsoTriState.msoTrue)
                || (sel.Type == PowerPoint.PpSelectionType.ppSelectionText))
            {
                PowerPoint.TextRange trng = sel.TextRange;
                // Both ends start at the first character and are widened by the loop, so the range
                // spans the smallest and largest sizes in the text.
                float minFS = trng.Characters(1, -1).Font.Size;
                float maxFS = trng.Characters(1, -1).Font.Size;
                for (int i = 2; i <= trng.Text.Count(); i++)
                {
                    float cFS = trng.Characters(i, -1).Font.Size;
                    minFS = Math.Min(cFS, minFS);
                    maxFS = Math.Max(cFS, maxFS);
                }
                // Equal ends mean there is nothing to grade; this also covers a single character,
                // so the division by Count() - 1 below never divides by zero.
                if (minFS == maxFS)
                {
                    MessageBox.Show("请先改变一个字符的字号");
                    return;
                }
                // Step of the even progression: 5 characters with sizes between 10 and 30 give d =
                // 5, and the loop writes 10, 15, 20, 25, 30.
                float d = ((maxFS - minFS) / (trng.Text.Count() - 1));
                // Positions are visited in rising order, so the size left on position i is the one
                // written in iteration i.
                for (int i = 1; i <= trng.Text.Count(); i++)
                {
                    trng.Characters(i, -1).Font.Size = minFS + d * (i - 1);
                }
                return;
            }
            //选中了多个形状或组合/组合子形状
            PowerPoint.ShapeRange shapeRng = sel.ShapeRange;
            if (sel.HasChildShapeRange == true)
            {
                shapeRng = sel.ChildShapeRange;
            }
            int shapeCount = shapeRng.Count;
            //单选
            if (shapeCount == 1)
            {
                if (shapeRng[1].Type == MsoShapeType.msoGroup)
                {
                    // Heights and widths get separate minima and maxima and are interpolated
                    // independently, so an item's aspect ratio can change.
                    float minHeight = shapeRng[1].GroupItems[1].Height;
                    float maxHeight = shapeRng[1].GroupItems[1].Height;
                    float minWidth = shapeRng[1].GroupItems[1].Width;
                    float maxWidth = shapeRng[1].GroupItems[1].Width;
                    for (int i = 2; i <= shapeRng[1].GroupItems.Count; i++)
                    {
                        float h = shapeRng[1].GroupItems[i].Height;
                        float w = shapeRng[1].GroupItems[i].Width;
                        minHeight = Math.Min(h, minHeight);
                        maxHeight = Math.Max(h, maxHeight);
                        minWidth = Math.Min(w, minWidth);
                        maxWidth = Math.Max(w, maxWidth);
                    }

                    // The spread is divided into Count - 1 equal steps between the two ends; when
                    // all heights are equal, dh is 0 and every item keeps that height.
                    float dh = (maxHeight - minHeight) / (shapeRng[1].GroupItems.Count - 1);
                    float dw = (maxWidth - minWidth) / (shapeRng[1].GroupItems.Count - 1);

                    for (int i = 1; i <= shapeRng[1].GroupItems.Count; i++)
                    {

                        // The old height is kept so Top can move by half the change and keep the
                        // vertical center: a height of 50 set to 30 moves Top down by 10.
                        float oldHeight = shapeRng[1].GroupItems[i].Height;
                        shapeRng[1].GroupItems[i].Height = minHeight + dh * (i - 1);
                        // This reads back the height that was just assigned, so the offset uses
                        // the actual new size.
                        shapeRng[1].GroupItems[i].Top = shapeRng[1].GroupItems[i].Top - ((shapeRng[1].GroupItems[i].Height - oldHeight) / 2);

                        float oldWidth = shapeRng[1].GroupItems[i].Width;
                        shapeRng[1].GroupItems[i].Width = minWidth + dw * (i - 1);
                        shapeRng[1].GroupItems[i].Left = shapeRng[1].GroupItems[i].Left - ((shapeRng[1].GroupItems[i].Width - oldWidth) / 2);

                    }

                    return;
                }
                else
                {
                    MessageBox.Show("请选中一个组合或者两个以上形状");
                    return;
                }

            }
            else if (shapeCount >= 2)
            {

                // Values are handed out by range index, not by position on the slide: heights 10,
                // 50, 30 give dh = 20, so shapes 1, 2, 3 become 10, 30, 50.
                float minHeight = shapeRng[1].Height;
                float maxHeight = shapeRng[1].Height;
                float minWidth = shapeRng[1].Width;
                float maxWidth = shapeRng[1].Width;
                for (int i = 2; i <= shapeCount; i++)
                {
                    float h = shapeRng[i].Height;
                    float w = shapeRng[i].Width;
                    minHeight = Math.Min(h, minHeight);
                    maxHeight = Math.Max(h, maxHeight);
                    minWidth = Math.Min(w, minWidth);
                    maxWidth = Math.Max(w, maxWidth);
                }

                float dh = (maxHeight - minHeight) / (shapeCount - 1);
                float dw = (maxWidth - minWidth) / (shapeCount - 1);

                for (int i = 1; i <= shapeCount; i++)
                {

                    float oldHeight = shapeRng[i].Height;
                    shapeRng[i].Height = minHeight + dh * (i - 1);
                    // Shape 2 in that example goes from 50 to 30, so Top - (30 - 50) / 2 moves it
                    // 10 points down, keeping its center.
                    shapeRng[i].Top = shapeRng[i].Top - ((shapeRng[i].Height - oldHeight) / 2);

                    float oldWidth = shapeRng[i].Width;
                    shapeRng[i].Width = minWidth + dw * (i - 1);
                    shapeRng[i].Left = shapeRng[i].Left - ((shapeRng[i].Width - oldWidth) / 2);

                }

            }

        }

        /// <summary>
        /// Mirror of button21_Click: the same minimum, maximum and step are computed, but values
        /// are assigned from the largest down, so index 1 gets the maximum and the last index gets
        /// the minimum.
        /// </summary>
        public void button22_Click(object sender, RibbonControlEventArgs e)
        {
            PowerPoint.Selection sel = app.ActiveWindow.Selection;
            if (sel.Type == PowerPoint.PpSelectionType.ppSelectionNone)
            {
                MessageBox.Show("请至少选择2个形状或1个文本框");
                return;
            }
            //只选中1个文本框
            else if ((sel.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
                && (sel.ShapeRange.Count == 1)
                && (sel.ShapeRange.HasTextFrame == MsoTriState.msoTrue)
                && (sel.ShapeRange.TextFrame.HasText == MsoTriState.msoTrue)
                || (sel.Type == PowerPoint.PpSelectionType.ppSelectionText))
            {
                PowerPoint.TextRange trng = sel.TextRange;
                float minFS = trng.Characters(1, -1).Font.Size;
                float maxFS = trng.Characters(1, -1).Font.Size;
                for (int i = 2; i <= trng.Text.Count(); i++)
                {
                    float cFS = trng.Characters(i, -1).Font.Size;
                    minFS = Math.Min(cFS, minFS);
                    maxFS = Math.Max(cFS, maxFS);
                }
                if (minFS == maxFS)
                {
                    MessageBox.Show("请先改变一个字符的字号");
                    return;
                }
                float d = ((maxFS - minFS) / (trng.Text.Count() - 1));
                for (int i = 1; i <= trng.Text.Count(); i++)
                {
                    // With sizes between 10 and 30 over 5 characters, this writes 30, 25, 20, 15,
                    // 10.
                    trng.Characters(i, -1).Font.Size = maxFS - d * (i - 1);
                }
                return;
            }
            //选中了多个形状或组合/组合子形状
            PowerPoint.ShapeRange shapeRng = sel.ShapeRange;
            if (sel.HasChildShapeRange == true)
            {
                shapeRng = sel.ChildShapeRange;
            }
            int shapeCount = shapeRng.Count;
            //单选
            if (shapeCount == 1)
            {
                if (shapeRng[1].Type == MsoShapeType.msoGroup)
                {
                    float minHeight = shapeRng[1].GroupItems[1].Height;
                    float maxHeight = shapeRng[1].GroupItems[1].Height;
                    float minWidth = shapeRng[1].GroupItems[1].Width;
                    float maxWidth = shapeRng[1].GroupItems[1].Width;
                    for (int i = 2; i <= shapeRng[1].GroupItems.Count; i++)
                    {
                        float h = shapeRng[1].GroupItems[i].Height;
                        float w = shapeRng[1].GroupItems[i].Width;
                        minHeight = Math.Min(h, minHeight);
                        maxHeight = Math.Max(h, maxHeight);
                        minWidth = Math.Min(w, minWidth);
                        maxWidth = Math.Max(w, maxWidth);
                    }

                    float dh = (maxHeight - minHeight) / (shapeRng[1].GroupItems.Count - 1);
                    float dw = (maxWidth - minWidth) / (shapeRng[1].GroupItems.Count - 1);

                    for (int i = 1; i <= shapeRng[1].GroupItems.Count; i++)
                    {

                        float oldHeight = shapeRng[1].GroupItems[i].Height;
                        // First member gets maxHeight, each later one dh less; Top is then
                        // corrected by half the change as in the ascending version.
                        shapeRng[1].GroupItems[i].Height = maxHeight - dh * (i - 1);
                        shapeRng[1].GroupItems[i].Top = shapeRng[1].GroupItems[i].Top - ((shapeRng[1].GroupItems[i].Height - oldHeight) / 2);

                        float oldWidth = shapeRng[1].GroupItems[i].Width;
                        shapeRng[1].GroupItems[i].Width = maxWidth - dw * (i - 1);
                        shapeRng[1].GroupItems[i].Left = shapeRng[1].GroupItems[i].Left - ((shapeRng[1].GroupItems[i].Width - oldWidth) / 2);

                    }
                    return;
                }
                else
                {
                    MessageBox.Show("请选中一个组合或者两个以上形状");
                    return;
                }

            }
            else if (shapeCount >= 2)
            {

                float minHeight = shapeRng[1].Height;
                float maxHeight = shapeRng[1].Height;
                float minWidth = shapeRng[1].Width;
                float maxWidth = shapeRng[1].Width;
                for (int i = 2; i <= shapeCount; i++)
                {
                    float h = shapeRng[i].Height;
                    float w = shapeRng[i].Width;
                    minHeight = Math.Min(h, minHeight);
                    maxHeight = Math.Max(h, maxHeight);
                    minWidth = Math.Min(w, minWidth);
                    maxWidth = Math.Max(w, maxWidth);
                }

                float dh = (maxHeight - minHeight) / (shapeCount - 1);
                float dw = (maxWidth - minWidth) / (shapeCount - 1);

                for (int i = 1; i <= shapeCount; i++)
                {

                    float oldHeight = shapeRng[i].Height;
                    // Shapes 1, 2, 3 with heights 10, 50, 30 become 50, 30, 10 here.
                    shapeRng[i].Height = maxHeight - dh * (i - 1);
                    shapeRng[i].Top = shapeRng[i].Top - ((shapeRng[i].Height - oldHeight) / 2);

                    float oldWidth = shapeRng[i].Width;
                    shapeRng[i].Width = maxWidth - dw * (i - 1);
                    shapeRng[i].Left = shapeRng[i].Left - ((shapeRng[i].Width - oldWidth) / 2);


                }

            }

        }

        /// <summary>
        /// Same behavior as splitButton5_Click: text is set to the first character's font size, and
        /// shapes or group members are resized about their centers to the first item's size.
        /// </summary>
        public void button23_Click(object sender, RibbonControlEventArgs e)
        {
            PowerPoint.Selection sel = app.ActiveWindow.Selection;
            if (sel.Type == PowerPoint.PpSelectionType.ppSelectionNone)
            {
                MessageBox.Show("请至少选择2个形状或1个文本框");
                return;
            }
            //只选中1个文本框
            else if ((sel.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
                && (sel.ShapeRange.Count == 1)
                && (sel.ShapeRange.HasTextFrame == MsoTriState.msoTrue)
                && (sel.ShapeRange.TextFrame.HasText == MsoTriState.msoTrue)
                || (sel.Type == PowerPoint.PpSelectionType.ppSelectionText))
            {
                PowerPoint.TextRange trng = sel.TextRange;
                float fontSize = trng.Characters(1, -1).Font.Size;
                for (int i = 2; i <= trng.Text.Count(); i++)
                {
                    trng.Characters(i, -1).Font.Size = fontSize;
                }

                return;
            }
            //选中了多个形状或组合/组合子形状
            PowerPoint.ShapeRange shapeRng = sel.ShapeRange;
            if (sel.HasChildShapeRange == true)
            {
                shapeRng = sel.ChildShapeRange;
            }
            int shapeCount = shapeRng.Count;
            //如果选中一个组合
            if (shapeCount == 1)
            {
                if (shapeRng[1].Type == MsoShapeType.msoGroup)
                {
                    for (int i = 2; i <= shapeRng[1].GroupItems.Count; i++)
                    {

                        shapeRng[1].GroupItems[i].Top = shapeRng[1].GroupItems[i].Top + shapeRng[1].GroupItems[i].Height / 2 - shapeRng[1].GroupItems[1].Height / 2;
                        shapeRng[1].GroupItems[i].Left = shapeRng[1].GroupItems[i].Left + shapeRng[1].GroupItems[i].Width / 2 - shapeRng[1].GroupItems[1].Width / 2;
                        shapeRng[1].GroupItems[i].Height = shapeRng[1].GroupItems[1].Height;
                        shapeRng[1].GroupItems[i].Width = shapeRng[1].GroupItems[1].Width;

                    }
                    return;
                }
                else
                {
                    MessageBox.Show("请选中一个组合或者两个以上形状");
                    return;
                }

            }
            //选中多个形状
            else if (shapeCount >= 2)
            {
                for (int i = 2; i <= shapeCount; i++)
                {
                    shapeRng[i].Top = shapeRng[i].Top + shapeRng[i].Height / 2 - shapeRng[1].Height / 2;
                    shapeRng[i].Left = shapeRng[i].Left + shapeRng[i].Width / 2 - shapeRng[1].Width / 2;
                    shapeRng[i].Height = shapeRng[1].Height;
                    shapeRng[i].Width = shapeRng[1].Width;

                }
            }
        }

        //更多设置
        public void button20_Click(object sender, RibbonControlEventArgs e)
        {

            // The variable starts as null, so the test always passes and each click builds a new
            // Align_More form.
            Align_More objChildForm = null;
            if (objChildForm == null || objChildForm.IsDisposed)
            {
                objChildForm = new Align_More();
                IntPtr myHandle = Process.GetCurrentProcess().MainWindowHandle;
                NativeWindow MyNativeWindow = NativeWindow.FromHandle(myHandle);
                // Show opens the form non-modally, so PowerPoint stays usable while it is open.
                objChildForm.Show();

                // The button stays disabled, so this ribbon button cannot open a second form until
                // it is enabled again.
                button20.Enabled = false;

            }

        }
        #endregion
        #region 旋转
        //中间形状等角度旋转
        public void button24_Click(object sender, RibbonControlEventArgs e)
        {
            // Only the first and last items set the angle range; the items between them get evenly
            // spaced rotations.
            PowerPoint.Selection sel = app.ActiveWindow.Selection;
            if (sel.Type == PowerPoint.PpSelectionType.ppSelectionNone)
            {
                MessageBox.Show("请选中至少三个角度不同的形状");
                return;
            }
            //选中了多个形状或组合/组合子形状
            PowerPoint.ShapeRange shapeRng = sel.ShapeRange;
            if (sel.HasChildShapeRange == true)
            {
                shapeRng = sel.ChildShapeRange;
            }
            int shapeCount = shapeRng.Count;
            //如果选中一个组合
            if (shapeCount == 1)
            {
                // A group needs at least three members, since the two end members keep their
                // rotation and only the ones between change.
                if (shapeRng[1].Type == MsoShapeType.msoGroup && shapeRng[1].GroupItems.Count > 2)
                {

                    // Ends are the first and last items by index, not the smallest and largest
                    // angles, so dAngle may be negative.
                    float minAngle = shapeRng[1].GroupItems[1].Rotation;
                    float maxAngle = shapeRng[1].GroupItems[shapeRng[1].GroupItems.Count].Rotation;
                    // Raw Rotation values are interpolated: four shapes with ends at 0 and 90 give
                    // a step of 30, so the middle two get 30 and 60. Ends at 350 and 10 over three
                    // shapes give the middle one 180.
                    float dAngle = (maxAngle - minAngle) / (shapeRng[1].GroupItems.Count - 1);
                    // The loop stops before the last index, so both end items keep their own
                    // rotation.
                    for (int i = 2; i < shapeRng[1].GroupItems.Count; i++)
                    {

                        shapeRng[1].GroupItems[i].Rotation = minAngle + dAngle * (i - 1);

                    }
                    return;
                }
                else
                {
                    MessageBox.Show("组合内至少有三个角度不同的形状");
                    return;
                }

            }
            //选中多个形状
            else if (shapeCount >= 3)
            {

                // Same interpolation over the selected shapes; with ends at 0 and 90 and four
                // shapes, the inner ones get 30 and 60.
                float minAngle = shapeRng[1].Rotation;
                float maxAngle = shapeRng[shapeCount].Rotation;
                float dAngle = (maxAngle - minAngle) / (shapeCount - 1);
                for (int i = 2; i < shapeCount; i++)
                {

                    shapeRng[i].Rotation = minAngle + dAngle * (i - 1);

                }

            }
            else
            {
                // Reached for exactly two selected shapes, where there is no middle shape to
                // rotate.
                MessageBox.Show("请至少选中三个角度不同的形状");
            }
        }

        //更多设置
        public void button28_Click(object sender, RibbonControlEventArgs e)
        {

            // Same opening pattern as button20_Click: each click builds a new Rotation_More form,
            // shows it non-modally, and disables button28.
            Rotation_More objChildForm = null;
            if (objChildForm == null || objChildForm.IsDisposed)
            {
                objChildForm = new Rotation_More();
                IntPtr myHandle = Process.GetCurrentProcess().MainWindowHandle;
                NativeWindow MyNativeWindow = NativeWindow.FromHandle(myHandle);
                objChildForm.Show();

                button28.Enabled = false;

            }

        }



        #endregion
        #region  复制
        //矩阵式复制
        public void button29_Click(object sender, RibbonControlEventArgs e)
        {

            // Opens a Copy_Rectangle form non-modally and disables button29 while it is in use,
            // following the same pattern as the other tool buttons.
            Copy_Rectangle objChildForm = null;
            if (objChildForm == null || objChildForm.IsDisposed)
            {
                objChildForm = new Copy_Rectangle();
                IntPtr myHandle = Process.GetCurrentProcess().MainWindowHandle;
                NativeWindow MyNativeWindow = NativeWindow.FromHandle(myHandle);
                objChildForm.Show();

                button29.Enabled = false;

            }
        }
        //布尔运算
        public void button30_Click(object sender, RibbonControlEventArgs e)
        {

            // Opens a ControlPoints form non-modally and disables button30, following the same
            // pattern.
            ControlPoints objChildForm = null;
            if (objChildForm == null || objChildForm.IsDisposed)
            {
                objChildForm = new ControlPoints();
                IntPtr myHandle = Process.GetCurrentProcess().MainWindowHandle;
                NativeWindow MyNativeWindow = NativeWindow.FromHandle(myHandle);
                objChildForm.Show();

                button30.Enabled = false;

            }
        }
        #endregion
        #region Ink文本部分
        //断字符串
        public void button31_Click(object sender, RibbonControlEventArgs e)
        {
            // Splits each selected text box into one new text box per paragraph or line break. The
            // new boxes are stacked to the right of the source, and the source box stays
            // unchanged.
            PowerPoint.Selection sel = app.ActiveWindow.Selection;
            // New boxes are added to the slide shown in the active window.
            PowerPoint.Slide myslide = app.ActiveWindow.View.Slide;
            if (sel.Type == PowerPoint.PpSelectionType.ppSelectionNone)
            {
                MessageBox.Show("请选中至少1个文本框");
                return;
            }
            PowerPoint.ShapeRange shapeRng = sel.ShapeRange;
            if (sel.HasChildShapeRange == true)
            {
                shapeRng = sel.ChildShapeRange;
            }
            int shapes = shapeRng.Count;
            for (int j = 1; j <= shapes; j++)
            {
                PowerPoint.Shape thsShape = shapeRng[j];
                string contstr = thsShape.TextEffect.Text;
                // Both paragraph marks and vertical tab line breaks count as separators, so a box
                // with either one is split.
                if (contstr.Contains("\r") || contstr.Contains("\v"))
                {
                    // Split keeps empty entries, so two separators in a row produce an empty text
                    // box.
                    string[] sArray = contstr.Split('\r', '\v');
                    int length = sArray.Count();
                    // PickUp copies the source shape's formatting, and Apply pastes it onto each
                    // new box once its text is set.
                    thsShape.PickUp();
                    for (int i = 1; i <= length; i++)
                    {

                        // Each box starts at the source's right edge and takes an equal slice of
                        // its height: a source 90 high split into 3 gives tops at Top, Top + 30
                        // and Top + 60.
                        PowerPoint.Shape thsText = myslide.Shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, thsShape.Left + thsShape.Width, thsShape.Top + thsShape.Height * (i - 1) / length, thsShape.Width, thsShape.Height);
                        thsText.TextFrame.TextRange.Text = sArray[i - 1];
                        thsText.Apply();
                        // Autosize is switched on last, so each box shrinks or grows to fit its
                        // single line after the pasted formatting is in place.
                        thsText.TextFrame.AutoSize = PowerPoint.PpAutoSize.ppAutoSizeShapeToFitText;
                    }
                }
                else
                {
                    // Shown once for each selected shape that has no separator; the loop then goes
                    // on with the remaining shapes.
                    MessageBox.Show("存在没有分段的文本框");
                }
            }
        }
        //文本框内容合并到一起
        public void button32_Click(object sender, RibbonControlEventArgs e)
        {
            // Collects text into one new text box. It reads every shape with a text frame on the
            // selected slides, or in the selected shapes, and looks one level into groups.
            PowerPoint.Selection sel = app.ActiveWindow.Selection;
            PowerPoint.Slide myslide = app.ActiveWindow.View.Slide;
            if (sel.Type == PowerPoint.PpSelectionType.ppSelectionNone)
            {
                MessageBox.Show("请选中要合并的文本框，或者幻灯片");
                return;
            }
            else if (sel.Type == PowerPoint.PpSelectionType.ppSelectionSlides)
            {
                // The collecting box is placed at Left -200, off the left edge of the slide, 200
                // by 200, and autosizes to its text.
                PowerPoint.Shape thsText = myslide.Shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, -200, 0, 200, 200);
                thsText.TextFrame.AutoSize = PowerPoint.PpAutoSize.ppAutoSizeShapeToFitText;
                // The name lets the loops below skip this box and any earlier box named textcount,
                // because the new box is itself a shape on the current slide.
                thsText.Name = "textcount";
                // Starting from an empty string means the merged text begins with a line break,
                // since each piece is added as NewLine followed by its text.
                thsText.TextFrame.TextRange.Text = "";

                // Every selected slide is scanned, but the merged text always goes into the box on
                // the slide shown in the active window.
                foreach (PowerPoint.Slide slide in sel.SlideRange)
                {
                    for (int i = 1; i <= slide.Shapes.Count; i++)
                    {
                        PowerPoint.Shape tempshape = slide.Shapes[i];
                        if (tempshape.Type == MsoShapeType.msoGroup)
                        {
                            for (int j = 1; j <= tempshape.GroupItems.Count; j++)
                            {
                                // Only direct members of a group are checked; a group member
                                // without a text frame is skipped.
                                if (tempshape.GroupItems[j].HasTextFrame == MsoTriState.msoTrue && tempshape.GroupItems[j].Name != "textcount")
                                {
                                    // Each piece is appended by reading the whole current text
                                    // back and writing it again, so pieces stay in slide order and
                                    // then shape index order.
                                    thsText.TextFrame.TextRange.Text = thsText.TextFrame.TextRange.Text + Environment.NewLine + tempshape.GroupItems[j].TextFrame.TextRange.Text;
                                }
                            }
                        }
                        else
                        {
                            if (tempshape.HasTextFrame == MsoTriState.msoTrue && tempshape.Name != "textcount")
                            {
                                thsText.TextFrame.TextRange.Text = thsText.TextFrame.TextRange.Text + Environment.NewLine + tempshape.TextFrame.TextRange.Text;
                            }
                        }
                    }
                }
                // The finished box is selected so it can be moved onto the slide or copied; the
                // shapes branch below does not do this.
                thsText.Select();
            }
            // 选择的是一些形状，如：图形 文本框 表格 etc.
            else if (sel.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                // Same off-slide collecting box as in the slides branch, with the same name so it
                // is skipped if it is found among the shapes.
                PowerPoint.Shape thsText = myslide.Shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, -200, 0, 200, 200);
                thsText.TextFrame.AutoSize = PowerPoint.PpAutoSize.ppAutoSizeShapeToFitText;
                thsText.Name = "textcount";
                thsText.TextFrame.TextRange.Text = "";
                // 获取选定形状的范围
                PowerPoint.ShapeRange shapeRange = sel.ShapeRange;
                // When shapes inside a group are selected, only those inner shapes are read, not
                // the rest of the group.
                if (sel.HasChildShapeRange == true)
                {
                    shapeRange = sel.ChildShapeRange;
                }
                // 获取选定形状的总数量
                int shapesCount = shapeRange.Count;
                // 遍历选定的形状
                for (int i = 1; i <= shapesCount; i++)
                {
                    PowerPoint.Shape tempshape = shapeRange[i];
                    if (tempshape.Type == MsoShapeType.msoGroup)
                    {
                        for (int j = 1; j <= tempshape.GroupItems.Count; j++)
                        {

                            // Groups are handled as in the slides branch: members with a text
                            // frame are appended one by one in GroupItems order.
                            if (tempshape.GroupItems[j].HasTextFrame == MsoTriState.msoTrue && tempshape.GroupItems[j].Name != "textcount")
                            {
                                thsText.TextFrame.TextRange.Text = thsText.TextFrame.TextRange.Text + Environment.NewLine + tempshape.GroupItems[j].TextFrame.TextRange.Text;
                            }
                        }
                    }
                    else
                    {
                        if (tempshape.HasTextFrame == MsoTriState.msoTrue && tempshape.Name != "textcount")
                        {
                            thsText.TextFrame.TextRange.Text = thsText.TextFrame.TextRange.Text + Environment.NewLine + tempshape.TextFrame.TextRange.Text;
                        }
                    }

                }
            }
        }
        //把文本拆为单字
        public void button33_Click(object sender, RibbonControlEventArgs e)
        {
            // Splits each selected text box into one 24 by 20 text box per character, laid out in
            // a row to the right of the source. Each new box keeps the source shape's formatting
            // and some font settings of its own character.
            PowerPoint.Selection sel = app.ActiveWindow.Selection;
            PowerPoint.Slide myslide = app.ActiveWindow.View.Slide;
            if (sel.Type == PowerPoint.PpSelectionType.ppSelectionNone)
            {
                MessageBox.Show("请选中至少1个文本框");
                return;
            }
            PowerPoint.ShapeRange shapeRng = sel.ShapeRange;
            if (sel.HasChildShapeRange == true)
            {
                shapeRng = sel.ChildShapeRange;
            }
            int shapes = shapeRng.Count;
            for (int j = 1; j <= shapes; j++)
            {
                PowerPoint.Shape thsShape = shapeRng[j];
                string thstext = thsShape.TextEffect.Text;
                // Every character of the string gets a box, including spaces and line breaks;
                // empty text produces no boxes.
                int length = thstext.Length;
                thsShape.PickUp();
                for (int i = 1; i <= length; i++)
                {

                    // Boxes are spaced 24 points apart starting at the source's right edge: with
                    // Left 100 and Width 50, the first two go at 150 and 174, all at the source's
                    // Top.
                    PowerPoint.Shape thsText = myslide.Shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, thsShape.Left + thsShape.Width + 24 * (i - 1), thsShape.Top, 24, 20);
                    thsText.TextFrame.TextRange.Text = thstext.Substring(i - 1, 1);
                    // Apply pastes the whole picked-up shape format first, so the font settings
                    // copied after it are not overwritten by it.
                    thsText.Apply();
                    // Size, Latin and East Asian font names, fill color and transparency are read
                    // from the source's TextFrame2 range indexed at i, the same position as the
                    // character placed in this box.
                    thsText.TextFrame2.TextRange.Font.Size = thsShape.TextFrame2.TextRange[i, -1].Font.Size;
                    thsText.TextFrame2.TextRange.Font.Name = thsShape.TextFrame2.TextRange[i, -1].Font.Name;
                    thsText.TextFrame2.TextRange.Font.NameFarEast = thsShape.TextFrame2.TextRange[i, -1].Font.NameFarEast;
                    thsText.TextFrame2.TextRange.Font.Fill.ForeColor.RGB = thsShape.TextFrame2.TextRange[i, -1].Font.Fill.ForeColor.RGB;
                    thsText.TextFrame2.TextRange.Font.Fill.Transparency = thsShape.TextFrame2.TextRange[i, -1].Font.Fill.Transparency;
                    // Autosize is turned on after the font changes, so the box fits the
                    // character's final size rather than the initial 24 by 20.
                    thsText.TextFrame.AutoSize = PowerPoint.PpAutoSize.ppAutoSizeShapeToFitText;
                }


            }
        }




        #endregion
    }
}
