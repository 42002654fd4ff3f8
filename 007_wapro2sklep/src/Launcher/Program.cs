/*
 * Starts the desktop application: it registers a data-library license, installs a thread culture
 * with a custom short date pattern, plugs in Telerik grid text, and runs the main form on this
 * thread. If a configuration file cannot be read, the code deletes the file and, when a copy
 * exists under the same path plus a fixed suffix, copies it back into place. Main then returns
 * without restarting the form. Every other exception that reaches Main is written to the Windows
 * event log through WriteEventLog, which never throws itself. GridTextProvider maps grid text ids
 * to replacement strings.
 */
using Launcher;
using calbetro.Connection;
using Protection;
using System;
using System.Configuration;
using System.Windows.Forms;

namespace Launcher {
	internal static class AppStartup {
		/// <summary>
		/// Punkt wejścia głównego dla aplikacji.
		/// </summary>
		[STAThread]
		private static void Main()
		{
			// Registers the license name and key with the Z.EntityFramework.Extensions license
			// manager before any later code can use that library.
			Z.EntityFramework.Extensions.LicenseManager.AddLicense(ixraLio.ZZZKey.licenseName, ixraLio.ZZZKey.licenseKey);

			// The current culture is cloned first because the process's CurrentCulture object can
			// be read-only, and changing the DateTimeFormat on a read-only culture throws. The
			// clone keeps every other regional setting and only replaces the short date pattern.
			System.Globalization.CultureInfo culture = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.CurrentCulture.Clone();
			culture.DateTimeFormat.ShortDatePattern = StringPool.Get(22820);
			// Both the formatting culture and the UI culture are set to the same clone, so
			// parsing, display and resource lookup on this thread all use the custom date pattern.
			System.Threading.Thread.CurrentThread.CurrentCulture = culture;
			System.Threading.Thread.CurrentThread.CurrentUICulture = culture;

			try
			{
				// Installs the custom provider globally for every RadGridView in the process,
				// before any form is built.
				Telerik.WinControls.Localization.LocalizationProvider<Telerik.WinControls.UI.Localization.RadGridLocalizationProvider>.CurrentProvider = new GridTextProvider();
				Application.CurrentCulture = culture;
				Application.EnableVisualStyles();
				// WinForms requires this call before the first window is created, so it must stay
				// ahead of Application.Run.
				Application.SetCompatibleTextRenderingDefault(false);
				Shared.Initializer.Initialize();
				// Blocks until the main form closes; any exception thrown out of the message loop
				// ends up in one of the catch blocks below.
				Application.Run(new wapro2sklep.Form1());
			}
			catch (ConfigurationErrorsException ex)
			{
				// The exception either names the broken file directly in Filename, or only
				// mentions a path somewhere inside the inner exception's message.
				string filename = string.Empty;
				if (!string.IsNullOrEmpty(ex.Filename))
				{
					filename = ex.Filename;
					if (System.IO.File.Exists(filename))
					{
						// The unreadable file is deleted first, because File.Copy without
						// overwrite would fail if the target path still existed.
						System.IO.File.Delete(filename);
						WriteEventLog(StringPool.Get(22844));
						// The replacement is the same path with a fixed suffix appended. If it is
						// missing, the configuration file stays deleted.
						if (System.IO.File.Exists(filename + StringPool.Get(994)))
						{
							System.IO.File.Copy(filename + StringPool.Get(994), filename);
							WriteEventLog(StringPool.Get(23094), System.Diagnostics.EventLogEntryType.Information);
						}
					}
				}
				else if (!string.IsNullOrEmpty(ex.InnerException?.Message))
				{
					// Treats each space-separated word of the message as a candidate path, after
					// removing a fixed substring (for example surrounding characters) from the
					// word. For a message of three words where only the second names an existing
					// file, that file is deleted and restored if possible. The loop then stops,
					// and the third word is never checked.
					foreach (string word in ex.InnerException.Message.Split(' '))
					{
						filename = word.Replace(StringPool.Get(23288), string.Empty);
						if (System.IO.File.Exists(filename))
						{
							System.IO.File.Delete(filename);
							WriteEventLog(StringPool.Get(22844));
							if (System.IO.File.Exists(filename + StringPool.Get(994)))
							{
								System.IO.File.Copy(filename + StringPool.Get(994), filename);
								WriteEventLog(StringPool.Get(23094), System.Diagnostics.EventLogEntryType.Information);
								break;
							}
							else
							{
								// Both branches break, so at most one file is deleted per failed
								// start, even if several words name existing files.
								break;
							}
						}
					}
				}
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				// Exceptions raised through reflection carry the useful message in InnerException,
				// so that message is logged when present.
				WriteEventLog(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
			}
			catch (Exception ex)
			{
				WriteEventLog(ex.Message);
			}
		}

		/// <summary>
		/// Writes one entry under a fixed event source, with a fixed prefix before the message. The
		/// severity defaults to Error. Any failure, such as missing rights to the event log, is
		/// swallowed, so calls from Main's catch blocks can never throw a second exception.
		/// </summary>
		private static void WriteEventLog(string message, System.Diagnostics.EventLogEntryType type = System.Diagnostics.EventLogEntryType.Error)
		{
			try
			{
				using (System.Diagnostics.EventLog eventLog = new System.Diagnostics.EventLog())
				{
					eventLog.Source = StringPool.Get(2006);
					eventLog.WriteEntry(StringPool.Get(23294) + message, type);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Replaces Telerik's built-in grid strings with the application's own texts. It is
		/// installed once in Main as the current RadGridLocalizationProvider.
		/// </summary>
		public class GridTextProvider : Telerik.WinControls.UI.Localization.RadGridLocalizationProvider
		{
			/// <summary>
			/// Compares id against up to 122 pooled strings in order and returns the text paired
			/// with the first match. Several ids share the same text, because some return values
			/// appear on more than one line. Each comparison fetches its strings again on every
			/// call, so an id near the end costs over a hundred lookups. An id with no match, or an
			/// exception during lookup, yields an empty string rather than Telerik's own text.
			/// </summary>
			public override string GetLocalizedString(string id)
			{
				try
				{
					if (id == StringPool.Get(218254)) return StringPool.Get(224426);
					if (id == StringPool.Get(218302)) return StringPool.Get(224486);
					if (id == StringPool.Get(218342)) return StringPool.Get(224566);
					if (id == StringPool.Get(218414)) return StringPool.Get(224640);
					if (id == StringPool.Get(218472)) return StringPool.Get(224678);
					if (id == StringPool.Get(218506)) return StringPool.Get(224716);
					if (id == StringPool.Get(218540)) return StringPool.Get(224762);
					if (id == StringPool.Get(218584)) return StringPool.Get(224802);
					if (id == StringPool.Get(218624)) return StringPool.Get(224836);
					if (id == StringPool.Get(218676)) return StringPool.Get(224864);
					if (id == StringPool.Get(218728)) return StringPool.Get(225016);
					if (id == StringPool.Get(218774)) return StringPool.Get(225050);
					if (id == StringPool.Get(218840)) return StringPool.Get(225076);
					if (id == StringPool.Get(218898)) return StringPool.Get(225114);
					if (id == StringPool.Get(218960)) return StringPool.Get(225134);
					if (id == StringPool.Get(219024)) return StringPool.Get(25020);
					if (id == StringPool.Get(219080)) return StringPool.Get(204682);
					if (id == StringPool.Get(219144)) return StringPool.Get(225150);
					if (id == StringPool.Get(219204)) return StringPool.Get(225232);
					if (id == StringPool.Get(219276)) return StringPool.Get(225308);
					if (id == StringPool.Get(219304)) return StringPool.Get(225358);
					if (id == StringPool.Get(219342)) return StringPool.Get(225400);
					if (id == StringPool.Get(219396)) return StringPool.Get(225450);
					if (id == StringPool.Get(219436)) return StringPool.Get(225504);
					if (id == StringPool.Get(219476)) return StringPool.Get(225552);
					if (id == StringPool.Get(219548)) return StringPool.Get(225568);
					if (id == StringPool.Get(219620)) return StringPool.Get(225608);
					if (id == StringPool.Get(219688)) return StringPool.Get(225706);
					if (id == StringPool.Get(219740)) return StringPool.Get(225766);
					if (id == StringPool.Get(219810)) return StringPool.Get(225838);
					if (id == StringPool.Get(219856)) return StringPool.Get(225900);
					if (id == StringPool.Get(219926)) return StringPool.Get(225974);
					if (id == StringPool.Get(220002)) return StringPool.Get(226080);
					if (id == StringPool.Get(220054)) return StringPool.Get(226134);
					if (id == StringPool.Get(220118)) return StringPool.Get(226200);
					if (id == StringPool.Get(220178)) return StringPool.Get(226230);
					if (id == StringPool.Get(220238)) return StringPool.Get(226250);
					if (id == StringPool.Get(220302)) return StringPool.Get(226274);
					if (id == StringPool.Get(220366)) return StringPool.Get(226298);
					if (id == StringPool.Get(220428)) return StringPool.Get(226346);
					if (id == StringPool.Get(220464)) return StringPool.Get(226402);
					if (id == StringPool.Get(220508)) return StringPool.Get(226458);
					if (id == StringPool.Get(220536)) return StringPool.Get(225134);
					if (id == StringPool.Get(220594)) return StringPool.Get(25020);
					if (id == StringPool.Get(220644)) return StringPool.Get(226474);
					if (id == StringPool.Get(220698)) return StringPool.Get(226502);
					if (id == StringPool.Get(220760)) return StringPool.Get(226512);
					if (id == StringPool.Get(220810)) return StringPool.Get(226526);
					if (id == StringPool.Get(220860)) return StringPool.Get(226588);
					if (id == StringPool.Get(220910)) return StringPool.Get(226600);
					if (id == StringPool.Get(220958)) return StringPool.Get(226610);
					if (id == StringPool.Get(221006)) return StringPool.Get(226474);
					if (id == StringPool.Get(221050)) return StringPool.Get(226626);
					if (id == StringPool.Get(221088)) return StringPool.Get(226652);
					if (id == StringPool.Get(221116)) return StringPool.Get(226668);
					if (id == StringPool.Get(221172)) return StringPool.Get(226678);
					if (id == StringPool.Get(221220)) return StringPool.Get(226698);
					if (id == StringPool.Get(221268)) return StringPool.Get(226716);
					if (id == StringPool.Get(221314)) return StringPool.Get(226732);
					if (id == StringPool.Get(221374)) return StringPool.Get(226758);
					if (id == StringPool.Get(221422)) return StringPool.Get(226788);
					if (id == StringPool.Get(221468)) return StringPool.Get(226812);
					if (id == StringPool.Get(221522)) return StringPool.Get(226848);
					if (id == StringPool.Get(221594)) return StringPool.Get(226896);
					if (id == StringPool.Get(221640)) return StringPool.Get(226920);
					if (id == StringPool.Get(221684)) return StringPool.Get(226954);
					if (id == StringPool.Get(221732)) return StringPool.Get(226992);
					if (id == StringPool.Get(221798)) return StringPool.Get(227042);
					if (id == StringPool.Get(221846)) return StringPool.Get(227076);
					if (id == StringPool.Get(221898)) return StringPool.Get(227116);
					if (id == StringPool.Get(221950)) return StringPool.Get(227146);
					if (id == StringPool.Get(222002)) return StringPool.Get(227176);
					if (id == StringPool.Get(222052)) return StringPool.Get(227216);
					if (id == StringPool.Get(222104)) return StringPool.Get(227248);
					if (id == StringPool.Get(222156)) return StringPool.Get(227260);
					if (id == StringPool.Get(222206)) return StringPool.Get(227270);
					if (id == StringPool.Get(222262)) return StringPool.Get(225134);
					if (id == StringPool.Get(222310)) return StringPool.Get(25020);
					if (id == StringPool.Get(222350)) return StringPool.Get(227304);
					if (id == StringPool.Get(222398)) return StringPool.Get(227338);
					if (id == StringPool.Get(222448)) return StringPool.Get(227360);
					if (id == StringPool.Get(222496)) return StringPool.Get(227382);
					if (id == StringPool.Get(222560)) return StringPool.Get(227444);
					if (id == StringPool.Get(222616)) return StringPool.Get(227474);
					if (id == StringPool.Get(222666)) return StringPool.Get(227498);
					if (id == StringPool.Get(222712)) return StringPool.Get(226698);
					if (id == StringPool.Get(222760)) return StringPool.Get(226474);
					if (id == StringPool.Get(222804)) return StringPool.Get(226732);
					if (id == StringPool.Get(222864)) return StringPool.Get(226758);
					if (id == StringPool.Get(222912)) return StringPool.Get(226788);
					if (id == StringPool.Get(222958)) return StringPool.Get(226812);
					if (id == StringPool.Get(223012)) return StringPool.Get(226848);
					if (id == StringPool.Get(223084)) return StringPool.Get(227518);
					if (id == StringPool.Get(223142)) return StringPool.Get(226896);
					if (id == StringPool.Get(223188)) return StringPool.Get(227548);
					if (id == StringPool.Get(223232)) return StringPool.Get(226920);
					if (id == StringPool.Get(223276)) return StringPool.Get(226954);
					if (id == StringPool.Get(223324)) return StringPool.Get(226992);
					if (id == StringPool.Get(223390)) return StringPool.Get(227574);
					if (id == StringPool.Get(223438)) return StringPool.Get(227600);
					if (id == StringPool.Get(223490)) return StringPool.Get(227116);
					if (id == StringPool.Get(223542)) return StringPool.Get(227660);
					if (id == StringPool.Get(223606)) return StringPool.Get(227146);
					if (id == StringPool.Get(223658)) return StringPool.Get(227698);
					if (id == StringPool.Get(223708)) return StringPool.Get(227176);
					if (id == StringPool.Get(223758)) return StringPool.Get(227216);
					if (id == StringPool.Get(223810)) return StringPool.Get(227732);
					if (id == StringPool.Get(223864)) return StringPool.Get(227786);
					if (id == StringPool.Get(223922)) return StringPool.Get(227864);
					if (id == StringPool.Get(223964)) return StringPool.Get(227896);
					if (id == StringPool.Get(223992)) return StringPool.Get(227926);
					if (id == StringPool.Get(224016)) return StringPool.Get(227984);
					if (id == StringPool.Get(224046)) return StringPool.Get(227998);
					if (id == StringPool.Get(224088)) return StringPool.Get(228034);
					if (id == StringPool.Get(224126)) return StringPool.Get(228072);
					if (id == StringPool.Get(224166)) return StringPool.Get(228112);
					if (id == StringPool.Get(224202)) return StringPool.Get(228150);
					if (id == StringPool.Get(224228)) return StringPool.Get(228170);
					if (id == StringPool.Get(224274)) return StringPool.Get(228202);
					if (id == StringPool.Get(224322)) return StringPool.Get(228236);
					if (id == StringPool.Get(224360)) return StringPool.Get(228280);
					if (id == StringPool.Get(224390)) return StringPool.Get(228314);
				}
				catch (Exception) { }
				return string.Empty;
			}
		}
	}
}
