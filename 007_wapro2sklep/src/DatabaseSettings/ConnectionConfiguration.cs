/*
 * Supplies SQL Server and application login parameters from the application's user settings, with
 * static override values taking precedence over the stored ones. The constructor first pulls
 * earlier stored settings forward when the UpdateConfig flag is set, then seeds default connection
 * values when no server is stored. Getters check the matching static override on every read.
 * Server and database-name overrides are returned as given, while user-name and password overrides
 * are passed through CryptoDES.Encrypt first. Setters change only the in-memory settings, which
 * are not written out until Save runs.
 */
using calbetro.Connection.Connection.Configuration;
using bralaVik.Cryptography;
using System.Configuration;

#pragma warning disable

namespace DatabaseSettings
{
	internal sealed class ConnectionConfiguration : global::calbetro.Connection.Connection.Configuration.IDbConnectionConfigurationParameters
	{
		public ConnectionConfiguration()
		{
			// UpdateConfig works as a one-shot flag: Upgrade copies values from previously stored
			// user settings, and saving the flag as false stops the copy from repeating on later
			// constructions.
			if (wapro2sklep.Properties.Settings.Default.UpdateConfig)
			{
				wapro2sklep.Properties.Settings.Default.Upgrade();
				wapro2sklep.Properties.Settings.Default.UpdateConfig = false;
				wapro2sklep.Properties.Settings.Default.Save();
			}
			// Seeding runs only when the server is null or empty, and it replaces all four values
			// together, even if the database, user or password were already set.
			if (string.IsNullOrEmpty(wapro2sklep.Properties.Settings.Default.sqlServer))
			{
				wapro2sklep.Properties.Settings.Default.sqlServer = w04CrGDVtYjancZTU8M.Dmrq7xDluTrurjy02AH.yq6DyVM0yi(~-1853010608 ^ 1853010377);
				wapro2sklep.Properties.Settings.Default.sqlBaza = w04CrGDVtYjancZTU8M.Dmrq7xDluTrurjy02AH.yq6DyVM0yi(1462084804 ^ 1462085564);
				wapro2sklep.Properties.Settings.Default.sqlUser = w04CrGDVtYjancZTU8M.Dmrq7xDluTrurjy02AH.yq6DyVM0yi(-1600024281 ^ -1600023889);
				wapro2sklep.Properties.Settings.Default.sqlPwd = w04CrGDVtYjancZTU8M.Dmrq7xDluTrurjy02AH.yq6DyVM0yi(1571223418 + -1123933188 ^ 447289574);
			}
		}

		/// <summary>
		/// Writes the settings first, then reopens the per-user roaming-and-local configuration. If
		/// CheckConfig.checkFile accepts its path, a full copy is written to that path plus a
		/// suffix; the third SaveAs argument forces the write even when nothing changed.
		/// </summary>
		public void Save()
		{
			global::wapro2sklep.Properties.Settings.Default.Save();
			global::System.Configuration.Configuration configuration = global::System.Configuration.ConfigurationManager.OpenExeConfiguration(global::System.Configuration.ConfigurationUserLevel.PerUserRoamingAndLocal);
			if (global::ixraLio.objekty.CheckConfig.checkFile(configuration.FilePath))
			{
				string filename = configuration.FilePath + w04CrGDVtYjancZTU8M.Dmrq7xDluTrurjy02AH.yq6DyVM0yi(38302626 ^ 612827527 >> 4);
				configuration.SaveAs(filename, global::System.Configuration.ConfigurationSaveMode.Full, true);
			}
		}

		public string PDFPath
		{
			get
			{
				return wapro2sklep.Properties.Settings.Default.PDFPath;
			}
			set
			{
				wapro2sklep.Properties.Settings.Default.PDFPath = value;
			}
		}

		public string AppPath
		{
			get
			{
				return wapro2sklep.Properties.Settings.Default.AppPath;
			}
			set
			{
				wapro2sklep.Properties.Settings.Default.AppPath = value;
			}
		}

		/// <summary>
		/// An override that is null or empty falls through to the stored setting, so an override
		/// can never set the server to an empty name.
		/// </summary>
		public string Server
		{
			get
			{
				if (!string.IsNullOrEmpty(global::DatabaseSettings.ConnectionConfiguration.ServerOverride))
				{
					return global::DatabaseSettings.ConnectionConfiguration.ServerOverride;
				}
				return wapro2sklep.Properties.Settings.Default.sqlServer;
			}
			set
			{
				wapro2sklep.Properties.Settings.Default.sqlServer = value;
			}
		}

		/// <summary>
		/// The only connection value here with no override, so it always comes straight from the
		/// settings.
		/// </summary>
		public string SecondDatabaseName
		{
			get
			{
				return wapro2sklep.Properties.Settings.Default.sqlBaza2;
			}
			set
			{
				wapro2sklep.Properties.Settings.Default.sqlBaza2 = value;
			}
		}

