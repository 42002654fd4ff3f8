//------------------------------------------------------------------------------
// Settings of part 004 (ixraLio): the ERP database connection that dcERPDataContext opens, the
// addresses of the web services under pl/ and of the program's own web service (WebApiUrl, which
// ixraLio.objekty.licencje calls). The addresses point at this machine; the
// program's settings file (section applicationSettings/ixraLio.Properties.Settings, connection
// string ixraLio.Properties.Settings.emos2sConnectionString) can name others.
//------------------------------------------------------------------------------

namespace ixraLio.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=127.0.0.1;Initial Catalog=emos2s;Integrated Security=True")]
        public string emos2sConnectionString {
            get {
                return ((string)(this["emos2sConnectionString"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/webapi/Service.asmx")]
        public string ixraLio_pl_quanoVel_webapi_Service {
            get {
                return ((string)(this["ixraLio_pl_quanoVel_webapi_Service"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/b2b/Library/Api2/MainService")]
        public string ixraLio_pl_waw_galvolio_b2b_Library_Api2_MainService {
            get {
                return ((string)(this["ixraLio_pl_waw_galvolio_b2b_Library_Api2_MainService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/export")]
        public string ixraLio_pl_com_zalvavo_www_export {
            get {
                return ((string)(this["ixraLio_pl_com_zalvavo_www_export"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/PlatformaOponwebApi")]
        public string ixraLio_pl_platformaopon_PlatformaOponwebApi {
            get {
                return ((string)(this["ixraLio_pl_platformaopon_PlatformaOponwebApi"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:47913/api/")]
        public string WebApiUrl {
            get {
                return ((string)(this["WebApiUrl"]));
            }
        }
    }
}
