/*
 * Copies the single selected shape into a grid of rows × columns cells, with the original in the
 * top-left cell. Each copy is placed one step of shape size plus gap from the last. Closing the
 * form re-enables ribbon button29.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Core;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace OneKeyTools
{
    public partial class Copy_Rectangle : Form
    {
        public Copy_Rectangle()
        {
            InitializeComponent();
        }

        //矩阵式复制：原形状为左上角，按行数×列数复制
        private void button1_Click(object sender, EventArgs e)
        {
            PowerPoint.ShapeRange shapeRng = Globals.ThisAddIn.SelectedShapes();
            if (shapeRng == null)
            {
                return;
            }
            if (shapeRng.Count != 1)
            {
                MessageBox.Show("请只选中一个形状");
                return;
            }
            // Rows and columns range from 1 to 100. The gaps range from -1000 to 1000 with two
            // decimals, so a negative gap makes the copies overlap.
            int rows = (int)numericUpDown1.Value;
            int columns = (int)numericUpDown2.Value;
            float hGap = (float)numericUpDown3.Value;
            float vGap = (float)numericUpDown4.Value;

            PowerPoint.Shape shape = shapeRng[1];
            float left = shape.Left;
            float top = shape.Top;
            float width = shape.Width;
            float height = shape.Height;
            // With 1 row and 1 column the only cell is the original, so no copy is made.
            for (int r = 0; r < rows; r++)
            {
                for (int c = 0; c < columns; c++)
                {
                    //左上角为原形状
                    if (r == 0 && c == 0)
                    {
                        continue;
                    }
                    PowerPoint.Shape copy = shape.Duplicate()[1];
                    // Positions come from the original's values saved before the loop. Example:
                    // width 50, hGap 10, column c = 2 gives left + 2 × 60, which is left + 120.
                    copy.Left = left + c * (width + hGap);
                    copy.Top = top + r * (height + vGap);
                }
            }
        }

        private void Copy_Rectangle_FormClosed(object sender, FormClosedEventArgs e)
        {
            Globals.Ribbons.Ribbon1.button29.Enabled = true;
        }
    }
}
