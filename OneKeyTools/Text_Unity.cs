/*
 * A dialog that sets one font name and one size on all text in the current PowerPoint selection;
 * the name goes to both the Latin and the East Asian font. The button handler first finds the
 * shapes to change: every shape on each selected slide, the selected shapes, or the selected
 * shapes inside a group. It passes each one to SetShape, which opens a group one level before
 * SetFont changes any shape that has text. Closing the form sets the ribbon's button85 enabled
 * again.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Core;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace OneKeyTools
{
    public partial class Text_Unity : Form
    {
        public Text_Unity()
        {
            InitializeComponent();
        }

        //统一文本：选中形状(组合内一层)或选中幻灯片上所有文本的字体和字号
        private void button1_Click(object sender, EventArgs e)
        {
            PowerPoint.Selection sel = Globals.ThisAddIn.Application.ActiveWindow.Selection;
            if (sel.Type != PowerPoint.PpSelectionType.ppSelectionShapes
                && sel.Type != PowerPoint.PpSelectionType.ppSelectionText
                && sel.Type != PowerPoint.PpSelectionType.ppSelectionSlides)
            {
                MessageBox.Show("请选中文本框或包含文本框的幻灯片");
                return;
            }
            string fontName = textBox1.Text.Trim();
            if (fontName == "")
            {
                MessageBox.Show("请输入字体名称");
                return;
            }
            float fontSize = (float)numericUpDown1.Value;

            if (sel.Type == PowerPoint.PpSelectionType.ppSelectionSlides)
            {
                foreach (PowerPoint.Slide slide in sel.SlideRange)
                {
                    // Shapes collections are 1-based, so the index runs from 1 to Count inclusive.
                    for (int i = 1; i <= slide.Shapes.Count; i++)
                    {
                        SetShape(slide.Shapes[i], fontName, fontSize);
                    }
                }
            }
            else
            {
                // For a text selection this is the shape holding the cursor, so all of that
                // shape's text changes, not only the selected characters.
                PowerPoint.ShapeRange shapeRng = sel.ShapeRange;
                // When the selection is made inside a group, ChildShapeRange holds just those
                // shapes; without this switch the whole group would be passed on and every item in
                // it changed.
                if (sel.HasChildShapeRange == true)
                {
                    shapeRng = sel.ChildShapeRange;
                }
                for (int i = 1; i <= shapeRng.Count; i++)
                {
                    SetShape(shapeRng[i], fontName, fontSize);
                }
            }
        }

        //组合只展开一层
        private void SetShape(PowerPoint.Shape shape, string fontName, float fontSize)
        {
            if (shape.Type == MsoShapeType.msoGroup)
            {
                for (int j = 1; j <= shape.GroupItems.Count; j++)
                {
                    // Group items go straight to SetFont rather than back through SetShape, so no
                    // further group check is made on them.
                    SetFont(shape.GroupItems[j], fontName, fontSize);
                }
            }
            else
            {
                SetFont(shape, fontName, fontSize);
            }
        }

        private void SetFont(PowerPoint.Shape shape, string fontName, float fontSize)
        {
            // Shapes with no text frame, such as pictures or lines, are skipped, and so are frames
            // whose text is empty.
            if (shape.HasTextFrame == MsoTriState.msoTrue && shape.TextFrame.HasText == MsoTriState.msoTrue)
            {
                shape.TextFrame.TextRange.Font.Name = fontName;
                // Setting NameFarEast as well makes Chinese and other East Asian characters take
                // the font too, because Name alone covers only Latin text.
                shape.TextFrame.TextRange.Font.NameFarEast = fontName;
                shape.TextFrame.TextRange.Font.Size = fontSize;
            }
        }

        private void Text_Unity_FormClosed(object sender, FormClosedEventArgs e)
        {
            Globals.Ribbons.Ribbon1.button85.Enabled = true;
        }
    }
}
