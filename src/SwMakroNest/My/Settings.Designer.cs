namespace SwMakroNest.My {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal sealed class MySettings : global::System.Configuration.ApplicationSettingsBase {
        private static MySettings defaultInstance = ((MySettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new MySettings())));
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MySettings() {
        }
        public static MySettings Default {
            get {
                return defaultInstance;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\ProgramData\\SOLIDWORKS\\SOLIDWORKS 2024\\lang\\german\\sheetformat\\a0 - din.sl" +
            "ddrt")]
        public string VorlageA0 {
            get {
                return ((string)(this["VorlageA0"]));
            }
            set {
                this["VorlageA0"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\ProgramData\\SOLIDWORKS\\SOLIDWORKS 2024\\lang\\german\\sheetformat\\a1 - din.sl" +
            "ddrt")]
        public string VorlageA1 {
            get {
                return ((string)(this["VorlageA1"]));
            }
            set {
                this["VorlageA1"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\ProgramData\\SOLIDWORKS\\SOLIDWORKS 2024\\lang\\german\\sheetformat\\a2 - din.sl" +
            "ddrt")]
        public string VorlageA2 {
            get {
                return ((string)(this["VorlageA2"]));
            }
            set {
                this["VorlageA2"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\ProgramData\\SOLIDWORKS\\SOLIDWORKS 2024\\lang\\german\\sheetformat\\a3 - din.sl" +
            "ddrt")]
        public string VorlageA3 {
            get {
                return ((string)(this["VorlageA3"]));
            }
            set {
                this["VorlageA3"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\ProgramData\\SOLIDWORKS\\SOLIDWORKS 2024\\lang\\german\\sheetformat\\a4 - din.sl" +
            "ddrt")]
        public string VorlageA4_H {
            get {
                return ((string)(this["VorlageA4_H"]));
            }
            set {
                this["VorlageA4_H"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\Program Files\\Dassault Systemes\\SOLIDWORKS 3DEXPERIENCE\\SOLIDWORKS\\lang\\ge" +
            "rman\\bom-standard.sldbomtbt")]
        public string StListeA {
            get {
                return ((string)(this["StListeA"]));
            }
            set {
                this["StListeA"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\Program Files\\Dassault Systemes\\SOLIDWORKS 3DEXPERIENCE\\SOLIDWORKS\\lang\\ge" +
            "rman\\bom-all.sldbomtbt")]
        public string StListeB {
            get {
                return ((string)(this["StListeB"]));
            }
            set {
                this["StListeB"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\Program Files\\Dassault Systemes\\SOLIDWORKS 3DEXPERIENCE\\SOLIDWORKS\\lang\\ge" +
            "rman\\bom-material.sldbomtbt")]
        public string StListeC {
            get {
                return ((string)(this["StListeC"]));
            }
            set {
                this["StListeC"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("÷30÷")]
        public string EigTblA_8 {
            get {
                return ((string)(this["EigTblA_8"]));
            }
            set {
                this["EigTblA_8"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("÷30÷")]
        public string EigTblA_9 {
            get {
                return ((string)(this["EigTblA_9"]));
            }
            set {
                this["EigTblA_9"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("÷30÷")]
        public string EigTblB_0 {
            get {
                return ((string)(this["EigTblB_0"]));
            }
            set {
                this["EigTblB_0"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("÷30÷")]
        public string EigTblB_1 {
            get {
                return ((string)(this["EigTblB_1"]));
            }
            set {
                this["EigTblB_1"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("÷30÷")]
        public string EigTblB_2 {
            get {
                return ((string)(this["EigTblB_2"]));
            }
            set {
                this["EigTblB_2"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("÷30÷")]
        public string EigTblB_3 {
            get {
                return ((string)(this["EigTblB_3"]));
            }
            set {
                this["EigTblB_3"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("÷30÷")]
        public string EigTblB_4 {
            get {
                return ((string)(this["EigTblB_4"]));
            }
            set {
                this["EigTblB_4"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("÷30÷")]
        public string EigTblB_5 {
            get {
                return ((string)(this["EigTblB_5"]));
            }
            set {
                this["EigTblB_5"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("÷30÷")]
        public string EigTblB_6 {
            get {
                return ((string)(this["EigTblB_6"]));
            }
            set {
                this["EigTblB_6"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("÷30÷")]
        public string EigTblB_7 {
            get {
                return ((string)(this["EigTblB_7"]));
            }
            set {
                this["EigTblB_7"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("÷30÷")]
        public string EigTblB_8 {
            get {
                return ((string)(this["EigTblB_8"]));
            }
            set {
                this["EigTblB_8"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("÷30÷")]
        public string EigTblB_9 {
            get {
                return ((string)(this["EigTblB_9"]));
            }
            set {
                this["EigTblB_9"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("÷30÷")]
        public string EigTblC_0 {
            get {
                return ((string)(this["EigTblC_0"]));
            }
            set {
                this["EigTblC_0"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("÷30÷")]
        public string EigTblC_1 {
            get {
                return ((string)(this["EigTblC_1"]));
            }
            set {
                this["EigTblC_1"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("÷30÷")]
        public string EigTblC_2 {
            get {
                return ((string)(this["EigTblC_2"]));
            }
            set {
                this["EigTblC_2"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("÷30÷")]
        public string EigTblC_3 {
            get {
                return ((string)(this["EigTblC_3"]));
            }
            set {
                this["EigTblC_3"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("÷30÷")]
        public string EigTblC_4 {
            get {
                return ((string)(this["EigTblC_4"]));
            }
            set {
                this["EigTblC_4"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("÷30÷")]
        public string EigTblC_5 {
            get {
                return ((string)(this["EigTblC_5"]));
            }
            set {
                this["EigTblC_5"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("÷30÷")]
        public string EigTblC_6 {
            get {
                return ((string)(this["EigTblC_6"]));
            }
            set {
                this["EigTblC_6"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("÷30÷")]
        public string EigTblC_7 {
            get {
                return ((string)(this["EigTblC_7"]));
            }
            set {
                this["EigTblC_7"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("÷30÷")]
        public string EigTblC_8 {
            get {
                return ((string)(this["EigTblC_8"]));
            }
            set {
                this["EigTblC_8"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("÷30÷")]
        public string EigTblC_9 {
            get {
                return ((string)(this["EigTblC_9"]));
            }
            set {
                this["EigTblC_9"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:Temp")]
        public string SpAlsOrd {
            get {
                return ((string)(this["SpAlsOrd"]));
            }
            set {
                this["SpAlsOrd"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MakroKetteText")]
        public string MakroSort {
            get {
                return ((string)(this["MakroSort"]));
            }
            set {
                this["MakroSort"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TowarApp.db")]
        public string ConnString {
            get {
                return ((string)(this["ConnString"]));
            }
            set {
                this["ConnString"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MakroKetteText")]
        public string SortierungNach {
            get {
                return ((string)(this["SortierungNach"]));
            }
            set {
                this["SortierungNach"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Den÷30÷SW-Density@")]
        public string EigTblA_0 {
            get {
                return ((string)(this["EigTblA_0"]));
            }
            set {
                this["EigTblA_0"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gewicht÷30÷SW-Mass@")]
        public string EigTblA_1 {
            get {
                return ((string)(this["EigTblA_1"]));
            }
            set {
                this["EigTblA_1"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Mat÷30÷SW-Material@")]
        public string EigTblA_2 {
            get {
                return ((string)(this["EigTblA_2"]));
            }
            set {
                this["EigTblA_2"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Surf÷30÷SW-SurfaceArea@")]
        public string EigTblA_3 {
            get {
                return ((string)(this["EigTblA_3"]));
            }
            set {
                this["EigTblA_3"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Vo÷30÷SW-Volumen@")]
        public string EigTblA_4 {
            get {
                return ((string)(this["EigTblA_4"]));
            }
            set {
                this["EigTblA_4"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("÷30÷")]
        public string EigTblA_5 {
            get {
                return ((string)(this["EigTblA_5"]));
            }
            set {
                this["EigTblA_5"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("÷30÷")]
        public string EigTblA_6 {
            get {
                return ((string)(this["EigTblA_6"]));
            }
            set {
                this["EigTblA_6"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("÷30÷")]
        public string EigTblA_7 {
            get {
                return ((string)(this["EigTblA_7"]));
            }
            set {
                this["EigTblA_7"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\ProgramData\\SOLIDWORKS\\SOLIDWORKS 2024\\lang\\german\\sheetformat\\a4 - port" +
            "rait.slddrt")]
        public string VorlageA4_V {
            get {
                return ((string)(this["VorlageA4_V"]));
            }
            set {
                this["VorlageA4_V"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public string MakroAuto {
            get {
                return ((string)(this["MakroAuto"]));
            }
            set {
                this["MakroAuto"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string BildSchirmToOpen {
            get {
                return ((string)(this["BildSchirmToOpen"]));
            }
            set {
                this["BildSchirmToOpen"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6")]
        public string FaktorBreite {
            get {
                return ((string)(this["FaktorBreite"]));
            }
            set {
                this["FaktorBreite"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string FaktorHohe {
            get {
                return ((string)(this["FaktorHohe"]));
            }
            set {
                this["FaktorHohe"] = value;
            }
        }
    }
}
namespace SwMakroNest.My {
    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class MySettingsProperty {
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Settings")]
        internal static global::SwMakroNest.My.MySettings Settings {
            get {
                return global::SwMakroNest.My.MySettings.Default;
            }
        }
    }
}
