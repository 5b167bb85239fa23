/*
 * Adds three ribbon commands to the Ribbon1 partial class for PowerPoint: one turns tables into
 * clustered column charts, and two export charts as PNG or JPG files. Each handler reads
 * app.ActiveWindow.Selection and branches on its type. Selected shapes, or the picked members of a
 * group, are handled directly, while for selected slides every shape on them is scanned. The table
 * command moves data through the clipboard: it copies a table, pastes it into a new chart's data
 * workbook, points the chart at the pasted block, then closes the workbook and returns focus to
 * PowerPoint. The export commands write into a folder beside the presentation named after it, give
 * each file a number that no existing file uses, and then open that folder in Explorer.
 */
namespace OneKeyTools
{
    using System;
    using System.Linq;
    using System.Diagnostics;
    using System.Speech.Synthesis;
    using System.IO;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using Microsoft.Office.Core;
    using Microsoft.Office.Tools.Ribbon;
    using Excel = Microsoft.Office.Interop.Excel;
    using Microsoft.Office.Interop.PowerPoint;

    public partial class Ribbon1
    {
        #region 表格 转 图表

        /// <summary>
        /// Converts each table among the selected shapes, or on the selected slides, into a new
        /// clustered column chart whose data is a copy of the table. The table itself is left in
        /// place, and the number of converted tables is reported at the end.
        /// </summary>
        private void button269_Click(object sender, RibbonControlEventArgs e)
        {
            var selection = app.ActiveWindow.Selection;

            // Shape selection: only the selected shapes are checked, so tables elsewhere on the
            // slide are ignored.
            if (selection.Type == PpSelectionType.ppSelectionShapes)
            {
                Slide slide = app.ActiveWindow.View.Slide;

                // Half the slide size becomes the chart size. For a 960 by 540 slide, w is 480 and
                // h is 270.
                var w = app.ActivePresentation.PageSetup.SlideWidth / 2;
                var h = app.ActivePresentation.PageSetup.SlideHeight / 2;

                var shapes = selection.ShapeRange;

                // When shapes inside a group are selected, only those picked members are examined
                // rather than the whole group.
                if (selection.HasChildShapeRange)
                    shapes = selection.ChildShapeRange;

                // The wait cursor stays on until every table is done; count tallies the converted
                // tables for the final message.
                Cursor.Current = Cursors.WaitCursor;
                var count = 0;

                // 创建一个空的图表，并从图表数据提取 工作簿 引用
                Shape cShape = null;
                // These are declared outside the loop, so the previous table's workbook is still
                // referenced when the next table begins.
                ChartData cData = null;
                Excel.Workbook wb = null;

                Excel.Worksheet sheet = null;

                Excel.Range range = null;

                int rows = 0, cols = 0;

                Excel.Range selectRange;
                string selectAddress;

                //全选所选范围的图形,判断是否是表格
                foreach (Shape sha in shapes)
                {
                    // Only table shapes are converted; any other shape in the selection is skipped
                    // without notice.
                    if (sha.Type == MsoShapeType.msoTable)
                    {
                        count++;
                        // 将表格复制至剪切板，并创建一个空的图表
                        sha.Copy();

                        // The source table's size decides how much of the pasted block becomes
                        // chart data.
                        rows = sha.Table.Rows.Count;
                        cols = sha.Table.Columns.Count;

                        // Closes the workbook left from an earlier table before a new chart data
                        // workbook is opened. Any failure is swallowed, including the one raised
                        // when wb is still null for the first table.
                        try { wb.Close(); } catch { }

                        // The left position is w * 2, the full slide width, so the chart sits just
                        // beyond the slide's right edge at the top, half the slide in each
                        // direction. On a 960 by 540 slide that is left 960, top 0, 480 by 270.
                        cShape = slide.Shapes.AddChart(XlChartType.xlColumnClustered, w * 2, 0, w, h);

                        cData = cShape.Chart.ChartData;
                        // Activate comes first so the data workbook is open when Workbook is read
                        // on the next lines.
                        cData.Activate();

                        // 引用该图表数据的 简易版excel编辑器 作为 工作簿（Excel.Workbook）
                        wb = cData.Workbook;
                        // The chart's data lives on the first worksheet, which the source string
                        // below addresses as Sheet1.
                        sheet = wb.Worksheets[1];

                        // 选取经过测试比较安全的地方来粘贴剪贴板的数据
                        range = sheet.Range["A1", "D5"];
                        // The fixed block A1:D5 is emptied before pasting, so earlier values there
                        // do not mix with the table's cells; cells outside it keep their contents.
                        range.ClearContents();
                        // Selecting A1 makes it the paste target, so the table's top-left cell
                        // lands in A1 and the data spans rows by cols from there.
                        sheet.Range["A1"].Select();

                        sheet.Paste();// 粘贴

                        //求开始单元格和最后单元格的字符引用，并生成选取范围的地址
                        selectRange = sheet.Cells[rows, cols];
                        // Address of the bottom-right pasted cell. A table of 4 rows and 3 columns
                        // gives row 4, column 3, which is cell C4, so the chart data becomes A1
                        // through C4.
                        selectAddress = selectRange.Address[rows, cols, Excel.XlReferenceStyle.xlA1];

                        range = sheet.Range["$A$1", selectAddress];
                        // Only formats are cleared; the pasted values stay, so the chart reads
                        // plain data from the block.
                        range.ClearFormats();// 清除excel所选格式

                        // xlColumns takes the series from the block's columns, so each table
                        // column becomes a series.
                        cShape.Chart.SetSourceData("Sheet1!$A$1:" + selectAddress, Excel.XlRowCol.xlColumns);

                        // The workbook is closed once the chart is linked to its range, before the
                        // next table is handled.
                        wb.Close();

                        // Returns focus to the PowerPoint window after the data workbook closes.
                        app.Activate();
                    }
                }

                Cursor.Current = Cursors.Default;
                // Shows the tally, which is 0 when no selected shape was a table.
                MessageBox.Show("已将 " + count + " 个表格转换为图表");
            }
            else
            {
                #region 选中幻灯片
                // Slide selection: every shape on each selected slide is checked, and each chart
                // is added to the slide its table sits on. Any other selection type only shows a
                // prompt to select tables or slides that contain them.
                if (selection.Type == PpSelectionType.ppSelectionSlides)
                {
                    var w = app.ActivePresentation.PageSetup.SlideWidth / 2;
                    var h = app.ActivePresentation.PageSetup.SlideHeight / 2;

                    Cursor.Current = Cursors.WaitCursor;


                    var count = 0;
                    // 创建一个空的图表，并从图表数据提取 工作簿 引用
                    Shape cShape = null;
                    ChartData cData = null;
                    Excel.Workbook wb = null;

                    Excel.Worksheet sheet = null;

                    Excel.Range range = null;

                    int rows = 0, cols = 0;

                    Excel.Range selectRange;
                    string selectAddress;

                    //全选所选范围的图形,判断是否是表格
                    foreach (Slide sld in selection.SlideRange)
                    {
                        foreach (Shape sha in sld.Shapes)
                        {
                            if (sha.Type == MsoShapeType.msoTable)
                            {
                                count++;
                                // 将表格复制至剪切板，并创建一个空的图表
                                sha.Copy();

                                rows = sha.Table.Rows.Count;
                                cols = sha.Table.Columns.Count;

                                // Same guarded close as the shape branch: errors are ignored,
                                // including a null wb before the first table.
                                try { wb.Close(); } catch { }

                                // As above, the chart goes just past this slide's right edge, half
                                // the slide wide and high.
                                cShape = sld.Shapes.AddChart(XlChartType.xlColumnClustered, w * 2, 0, w, h);

                                cData = cShape.Chart.ChartData;
                                cData.Activate();

                                // 引用该图表数据的 简易版excel编辑器 作为 工作簿（Excel.Workbook）
                                wb = cData.Workbook;
                                sheet = wb.Worksheets[1];

                                // 选取经过测试比较安全的地方来粘贴剪贴板的数据
                                range = sheet.Range["A1", "D5"];
                                range.ClearContents();
                                sheet.Range["A1"].Select();

                                sheet.Paste();// 粘贴

                                //求开始单元格和最后单元格的字符引用，并生成选取范围的地址
                                selectRange = sheet.Cells[rows, cols];
                                selectAddress = selectRange.Address[rows, cols, Excel.XlReferenceStyle.xlA1];

                                range = sheet.Range["$A$1", selectAddress];
                                range.ClearFormats();// 清除excel所选格式

                                cShape.Chart.SetSourceData("Sheet1!$A$1:" + selectAddress, Excel.XlRowCol.xlColumns);

                                wb.Close();

                                app.Activate();
                            }
                        }
                    }

                    Cursor.Current = Cursors.Default;
                    // Reports the tables converted across all selected slides.
                    MessageBox.Show("已将 " + count + " 个表格转换为图表");
                }
                else
                    MessageBox.Show("请选中表格或包含表格的幻灯片");
                #endregion
            }
        }

