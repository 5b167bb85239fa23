/*
 * Sets incrementally increasing rotation angles on PowerPoint shapes. Clicking the button reads
 * the step (−360 to 360) from the spinner and gives each selected shape the first shape's angle
 * plus step × (index − 1). A lone selected group is handled through its members instead; any other
 * single shape only shows a message. Closing the form enables a ribbon button.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Core;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace OneKeyTools
{
    public partial class Rotation_More : Form
    {
        public Rotation_More()
        {
            InitializeComponent();
        }

        //递增旋转：第i个形状的角度 = 第1个形状的角度 + 步长 × (i - 1)
        private void button1_Click(object sender, EventArgs e)
        {
            //选中了多个形状或组合/组合子形状
            PowerPoint.ShapeRange shapeRng = Globals.ThisAddIn.SelectedShapes();
            // A null selection exits with no message.
            if (shapeRng == null)
            {
                return;
            }
            float step = (float)numericUpDown1.Value;
            int shapeCount = shapeRng.Count;
            //如果选中一个组合
            if (shapeCount == 1)
            {
                if (shapeRng[1].Type == MsoShapeType.msoGroup)
                {
                    // The first member keeps its angle as the base; with step 15 and base 10,
                    // member 3 gets 10 + 15 × 2 = 40.
                    float angle = shapeRng[1].GroupItems[1].Rotation;
                    for (int i = 2; i <= shapeRng[1].GroupItems.Count; i++)
                    {
                        shapeRng[1].GroupItems[i].Rotation = angle + step * (i - 1);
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
            float firstAngle = shapeRng[1].Rotation;
            for (int i = 2; i <= shapeCount; i++)
            {
                shapeRng[i].Rotation = firstAngle + step * (i - 1);
            }
        }

        private void Rotation_More_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This runs however the form is closed.
            Globals.Ribbons.Ribbon1.button28.Enabled = true;
        }
    }
}
