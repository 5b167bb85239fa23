namespace OneKeyTools.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200")]
        public int gwidth
        {
            get
            {
                return ((int)(this["gwidth"]));
            }
            set
            {
                this["gwidth"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200")]
        public int gheight
        {
            get
            {
                return ((int)(this["gheight"]));
            }
            set
            {
                this["gheight"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double opacity
        {
            get
            {
                return ((double)(this["opacity"]));
            }
            set
            {
                this["opacity"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("no")]
        public string picpath
        {
            get
            {
                return ((string)(this["picpath"]));
            }
            set
            {
                this["picpath"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("240, 240, 240")]
        public global::System.Drawing.Color color
        {
            get
            {
                return ((global::System.Drawing.Color)(this["color"]));
            }
            set
            {
                this["color"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("720")]
        public int pwidth
        {
            get
            {
                return ((int)(this["pwidth"]));
            }
            set
            {
                this["pwidth"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("=")]
        public string notesplit
        {
            get
            {
                return ((string)(this["notesplit"]));
            }
            set
            {
                this["notesplit"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("=")]
        public string splittext
        {
            get
            {
                return ((string)(this["splittext"]));
            }
            set
            {
                this["splittext"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int g1
        {
            get
            {
                return ((int)(this["g1"]));
            }
            set
            {
                this["g1"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int g2
        {
            get
            {
                return ((int)(this["g2"]));
            }
            set
            {
                this["g2"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int g3
        {
            get
            {
                return ((int)(this["g3"]));
            }
            set
            {
                this["g3"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int g4
        {
            get
            {
                return ((int)(this["g4"]));
            }
            set
            {
                this["g4"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int g5
        {
            get
            {
                return ((int)(this["g5"]));
            }
            set
            {
                this["g5"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int g6
        {
            get
            {
                return ((int)(this["g6"]));
            }
            set
            {
                this["g6"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int morph
        {
            get
            {
                return ((int)(this["morph"]));
            }
            set
            {
                this["morph"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("96")]
        public float dpi
        {
            get
            {
                return ((float)(this["dpi"]));
            }
            set
            {
                this["dpi"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("时间到")]
        public string jsqsz
        {
            get
            {
                return ((string)(this["jsqsz"]));
            }
            set
            {
                this["jsqsz"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("微软雅黑, 14.25pt, style=Bold")]
        public global::System.Drawing.Font jsqfont
        {
            get
            {
                return ((global::System.Drawing.Font)(this["jsqfont"]));
            }
            set
            {
                this["jsqfont"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("224, 67, 67")]
        public global::System.Drawing.Color jsqbgcolor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["jsqbgcolor"]));
            }
            set
            {
                this["jsqbgcolor"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color jsqfontcolor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["jsqfontcolor"]));
            }
            set
            {
                this["jsqfontcolor"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("微软雅黑, 14.25pt, style=Bold")]
        public global::System.Drawing.Font jsqofont
        {
            get
            {
                return ((global::System.Drawing.Font)(this["jsqofont"]));
            }
            set
            {
                this["jsqofont"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int jsqcan
        {
            get
            {
                return ((int)(this["jsqcan"]));
            }
            set
            {
                this["jsqcan"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int GalleryRefresh
        {
            get
            {
                return ((int)(this["GalleryRefresh"]));
            }
            set
            {
                this["GalleryRefresh"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string GalleryPath
        {
            get
            {
                return ((string)(this["GalleryPath"]));
            }
            set
            {
                this["GalleryPath"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int g7
        {
            get
            {
                return ((int)(this["g7"]));
            }
            set
            {
                this["g7"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Galleryfolder
        {
            get
            {
                return ((string)(this["Galleryfolder"]));
            }
            set
            {
                this["Galleryfolder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int PicMix
        {
            get
            {
                return ((int)(this["PicMix"]));
            }
            set
            {
                this["PicMix"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Replace
        {
            get
            {
                return ((int)(this["Replace"]));
            }
            set
            {
                this["Replace"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int tab2
        {
            get
            {
                return ((int)(this["tab2"]));
            }
            set
            {
                this["tab2"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int tab1
        {
            get
            {
                return ((int)(this["tab1"]));
            }
            set
            {
                this["tab1"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6")]
        public int table_addr
        {
            get
            {
                return ((int)(this["table_addr"]));
            }
            set
            {
                this["table_addr"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int table_addc
        {
            get
            {
                return ((int)(this["table_addc"]));
            }
            set
            {
                this["table_addc"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300")]
        public int twidth
        {
            get
            {
                return ((int)(this["twidth"]));
            }
            set
            {
                this["twidth"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("52")]
        public int theight
        {
            get
            {
                return ((int)(this["theight"]));
            }
            set
            {
                this["theight"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public string jsqtime
        {
            get
            {
                return ((string)(this["jsqtime"]));
            }
            set
            {
                this["jsqtime"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ChartPath
        {
            get
            {
                return ((string)(this["ChartPath"]));
            }
            set
            {
                this["ChartPath"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TimeSound
        {
            get
            {
                return ((string)(this["TimeSound"]));
            }
            set
            {
                this["TimeSound"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CommandSound
        {
            get
            {
                return ((bool)(this["CommandSound"]));
            }
            set
            {
                this["CommandSound"] = value;
            }
        }
    }
}