		public string DatabaseName
		{
			get
			{
				if (!string.IsNullOrEmpty(global::DatabaseSettings.ConnectionConfiguration.DatabaseNameOverride))
				{
					return global::DatabaseSettings.ConnectionConfiguration.DatabaseNameOverride;
				}
				return wapro2sklep.Properties.Settings.Default.sqlBaza;
			}
			set
			{
				wapro2sklep.Properties.Settings.Default.sqlBaza = value;
			}
		}

		/// <summary>
		/// Only the override branch is encrypted with CryptoDES; the stored sqlUser is returned
		/// unchanged. A caller therefore gets an override in encrypted form and a stored value
		/// exactly as it sits in the settings.
		/// </summary>
		public string UserName
		{
			get
			{
				if (!string.IsNullOrEmpty(global::DatabaseSettings.ConnectionConfiguration.UserNameOverride))
				{
					return global::bralaVik.Cryptography.CryptoDES.Encrypt(global::DatabaseSettings.ConnectionConfiguration.UserNameOverride, w04CrGDVtYjancZTU8M.Dmrq7xDluTrurjy02AH.yq6DyVM0yi(-431265728 ^ -431264794));
				}
				return wapro2sklep.Properties.Settings.Default.sqlUser;
			}
			set
			{
				wapro2sklep.Properties.Settings.Default.sqlUser = value;
			}
		}

		/// <summary>
		/// Works like UserName, but its stored fallback is NexoUID and the encryption key argument
		/// comes from a different decoder call.
		/// </summary>
		public string AppUserName
		{
			get
			{
				if (!string.IsNullOrEmpty(global::DatabaseSettings.ConnectionConfiguration.AppUserNameOverride))
				{
					return global::bralaVik.Cryptography.CryptoDES.Encrypt(global::DatabaseSettings.ConnectionConfiguration.AppUserNameOverride, w04CrGDVtYjancZTU8M.Dmrq7xDluTrurjy02AH.yq6DyVM0yi(-312101924 ^ -312102790));
				}
				return wapro2sklep.Properties.Settings.Default.NexoUID;
			}
			set
			{
				wapro2sklep.Properties.Settings.Default.NexoUID = value;
			}
		}

		/// <summary>
		/// Same pattern as UserName: an override password is encrypted before return, while sqlPwd
		/// is returned as stored.
		/// </summary>
		public string Password
		{
			get
			{
				if (!string.IsNullOrEmpty(global::DatabaseSettings.ConnectionConfiguration.PasswordOverride))
				{
					return global::bralaVik.Cryptography.CryptoDES.Encrypt(global::DatabaseSettings.ConnectionConfiguration.PasswordOverride, w04CrGDVtYjancZTU8M.Dmrq7xDluTrurjy02AH.yq6DyVM0yi(~-1853010608 ^ 1853010185));
				}
				return wapro2sklep.Properties.Settings.Default.sqlPwd;
			}
			set
			{
				wapro2sklep.Properties.Settings.Default.sqlPwd = value;
			}
		}

		public string AppPassword
		{
			get
			{
				if (!string.IsNullOrEmpty(global::DatabaseSettings.ConnectionConfiguration.AppPasswordOverride))
				{
					return global::bralaVik.Cryptography.CryptoDES.Encrypt(global::DatabaseSettings.ConnectionConfiguration.AppPasswordOverride, w04CrGDVtYjancZTU8M.Dmrq7xDluTrurjy02AH.yq6DyVM0yi(1941653903 ^ 1941654057));
				}
				return wapro2sklep.Properties.Settings.Default.NexoPwd;
			}
			set
			{
				wapro2sklep.Properties.Settings.Default.NexoPwd = value;
			}
		}

		/// <summary>
		/// A null override defers to sqlNT. True or false wins outright, so an override of false
		/// turns off Windows authentication even when sqlNT is true.
		/// </summary>
		public bool IsWindowsAuthentication
		{
			get
			{
				bool? flag = global::DatabaseSettings.ConnectionConfiguration.WindowsAuthenticationOverride;
				if (flag != null)
				{
					return flag == true;
				}
				return wapro2sklep.Properties.Settings.Default.sqlNT;
			}
			set
			{
				wapro2sklep.Properties.Settings.Default.sqlNT = value;
			}
		}

		/// <summary>
		/// The static overrides are shared by every instance and read on each property access, so
		/// setting one affects instances that already exist. The instance setters never clear them,
		/// so a value written through a setter stays hidden while its override is non-empty.
		/// </summary>
		public static string ServerOverride { get; set; }

		public static string UserNameOverride { get; set; }

		public static string PasswordOverride { get; set; }

		public static string DatabaseNameOverride { get; set; }

		public static string AppUserNameOverride { get; set; }

		public static string AppPasswordOverride { get; set; }

		public static bool? WindowsAuthenticationOverride { get; set; }
	}
}
