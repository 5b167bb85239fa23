/*
 * Shows the add-in's own assembly name and version. The button closes the dialog.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace OneKeyTools
{
    public partial class OK_About : Form
    {
        public OK_About()
        {
            InitializeComponent();
            //插件名称和程序集版本
            AssemblyName asmName = Assembly.GetExecutingAssembly().GetName();
            label1.Text = asmName.Name;
            // The version is read at run time, so it tracks the assembly's version attribute.
            label2.Text = "版本：" + asmName.Version.ToString();
        }

        //关闭
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
