namespace ixraLio.ERP.baza
{
	using System;
	using System.Configuration;
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using ixraLio.DataNew;
	using EventLog = ixraLio.objekty.EventLog;

	/// <summary>
	/// Klasa data
	/// </summary>
	public class data
	{
		private readonly string ConnStr;
		private string rejestry;
		private string app;

		/// <summary>
		/// Gets or sets Ścieżka do katalogu z danymi
		/// </summary>
		public string PathDane { get; set; }

		/// <summary>
		/// Gets or sets Ścieżka do katalogu z log-iem
		/// </summary>
		public string PathLog { get; set; }

		/// <summary>
		/// Gets or sets Ścieżka do katalogu z plikiem
		/// </summary>
		public string Path { get; set; }

		/// <summary>
		/// Gets Pole opisujące błąd
		/// </summary>
		public string ErrMsg { get; private set; }

		/// <summary>
		/// Gets a value indicating whether Pole oznaczające czy to instalacja nowej bazy
		/// </summary>
		public bool NowaInstalacja { get; private set; }

		public data(string connStr, string app, string rejestry)
		{
			this.app = app;
			this.rejestry = rejestry;
			this.ConnStr = connStr;
		}

		/// <summary>
		/// Returns the file path of the first entry in sysfiles, or an empty string when none is
		/// found or the query fails, with ErrMsg set on failure.
		/// </summary>
		public string GetPath()
		{
			string baza = @"Select TOP 1 filename from sysfiles";
			string sciezka = string.Empty;

			try
			{
				using (ModelERP modelERP = new ModelERP(this.ConnStr))
				{
					string sciezkaBazy = modelERP.Database.SqlQuery<string>(baza).FirstOrDefault() as string;
					if (!string.IsNullOrEmpty(sciezkaBazy))
					{
						sciezka = sciezkaBazy;
					}
				}
			}
			catch (Exception ex)
			{
				this.ErrMsg = ex.Message;
			}

			return sciezka;
		}

		/// <summary>
		/// Instalacja bazy
		/// </summary>
		/// <param name="dbName">Nazwa bazy</param>
		public void Install(string dbName)
		{
			// Install clears ErrMsg first, so after the call it holds only errors from this run.
			this.ErrMsg = string.Empty;

			// Does nothing when the database check passes, so NowaInstalacja then keeps its
			// previous value.
			if (!ixraLio.objekty.baza.data.SprawdzenieBazy(this.ConnStr, dbName))
			{
				try
				{
					string scie = this.GetPath();

					try
					{
						// An empty path from GetPath makes FileInfo throw; ErrMsg is set and both
						// paths stay as they were.
						this.PathDane = this.PathLog = new FileInfo(scie).Directory.ToString();
					}

					catch (Exception ex)
					{
						this.ErrMsg = ex.Message;
					}

					// The baza2 setting is a format string with {0} for the data folder and {1}
					// for the log folder; each "GO" becomes a split point, which also splits any
					// "GO" inside an identifier or text.
					string[] cmds = string.Format(ConfigurationManager.AppSettings["baza2"].ToString(), this.PathDane, this.PathLog).Replace("GO", "#").Split('#');

					using (ModelERP modelERP = new ModelERP(this.ConnStr))
					{
						foreach (string cmd in cmds)
						{
							// Batches run in order on one context with no transaction around them,
							// so a failure leaves the earlier batches applied.
							modelERP.Database.ExecuteSqlCommand(System.Data.Entity.TransactionalBehavior.DoNotEnsureTransaction, cmd);
						}
					}

					// Set only after every batch has succeeded.
					this.NowaInstalacja = true;
				}

				catch (Exception ex)
				{
					try
					{
						// The error goes to the event log under the app source; ErrMsg is set only
						// when that logging itself fails.
						new EventLog { Source = this.app }.WriteEntry(string.Format("Wystapił błąd podczas instalacji bazy. Nazwa : {0}. Opis : {1}", dbName, ex.Message), EventLogEntryType.Error);	
					}
					catch (Exception exe)
					{
						this.ErrMsg = string.Format("Wystapił błąd podczas instalacji bazy. Nazwa : {0}. Opis : {1}", dbName, exe.Message);
					}
				}
			}
		}
	}
}
