//------------------------------------------------------------------------------
// Settings of part 004 that objekty reads: the SQL Server connection that Konfiguracja keeps (user
// scope, saved by Konfiguracja.Zapisz) and the distributors' servers that the readers name by
// address. The addresses point at this machine; the program's settings file (section
// applicationSettings/ixraLio.Properties.Settings) can name others.
//------------------------------------------------------------------------------

namespace ixraLio.Properties {

    internal sealed partial class Settings {

        /// <summary>
        /// User-scoped: the value can be changed while the program runs and is kept per user once
        /// the settings are saved; until then the getter returns the default 127.0.0.1.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string sqlServer {
            // The indexer key must match the property name exactly; if the two drift apart, the
            // lookup throws SettingsPropertyNotFoundException at run time instead of failing to
            // compile.
            get { return ((string)(this["sqlServer"])); }
            // Assigning only changes the value in memory; it reaches the user's settings file only
            // when Save is called on this settings object.
            set { this["sqlServer"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string sqlBaza {
            // With the empty default, this getter returns an empty string rather than null until a
            // value is stored.
            get { return ((string)(this["sqlBaza"])); }
            set { this["sqlBaza"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string sqlUser {
            get { return ((string)(this["sqlUser"])); }
            set { this["sqlUser"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string sqlPwd {
            get { return ((string)(this["sqlPwd"])); }
            set { this["sqlPwd"] = value; }
        }

        /// <summary>
        /// The default text "False" is converted to the property's bool type, so a user with no
        /// saved value reads false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool sqlNT {
            // The indexer returns object, and the cast unboxes it; this holds because the stored
            // value always has the property's type, bool.
            get { return ((bool)(this["sqlNT"])); }
            set { this["sqlNT"] = value; }
        }

        /// <summary>
        /// The default "0" is parsed as an int, so the getter returns 0 until another number is
        /// saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int sqlObecny {
            get { return ((int)(this["sqlObecny"])); }
            set { this["sqlObecny"] = value; }
        }

        /// <summary>FTP server of the Super Siódemka feeds (online.super7.pobierz).</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string Super7Host {
            // Application-scoped: there is no setter, and Save does not write this value, so it
            // can be changed only by editing the program's settings file.
            get { return ((string)(this["Super7Host"])); }
        }

        /// <summary>SFTP server of the Super Siódemka price list (online.super7.pobierz).</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string Super7CenyHost {
            // Values are cached once loaded, so an edited settings file takes effect after the
            // settings are reloaded or the program restarts.
            get { return ((string)(this["Super7CenyHost"])); }
        }

        /// <summary>Web server of the MediaTech catalogue (online.MediaTech.online).</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string MediaTechHost {
            get { return ((string)(this["MediaTechHost"])); }
        }

        /// <summary>Client service of Hermon's drop shipping (online.Hermon.online, DropShipping.Dystrybutorzy.Hermon).</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:81/client-service/")]
        public string HermonUrl {
            // Unlike the bare host names above, this default is a full URL with scheme, port 81
            // and a trailing slash; a replacement from the settings file is returned exactly as
            // written.
            get { return ((string)(this["HermonUrl"])); }
        }

        /// <summary>Site of Bikeman's B2B price lists (online.Bikeman.online).</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/")]
        public string BikemanUrl {
            get { return ((string)(this["BikemanUrl"])); }
        }

        /// <summary>Feed of LiviaCorsetti (online.LiviaCorsetti.online).</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/")]
        public string LiviaCorsettiUrl {
            get { return ((string)(this["LiviaCorsettiUrl"])); }
        }
            /// <summary>Address of K-Consult's article service (online.Kconsult).</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/kconsult/Service.asmx")]
        public string ixraLio_pl_kconsult_xml_Service {
            // SpecialSetting.WebServiceUrl marks this value for the settings infrastructure as a
            // web-service address; the getter still returns it as plain text.
            get { return ((string)(this["ixraLio_pl_kconsult_xml_Service"])); }
        }

        /// <summary>Address of Megabajt's XML service (online.Megabajt).</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/megabajt/megabajt_service.asmx")]
        public string ixraLio_pl_com_megabajt_wsxl_megabajt_service {
            get { return ((string)(this["ixraLio_pl_com_megabajt_wsxl_megabajt_service"])); }
        }

        /// <summary>Address of OnnShop's product database service (online.onnshop).</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/onnshop/OnnShopDBService.asmx")]
        public string ixraLio_pl_onnshop_www_OnnShopDBService {
            get { return ((string)(this["ixraLio_pl_onnshop_www_OnnShopDBService"])); }
        }
            /// <summary>Address of TelForceOne's web API (online.TelForceOne).</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/telforceone/WebAPI.asmx")]
        public string ixraLio_pl_telforceone_webapi_WebAPI {
            get { return ((string)(this["ixraLio_pl_telforceone_webapi_WebAPI"])); }
        }

        /// <summary>Address of the NBP exchange-rate table A (waluty.kurs).</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/api/exchangerates/tables/A/")]
        public string NbpKursyUrl {
            // The getter returns the address unchanged, with no query or date part added.
            get { return ((string)(this["NbpKursyUrl"])); }
        }
    }
}