        #endregion

        #region 快捷导出PNG图片

        /// <summary>
        /// Exports charts as PNG files into a folder beside the presentation. Selected shapes are
        /// exported one by one; for selected slides every chart on them is exported and a count is
        /// shown. Any other selection type, such as text, matches no case and nothing happens.
        /// </summary>
        private void button270_Click(object sender, RibbonControlEventArgs e)
        {
            var selection = app.ActiveWindow.Selection;

            switch (selection.Type)
            {
                // With nothing selected, only a usage hint is shown.
                case PpSelectionType.ppSelectionNone:
                    MessageBox.Show("可将所选的图表导出为PNG；选中多页幻灯片时，只导出其中的图表为PNG");
                    break;

                case PpSelectionType.ppSelectionShapes:
                    // The view's slide is read only here: the slide sorter view has none.
                    Slide slide = app.ActiveWindow.View.Slide;
                    // The selected shapes, or the picked members of a group, are the candidates;
                    // shapes that are not charts are passed over.
                    var shapes = selection.ShapeRange;
                    if (selection.HasChildShapeRange)
                        shapes = selection.ChildShapeRange;

                    // The presentation's file name is the base for both the folder name and each
                    // exported file name.
                    var pptName = app.ActivePresentation.Name;

                    // Removes the extension from the presentation name: "deck.pptx" becomes "deck".
                    pptName = Path.GetFileNameWithoutExtension(pptName);

                    //在当前ppt路径下创建一个以该ppt名字为名的文件夹
                    var folderPath = app.ActivePresentation.Path + "\\" + pptName + " 的元素\\";

                    //首先判断将要创建的文件夹在当前路径是否存在
                    if (!Directory.Exists(folderPath))
                    {
                        //若不存在，创建该文件夹
                        Directory.CreateDirectory(folderPath);
                    }


                    // Shapes are indexed from 1, as COM collections are, up to the count read
                    // before the loop.
                    int count = shapes.Count;
                    for (int i = 1; i <= count; i++)
                    {
                        Shape sp = shapes[i];

                        if (sp.Type == MsoShapeType.msoChart)
                        {
                            DirectoryInfo dir = new DirectoryInfo(folderPath);
                            // Every file in the folder counts, including JPG exports and unrelated
                            // files, since GetFiles is called without a filter.
                            int count2 = dir.GetFiles().Length;
                            // This starts at the number of files already in the folder plus
                            // one, and moves past any number an earlier export
                            // still holds. With 3 files present the chart is saved as name_4, so
                            // each export takes the next free number and overwrites none.
                            int index = count2 + 1;
                            while (File.Exists(folderPath + pptName + "_" + index + ".png"))
                                index++;
                            string name = pptName + "_" + index;
                            // Exports the chart as PNG relative to the slide, under the free name
                            // chosen above, so no existing file is replaced.
                            sp.Export(folderPath + name + ".png", PpShapeFormat.ppShapeFormatPNG, 0, 0, PpExportMode.ppRelativeToSlide);


                        }
                    }
                    // Explorer opens the folder even when no chart was exported, and this branch
                    // shows no count.
                    System.Diagnostics.Process.Start("Explorer.exe", folderPath);//打开导出的目标文件夹，方便查看

                    break;

                // For selected slides, each chart on every slide is exported; j counts them for
                // the closing message.
                case PpSelectionType.ppSelectionSlides:
                    var j = 0;

                    var pptName2 = app.ActivePresentation.Name;

                    pptName2 = Path.GetFileNameWithoutExtension(pptName2);

                    //在当前ppt路径下创建一个以该ppt名字为名的文件夹
                    var folderPath2 = app.ActivePresentation.Path + "\\" + pptName2 + " 的元素\\";

                    //首先判断将要创建的文件夹在当前路径是否存在
                    if (!Directory.Exists(folderPath2))
                    {
                        //若不存在，创建该文件夹
                        Directory.CreateDirectory(folderPath2);
                    }

                    foreach (Slide sld in selection.SlideRange)
                    {
                        // Shapes.Count is read on every pass, and exporting does not change it, so
                        // each shape on the slide is visited once.
                        for (int i = 1; i <= sld.Shapes.Count; i++)
                        {
                            Shape sp = sld.Shapes[i];

                            if (sp.Type == MsoShapeType.msoChart)
                            {
                                DirectoryInfo dir = new DirectoryInfo(folderPath2);
                                int count2 = dir.GetFiles().Length;
                                // As in the shape branch, numbering starts just past the file
                                // count and skips names that are already taken.
                                int index = count2 + 1;
                                while (File.Exists(folderPath2 + pptName2 + "_" + index + ".png"))
                                    index++;
                                string name = pptName2 + "_" + index;
                                sp.Export(folderPath2 + name + ".png", PpShapeFormat.ppShapeFormatPNG, 0, 0, PpExportMode.ppRelativeToSlide);

                                // Only exported charts are counted.
                                j++;
                            }
                        }
                    }

                    System.Diagnostics.Process.Start("Explorer.exe", folderPath2);//打开导出的目标文件夹，方便查看

                    // Shown after Explorer starts; with no charts it reports 0 while the folder
                    // still opens.
                    MessageBox.Show("已将 " + j + "个图表导出为PNG图片");
                    break;
            }
        }

