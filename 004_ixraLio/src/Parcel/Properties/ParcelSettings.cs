//------------------------------------------------------------------------------
// Settings of the couriers (Parcel/) and of the Stricker web service (com/): the addresses their clients
// call. The program's settings file (section applicationSettings/ixraLio.Properties.Settings) can name others.
//------------------------------------------------------------------------------

namespace ixraLio.Properties {
    
    
    internal sealed partial class Settings {
        
        /// <summary>
        /// Application-scoped settings are read-only at run time: the value comes from
        /// applicationSettings in the config file, else from DefaultSettingValue. The WebServiceUrl
        /// mark tags it as a web service address.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/services/v1/StrickerService")]
        public string ixraLio_com_strickereurope_ws_StrickerService {
            get {
                // The indexer key must match the property name exactly, because
                // ApplicationSettingsBase finds the setting by that name and throws if none
                // exists; renaming one without the other breaks the lookup.
                return ((string)(this["ixraLio_com_strickereurope_ws_StrickerService"]));
            }
        }
        
        /// <summary>
        /// Ends with a slash, and Apaczka requests append relative paths such as order_valuation/
        /// to it. No sandbox counterpart exists here.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.apaczka.pl/api/v2/")]
        public string Parcel_ApaczkaUrl {
            get {
                return ((string)(this["Parcel_ApaczkaUrl"]));
            }
        }
        
        /// <summary>
        /// Production address, paired with Parcel_FedexSandboxUrl below; neither ends with a slash.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://apis.fedex.com")]
        public string Parcel_FedexUrl {
            get {
                return ((string)(this["Parcel_FedexUrl"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://apis-sandbox.fedex.com")]
        public string Parcel_FedexSandboxUrl {
            get {
                return ((string)(this["Parcel_FedexSandboxUrl"]));
            }
        }
        
        /// <summary>
        /// Ends with a slash, like the Apaczka and MelleRa addresses.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://api.furgonetka.pl/")]
        public string Parcel_FurgonetkaUrl {
            get {
                return ((string)(this["Parcel_FurgonetkaUrl"]));
            }
        }
        
        /// <summary>
        /// Base for the MelleRa calls, whose paths such as v1/shipments/{id} start without a slash;
        /// the sandbox twin follows.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://api-shipx-pl.easypack24.net/")]
        public string Parcel_MelleraUrl {
            get {
                return ((string)(this["Parcel_MelleraUrl"]));
            }
        }
        
        /// <summary>
        /// Alternative base for the sandbox; MelleraREST receives the Sandbox flag from the
        /// authorization in Mellera.Polacz.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://sandbox-api-shipx-pl.easypack24.net/")]
        public string Parcel_MelleraSandboxUrl {
            get {
                return ((string)(this["Parcel_MelleraSandboxUrl"]));
            }
        }
        
        /// <summary>
        /// Unlike the REST bases, the GLS pair names a full PHP endpoint, not a base directory.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php")]
        public string Parcel_GLSUrl {
            get {
                return ((string)(this["Parcel_GLSUrl"]));
            }
        }
        
        /// <summary>
        /// Test endpoint of GLS, sharing its path with the production address.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php")]
        public string Parcel_GLSSandboxUrl {
            get {
                return ((string)(this["Parcel_GLSSandboxUrl"]));
            }
        }
        
        /// <summary>
        /// Poczta Polska likewise points at a complete endpoint, with a test twin in
        /// Parcel_PocztaPolskaSandboxUrl.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://e-nadawca.poczta-polska.pl/websrv/labs.php")]
        public string Parcel_PocztaPolskaUrl {
            get {
                return ((string)(this["Parcel_PocztaPolskaUrl"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://en-testwebapi.poczta-polska.pl/websrv/labs.php")]
        public string Parcel_PocztaPolskaSandboxUrl {
            get {
                return ((string)(this["Parcel_PocztaPolskaSandboxUrl"]));
            }
        }
    }
}
