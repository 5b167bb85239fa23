namespace OneKeyTools
{
    partial class Ribbon1 : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Ribbon1()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tab1 = this.Factory.CreateRibbonTab();
            this.group1 = this.Factory.CreateRibbonGroup();
            this.splitButton3 = this.Factory.CreateRibbonSplitButton();
            this.button8 = this.Factory.CreateRibbonButton();
            this.button9 = this.Factory.CreateRibbonButton();
            this.button12 = this.Factory.CreateRibbonButton();
            this.button13 = this.Factory.CreateRibbonButton();
            this.button14 = this.Factory.CreateRibbonButton();
            this.button15 = this.Factory.CreateRibbonButton();
            this.button16 = this.Factory.CreateRibbonButton();
            this.button17 = this.Factory.CreateRibbonButton();
            this.splitButton4 = this.Factory.CreateRibbonSplitButton();
            this.button18 = this.Factory.CreateRibbonButton();
            this.button19 = this.Factory.CreateRibbonButton();
            this.button30 = this.Factory.CreateRibbonButton();
            this.button129 = this.Factory.CreateRibbonButton();
            this.group2 = this.Factory.CreateRibbonGroup();
            this.splitButton5 = this.Factory.CreateRibbonSplitButton();
            this.button23 = this.Factory.CreateRibbonButton();
            this.button21 = this.Factory.CreateRibbonButton();
            this.button22 = this.Factory.CreateRibbonButton();
            this.button20 = this.Factory.CreateRibbonButton();
            this.button24 = this.Factory.CreateRibbonButton();
            this.button28 = this.Factory.CreateRibbonButton();
            this.button29 = this.Factory.CreateRibbonButton();
            this.button86 = this.Factory.CreateRibbonButton();
            this.button87 = this.Factory.CreateRibbonButton();
            this.group3 = this.Factory.CreateRibbonGroup();
            this.button31 = this.Factory.CreateRibbonButton();
            this.button32 = this.Factory.CreateRibbonButton();
            this.button33 = this.Factory.CreateRibbonButton();
            this.button85 = this.Factory.CreateRibbonButton();
            this.group4 = this.Factory.CreateRibbonGroup();
            this.button41 = this.Factory.CreateRibbonButton();
            this.button42 = this.Factory.CreateRibbonButton();
            this.group6 = this.Factory.CreateRibbonGroup();
            this.button7 = this.Factory.CreateRibbonButton();
            this.button106 = this.Factory.CreateRibbonButton();
            this.button107 = this.Factory.CreateRibbonButton();
            this.button105 = this.Factory.CreateRibbonButton();
            this.group7 = this.Factory.CreateRibbonGroup();
            this.button75 = this.Factory.CreateRibbonButton();
            this.button76 = this.Factory.CreateRibbonButton();
            this.menu26 = this.Factory.CreateRibbonMenu();
            this.button73 = this.Factory.CreateRibbonButton();
            this.button74 = this.Factory.CreateRibbonButton();
            this.group8 = this.Factory.CreateRibbonGroup();
            this.button269 = this.Factory.CreateRibbonButton();
            this.button270 = this.Factory.CreateRibbonButton();
            this.button271 = this.Factory.CreateRibbonButton();
            this.tab2 = this.Factory.CreateRibbonTab();
            this.group9 = this.Factory.CreateRibbonGroup();
            this.button247 = this.Factory.CreateRibbonButton();
            this.checkBox1 = this.Factory.CreateRibbonCheckBox();
            this.button1 = this.Factory.CreateRibbonButton();
            this.button77 = this.Factory.CreateRibbonButton();
            this.button79 = this.Factory.CreateRibbonButton();
            this.button81 = this.Factory.CreateRibbonButton();
            this.button82 = this.Factory.CreateRibbonButton();
            this.button2 = this.Factory.CreateRibbonButton();
            this.button83 = this.Factory.CreateRibbonButton();
            this.button84 = this.Factory.CreateRibbonButton();
            this.tab1.SuspendLayout();
            this.tab2.SuspendLayout();
            this.group1.SuspendLayout();
            this.group2.SuspendLayout();
            this.group3.SuspendLayout();
            this.group4.SuspendLayout();
            this.group6.SuspendLayout();
            this.group7.SuspendLayout();
            this.group8.SuspendLayout();
            this.group9.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab1
            // 
            this.tab1.Groups.Add(this.group1);
            this.tab1.Groups.Add(this.group2);
            this.tab1.Groups.Add(this.group3);
            this.tab1.Groups.Add(this.group4);
            this.tab1.Groups.Add(this.group6);
            this.tab1.Groups.Add(this.group7);
            this.tab1.Groups.Add(this.group8);
            this.tab1.Label = "OK插件";
            this.tab1.Name = "tab1";
            // 
            // group1
            // 
            this.group1.Items.Add(this.splitButton3);
            this.group1.Items.Add(this.button12);
            this.group1.Items.Add(this.button13);
            this.group1.Items.Add(this.button14);
            this.group1.Items.Add(this.button15);
            this.group1.Items.Add(this.button16);
            this.group1.Items.Add(this.button17);
            this.group1.Items.Add(this.splitButton4);
            this.group1.Items.Add(this.button30);
            this.group1.Items.Add(this.button129);
            this.group1.Label = "形状";
            this.group1.Name = "group1";
            // 
            // splitButton3
            // 
            this.splitButton3.Items.Add(this.button8);
            this.splitButton3.Items.Add(this.button9);
            this.splitButton3.Label = "一键矩形";
            this.splitButton3.Name = "splitButton3";
            this.splitButton3.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.splitButton3_Click);
            // 
            // button8
            // 
            this.button8.Label = "全屏矩形";
            this.button8.Name = "button8";
            this.button8.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button8_Click);
            // 
            // button9
            // 
            this.button9.Label = "一键圆形";
            this.button9.Name = "button9";
            this.button9.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button9_Click);
            // 
            // button12
            // 
            this.button12.Label = "一键删除";
            this.button12.Name = "button12";
            this.button12.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button12_Click);
            // 
            // button13
            // 
            this.button13.Label = "清空文本";
            this.button13.Name = "button13";
            this.button13.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button13_Click);
            // 
            // button14
            // 
            this.button14.Label = "删除占位符";
            this.button14.Name = "button14";
            this.button14.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button14_Click);
            // 
            // button15
            // 
            this.button15.Label = "隐藏填充";
            this.button15.Name = "button15";
            this.button15.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button15_Click);
            // 
            // button16
            // 
            this.button16.Label = "隐藏轮廓";
            this.button16.Name = "button16";
            this.button16.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button16_Click);
            // 
            // button17
            // 
            this.button17.Label = "隐藏阴影";
            this.button17.Name = "button17";
            this.button17.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button17_Click);
            // 
            // splitButton4
            // 
            this.splitButton4.Items.Add(this.button18);
            this.splitButton4.Items.Add(this.button19);
            this.splitButton4.Label = "粘贴拆分";
            this.splitButton4.Name = "splitButton4";
            this.splitButton4.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.splitButton4_Click);
            // 
            // button18
            // 
            this.button18.Label = "拆分";
            this.button18.Name = "button18";
            this.button18.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button18_Click);
            // 
            // button19
            // 
            this.button19.Label = "拆分并组合";
            this.button19.Name = "button19";
            this.button19.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button19_Click);
            // 
            // button30
            // 
            this.button30.Label = "布尔运算";
            this.button30.Name = "button30";
            this.button30.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button30_Click);
            // 
            // button129
            // 
            this.button129.Label = "节点找平";
            this.button129.Name = "button129";
            this.button129.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button129_Click);
            // 
            // group2
            // 
            this.group2.Items.Add(this.splitButton5);
            this.group2.Items.Add(this.button24);
            this.group2.Items.Add(this.button28);
            this.group2.Items.Add(this.button29);
            this.group2.Items.Add(this.button86);
            this.group2.Items.Add(this.button87);
            this.group2.Label = "尺寸与旋转";
            this.group2.Name = "group2";
            // 
            // splitButton5
            // 
            this.splitButton5.Items.Add(this.button23);
            this.splitButton5.Items.Add(this.button21);
            this.splitButton5.Items.Add(this.button22);
            this.splitButton5.Items.Add(this.button20);
            this.splitButton5.Label = "尺寸统一";
            this.splitButton5.Name = "splitButton5";
            this.splitButton5.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.splitButton5_Click);
            // 
            // button23
            // 
            this.button23.Label = "同首个尺寸";
            this.button23.Name = "button23";
            this.button23.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button23_Click);
            // 
            // button21
            // 
            this.button21.Label = "尺寸递增";
            this.button21.Name = "button21";
            this.button21.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button21_Click);
            // 
            // button22
            // 
            this.button22.Label = "尺寸递减";
            this.button22.Name = "button22";
            this.button22.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button22_Click);
            // 
            // button20
            // 
            this.button20.Label = "更多尺寸设置";
            this.button20.Name = "button20";
            this.button20.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button20_Click);
            // 
            // button24
            // 
            this.button24.Label = "旋转递进";
            this.button24.Name = "button24";
            this.button24.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button24_Click);
            // 
            // button28
            // 
            this.button28.Label = "更多旋转设置";
            this.button28.Name = "button28";
            this.button28.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button28_Click);
            // 
            // button29
            // 
            this.button29.Label = "矩阵复制";
            this.button29.Name = "button29";
            this.button29.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button29_Click);
            // 
            // button86
            // 
            this.button86.Label = "竖向三分线";
            this.button86.Name = "button86";
            this.button86.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button86_Click);
            // 
            // button87
            // 
            this.button87.Label = "横向三分线";
            this.button87.Name = "button87";
            this.button87.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button87_Click);
            // 
            // group3
            // 
            this.group3.Items.Add(this.button31);
            this.group3.Items.Add(this.button32);
            this.group3.Items.Add(this.button33);
            this.group3.Items.Add(this.button85);
            this.group3.Label = "文本";
            this.group3.Name = "group3";
            // 
            // button31
            // 
            this.button31.Label = "按段拆分";
            this.button31.Name = "button31";
            this.button31.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button31_Click);
            // 
            // button32
            // 
            this.button32.Label = "文本合并";
            this.button32.Name = "button32";
            this.button32.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button32_Click);
            // 
            // button33
            // 
            this.button33.Label = "拆为单字";
            this.button33.Name = "button33";
            this.button33.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button33_Click);
            // 
            // button85
            // 
            this.button85.Label = "文本统一";
            this.button85.Name = "button85";
            this.button85.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button85_Click);
            // 
            // group4
            // 
            this.group4.Items.Add(this.button41);
            this.group4.Items.Add(this.button42);
            this.group4.Label = "颜色";
            this.group4.Name = "group4";
            // 
            // button41
            // 
            this.button41.Label = "饱和度渐变";
            this.button41.Name = "button41";
            this.button41.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button41_Click);
            // 
            // button42
            // 
            this.button42.Label = "亮度渐变";
            this.button42.Name = "button42";
            this.button42.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button42_Click);
            // 
            // group6
            // 
            this.group6.Items.Add(this.button7);
            this.group6.Items.Add(this.button106);
            this.group6.Items.Add(this.button107);
            this.group6.Items.Add(this.button105);
            this.group6.Label = "图片混合";
            this.group6.Name = "group6";
            // 
            // button7
            // 
            this.button7.Label = "变亮混合";
            this.button7.Name = "button7";
            this.button7.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button7_Click);
            // 
            // button106
            // 
            this.button106.Label = "相减混合";
            this.button106.Name = "button106";
            this.button106.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button106_Click);
            // 
            // button107
            // 
            this.button107.Label = "相加混合";
            this.button107.Name = "button107";
            this.button107.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button107_Click);
            // 
            // button105
            // 
            this.button105.Label = "图片反色";
            this.button105.Name = "button105";
            this.button105.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button105_Click);
            // 
            // group7
            // 
            this.group7.Items.Add(this.button75);
            this.group7.Items.Add(this.button76);
            this.group7.Items.Add(this.menu26);
            this.group7.Label = "特效";
            this.group7.Name = "group7";
            // 
            // button75
            // 
            this.button75.Label = "形状长阴影";
            this.button75.Name = "button75";
            this.button75.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button75_Click);
            // 
            // button76
            // 
            this.button76.Label = "文字长阴影";
            this.button76.Name = "button76";
            this.button76.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button76_Click);
            // 
            // menu26
            // 
            this.menu26.Items.Add(this.button73);
            this.menu26.Items.Add(this.button74);
            this.menu26.Label = "魔法";
            this.menu26.Name = "menu26";
            // 
            // button73
            // 
            this.button73.Label = "旋转进入";
            this.button73.Name = "button73";
            this.button73.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button73_Click);
            // 
            // button74
            // 
            this.button74.Label = "旋转退出";
            this.button74.Name = "button74";
            this.button74.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button74_Click);
            // 
            // group8
            // 
            this.group8.Items.Add(this.button269);
            this.group8.Items.Add(this.button270);
            this.group8.Items.Add(this.button271);
            this.group8.Label = "图表";
            this.group8.Name = "group8";
            // 
            // button269
            // 
            this.button269.Label = "表格转图表";
            this.button269.Name = "button269";
            this.button269.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button269_Click);
            // 
            // button270
            // 
            this.button270.Label = "导出PNG";
            this.button270.Name = "button270";
            this.button270.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button270_Click);
            // 
            // button271
            // 
            this.button271.Label = "导出JPG";
            this.button271.Name = "button271";
            this.button271.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button271_Click);
            // 
            // tab2
            // 
            this.tab2.Groups.Add(this.group9);
            this.tab2.Label = "OK助手";
            this.tab2.Name = "tab2";
            // 
            // group9
            // 
            this.group9.Items.Add(this.button247);
            this.group9.Items.Add(this.checkBox1);
            this.group9.Items.Add(this.button1);
            this.group9.Items.Add(this.button77);
            this.group9.Items.Add(this.button79);
            this.group9.Items.Add(this.button81);
            this.group9.Items.Add(this.button82);
            this.group9.Items.Add(this.button2);
            this.group9.Items.Add(this.button83);
            this.group9.Items.Add(this.button84);
            this.group9.Label = "设置与帮助";
            this.group9.Name = "group9";
            // 
            // button247
            // 
            this.button247.Label = "隐藏主卡";
            this.button247.Name = "button247";
            this.button247.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button247_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.Label = "替换";
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.checkBox1_Click);
            // 
            // button1
            // 
            this.button1.Label = "关于";
            this.button1.Name = "button1";
            this.button1.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button1_Click);
            // 
            // button77
            // 
            this.button77.Label = "计算器";
            this.button77.Name = "button77";
            this.button77.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button77_Click);
            // 
            // button79
            // 
            this.button79.Label = "插件主页";
            this.button79.Name = "button79";
            this.button79.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button79_Click);
            // 
            // button81
            // 
            this.button81.Label = "交流论坛";
            this.button81.Name = "button81";
            this.button81.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button81_Click);
            // 
            // button82
            // 
            this.button82.Label = "作者博客";
            this.button82.Name = "button82";
            this.button82.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button82_Click);
            // 
            // button2
            // 
            this.button2.Label = "Office论坛";
            this.button2.Name = "button2";
            this.button2.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button2_Click);
            // 
            // button83
            // 
            this.button83.Label = "设计素材";
            this.button83.Name = "button83";
            this.button83.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button83_Click);
            // 
            // button84
            // 
            this.button84.Label = "花瓣采集";
            this.button84.Name = "button84";
            this.button84.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button84_Click);
            // 
            // Ribbon1
            // 
            this.Name = "Ribbon1";
            this.RibbonType = "Microsoft.PowerPoint.Presentation";
            this.Tabs.Add(this.tab1);
            this.Tabs.Add(this.tab2);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.Ribbon1_Load);
            this.tab1.ResumeLayout(false);
            this.tab1.PerformLayout();
            this.tab2.ResumeLayout(false);
            this.tab2.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.group2.ResumeLayout(false);
            this.group2.PerformLayout();
            this.group3.ResumeLayout(false);
            this.group3.PerformLayout();
            this.group4.ResumeLayout(false);
            this.group4.PerformLayout();
            this.group6.ResumeLayout(false);
            this.group6.PerformLayout();
            this.group7.ResumeLayout(false);
            this.group7.PerformLayout();
            this.group8.ResumeLayout(false);
            this.group8.PerformLayout();
            this.group9.ResumeLayout(false);
            this.group9.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal Microsoft.Office.Tools.Ribbon.RibbonTab tab1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group1;
        internal Microsoft.Office.Tools.Ribbon.RibbonSplitButton splitButton3;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button8;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button9;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button12;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button13;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button14;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button15;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button16;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button17;
        internal Microsoft.Office.Tools.Ribbon.RibbonSplitButton splitButton4;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button18;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button19;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button30;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button129;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group2;
        internal Microsoft.Office.Tools.Ribbon.RibbonSplitButton splitButton5;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button23;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button21;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button22;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button20;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button24;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button28;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button29;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button86;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button87;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group3;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button31;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button32;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button33;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button85;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group4;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button41;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button42;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group6;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button7;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button106;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button107;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button105;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group7;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button75;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button76;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menu26;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button73;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button74;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group8;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button269;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button270;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button271;
        internal Microsoft.Office.Tools.Ribbon.RibbonTab tab2;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group9;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button247;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox checkBox1;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button1;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button77;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button79;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button81;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button82;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button2;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button83;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button84;
    }

    partial class ThisRibbonCollection
    {
        internal Ribbon1 Ribbon1
        {
            get { return this.GetRibbon<Ribbon1>(); }
        }
    }
}
