/*
 * Exposes five read-only, application-scoped database connection strings through one shared
 * instance. Each getter looks up its value by key in the base settings store. That store draws on
 * the application configuration and falls back to the attribute default when no entry is present.
 */
using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace erp_api.Properties
{
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.0.3" +
			".0")]
	internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
	{

		/// <summary>
		/// Created once at type initialization and wrapped by Synchronized, so property access
		/// through Default is serialized across threads.
		/// </summary>
		private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

		public static Settings Default
		{
			get
			{
				return defaultInstance;
			}
		}

		/// <summary>
		/// Application scope gives no setter, so changing this value means editing the
		/// configuration file, not code.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Data Source=.;Initial Catalog=WAPRO_DEMO;Persist Security Info=True;User ID=sa;Pas" +
			"sword=<password>")]
		[global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
		public string WAPRO_DEMOConnectionString
		{
			get
			{
				// The indexer key must match the property name exactly, or the base class finds no
				// such setting.
				return ((string)(this["WAPRO_DEMOConnectionString"]));
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Data Source=203.0.113.10;Initial Catalog=WAPRO;Persist Security Info=True;User I" +
			"D=sa")]
		[global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
		public string WAPROConnectionString1
		{
			get
			{
				return ((string)(this["WAPROConnectionString1"]));
			}
		}

		/// <summary>
		/// Integrated Security makes the connection authenticate as the Windows account running the
		/// process.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Data Source=.;Initial Catalog=WAPRO_DEMO;Integrated Security=True")]
		[global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
		public string WAPRO_DEMOConnectionString1
		{
			get
			{
				return ((string)(this["WAPRO_DEMOConnectionString1"]));
			}
		}

		/// <summary>
		/// SpecialSetting.ConnectionString places this entry among the configuration's connection
		/// strings rather than among ordinary settings.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Data Source=sqlhost.example;Initial Catalog=obvinia;Integrated Security=True")]
		[global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
		public string obviniaConnectionString
		{
			get
			{
				return ((string)(this["obviniaConnectionString"]));
			}
		}

		/// <summary>
		/// Differs from WAPRO_DEMOConnectionString1 only in its catalog default, so callers pick a
		/// database by choosing the property.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Data Source=.;Initial Catalog=WAPRO;Integrated Security=True")]
		[global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
		public string WAPROConnectionString
		{
			get
			{
				return ((string)(this["WAPROConnectionString"]));
			}
		}
	}
}