        #endregion

        #region 快捷导出JPG图片

        /// <summary>
        /// Works like the PNG export but writes JPG files. Because the starting number comes from
        /// the count of all files, JPG and PNG exports share one numbering sequence in the same
        /// folder.
        /// </summary>
        private void button271_Click(object sender, RibbonControlEventArgs e)
        {
            var selection = app.ActiveWindow.Selection;

            switch (selection.Type)
            {
                case PpSelectionType.ppSelectionNone:
                    // Hint shown when nothing is selected.
                    MessageBox.Show("可将所选的图表导出为JPG；选中多页幻灯片时，只导出其中的图表为JPG");
                    break;

                case PpSelectionType.ppSelectionShapes:
                    // The view's slide is read only here: the slide sorter view has none.
                    Slide slide = app.ActiveWindow.View.Slide;
                    var shapes = selection.ShapeRange;
                    if (selection.HasChildShapeRange)
                        shapes = selection.ChildShapeRange;


                    var pptName = app.ActivePresentation.Name;

                    // Only the extension is stripped, so "a.pptm" becomes "a".
                    pptName = Path.GetFileNameWithoutExtension(pptName);

                    //在当前ppt路径下创建一个以该ppt名字为名的文件夹
                    var folderPath = app.ActivePresentation.Path + "\\" + pptName + " 的元素\\";

                    //首先判断将要创建的文件夹在当前路径是否存在
                    if (!Directory.Exists(folderPath))
                    {
                        //若不存在，创建该文件夹
                        Directory.CreateDirectory(folderPath);
                    }


                    // Walks the selected shapes by 1-based index and exports only the charts.
                    int count = shapes.Count;
                    for (int i = 1; i <= count; i++)
                    {
                        Shape sp = shapes[i];

                        if (sp.Type == MsoShapeType.msoChart)
                        {
                            DirectoryInfo dir = new DirectoryInfo(folderPath);
                            // PNG files count here too: after two PNG exports, name_1.png and
                            // name_2.png, the count is 2, index starts at 3, and the first JPG
                            // becomes name_3.jpg.
                            int count2 = dir.GetFiles().Length;
                            // The folder's file count plus one, or the next number that no
                            // file holds. With 3 files already present this chart becomes
                            // name_4.jpg.
                            int index = count2 + 1;
                            // Only existing .jpg names are stepped over here.
                            while (File.Exists(folderPath + pptName + "_" + index + ".jpg"))
                                index++;
                            string name = pptName + "_" + index;
                            // Exports in JPG format, relative to the slide, under the free name.
                            sp.Export(folderPath + name + ".jpg", PpShapeFormat.ppShapeFormatJPG, 0, 0, PpExportMode.ppRelativeToSlide);


                        }
                    }
                    // Opens the export folder whether or not any chart was found.
                    System.Diagnostics.Process.Start("Explorer.exe", folderPath);//打开导出的目标文件夹，方便查看

                    break;

                // Slide selection: scans every shape on each selected slide and counts each
                // exported chart in j.
                case PpSelectionType.ppSelectionSlides:
                    var j = 0;

                    var pptName2 = app.ActivePresentation.Name;

                    pptName2 = Path.GetFileNameWithoutExtension(pptName2);

                    //在当前ppt路径下创建一个以该ppt名字为名的文件夹
                    var folderPath2 = app.ActivePresentation.Path + "\\" + pptName2 + " 的元素\\";

                    //首先判断将要创建的文件夹在当前路径是否存在
                    if (!Directory.Exists(folderPath2))
                    {
                        //若不存在，创建该文件夹
                        Directory.CreateDirectory(folderPath2);
                    }

                    foreach (Slide sld in selection.SlideRange)
                    {
                        for (int i = 1; i <= sld.Shapes.Count; i++)
                        {
                            Shape sp = sld.Shapes[i];

                            if (sp.Type == MsoShapeType.msoChart)
                            {
                                DirectoryInfo dir = new DirectoryInfo(folderPath2);
                                int count2 = dir.GetFiles().Length;
                                // Starts past the folder's total file count, then moves past any
                                // .jpg name that is already taken.
                                int index = count2 + 1;
                                while (File.Exists(folderPath2 + pptName2 + "_" + index + ".jpg"))
                                    index++;
                                string name = pptName2 + "_" + index;
                                sp.Export(folderPath2 + name + ".jpg", PpShapeFormat.ppShapeFormatJPG, 0, 0, PpExportMode.ppRelativeToSlide);

                                // Only exported charts are counted.
                                j++;
                            }
                        }
                    }

                    System.Diagnostics.Process.Start("Explorer.exe", folderPath2);//打开导出的目标文件夹，方便查看

                    // Reports how many charts were exported; this is 0 when the selected slides
                    // held no charts.
                    MessageBox.Show("已将 " + j + "个图表导出为JPG图片");
                    break;
            }
        }


        #endregion
    }
}
