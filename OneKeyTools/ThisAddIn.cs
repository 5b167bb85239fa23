/*
 * Hooks an empty Startup handler and gives add-in commands the shapes to act on from the active
 * window's selection, warning the user and returning null when no shapes are selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using Office = Microsoft.Office.Core;

namespace OneKeyTools
{
    public partial class ThisAddIn
    {
        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
        }

        //窗口所操作的形状：选中的形状或组合子形状；未选中形状时提示并返回null
        internal PowerPoint.ShapeRange SelectedShapes()
        {
            PowerPoint.Selection sel = Application.ActiveWindow.Selection;
            // Text, slide or empty selections land here, so callers must handle the null result.
            if (sel.Type != PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                System.Windows.Forms.MessageBox.Show("请先选中形状");
                return null;
            }
            // When shapes inside a group are picked, those children are returned instead of the
            // whole group.
            return sel.HasChildShapeRange ? sel.ChildShapeRange : sel.ShapeRange;
        }

        #region VSTO 生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InternalStartup()
        {
            this.Started += new System.EventHandler(ThisAddIn_Startup);
        }

        #endregion
    }
}
