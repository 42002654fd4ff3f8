/*
 * Turns spreadsheet XML into ADO.NET tables and builds a category tree from one of them.
 * ImportExcelXML walks every worksheet through a namespace manager and uses getType and ColumnType
 * to pick and parse column types, giving one DataTable per sheet. ParsujPlik instead scans a text
 * file line by line with regular expressions into a fixed eleven-column table. Kategorie reads
 * column 8 of such a table to build a three-level hierarchy whose nodes are keyed by HashString
 * and found again with Sprawdz. The two instance methods catch their exceptions into errMsg, read
 * through ErrMsg, while ImportExcelXML lets its exceptions propagate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.IO;

namespace ixraLio.objekty.AB
{

	public class plik
	{
		/// <summary>
		/// Holds the message of the last exception caught by ParsujPlik or Kategorie. It stays
		/// empty until one is caught and is not reset between calls.
		/// </summary>
		private string errMsg = string.Empty;

		/// <summary>
		/// Pairs a column's CLR type with its lowercased full name, which ParseString switches on
		/// to convert cell text; for example, typeof(decimal) gives "system.decimal".
		/// </summary>
		struct ColumnType {
			public Type type;
			private string name;

			public ColumnType(Type type) {
				this.type = type;
				this.name = type.ToString().ToLower();
			}

			/// <summary>
			/// Returns DBNull.Value for null or empty text, so blank cells are stored as nulls.
			/// DateTime and decimal text is parsed with the current culture and bool text must read
			/// True or False in any case. A malformed value throws FormatException to the caller,
			/// and any other type gets the raw string.
			/// </summary>
			public object ParseString(string input) {
				if (string.IsNullOrEmpty(input))
					return DBNull.Value;

				switch (name) {
					case "system.datetime":
						return DateTime.Parse(input);
					case "system.decimal":
						return decimal.Parse(input);
					case "system.boolean":
						return bool.Parse(input);
					default:
						return input;
				}
			}
		}

		/// <summary>
		/// Gives the string type to gap columns and to columns that are first created while data
		/// rows are read.
		/// </summary>
		static ColumnType getDefaultType() {
			return new ColumnType(typeof(string));
		}

		/// <summary>
		/// Maps the ss:Type attribute of a Data node to a ColumnType. DateTime, Boolean and Number
		/// map directly, and any other named type becomes string.
		/// </summary>
		static ColumnType getType(XmlNode data) {
			string type;
			
			if (data != null && data.Attributes["ss:Type"] != null && data.Attributes["ss:Type"].Value != null) {
				type = data.Attributes["ss:Type"].Value;
			} else {
				type = "";
			}

			switch (type) {
				case "DateTime":
					return new ColumnType(typeof(DateTime));
				case "Boolean":
					return new ColumnType(typeof(bool));
				case "Number":
					return new ColumnType(typeof(decimal));
				// With no type, text that fails decimal.TryParse gives string and everything else
				// gives decimal. That includes a null node and empty text, so an empty cell in the
				// sample row types its column as decimal.
				case "":
					decimal value;
					if (data != null && !string.IsNullOrEmpty(data.InnerText) && !decimal.TryParse(data.InnerText,out value))
						return new ColumnType(typeof(string));
					return new ColumnType(typeof(decimal));
				default:
					return new ColumnType(typeof(string));
			}
		}
        
		/// <summary>
		/// Loads the whole file into an XmlDocument and returns a DataSet with one table per
		/// ss:Worksheet, each named by its ss:Name attribute. Load, XPath and parse errors are not
		/// caught here.
		/// </summary>
		public static DataSet ImportExcelXML(string inputFile, bool hasHeaders, bool autoDetectColumnType)
		{
			XmlDocument doc = new XmlDocument();
			// With a null resolver, external resources such as DTDs that the file refers to are
			// not fetched while it loads.
			doc.XmlResolver = null;
			doc.Load(inputFile);
			// The XPath queries below use the ss prefix, which only resolves through this manager.
			XmlNamespaceManager man = new XmlNamespaceManager(doc.NameTable);
			man.AddNamespace("o", "urn:schemas-microsoft-com:office:office");
			man.AddNamespace("x", "urn:schemas-microsoft-com:office:excel");
			man.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");

			DataSet ds = new DataSet();
			foreach (XmlNode worksheet in doc.DocumentElement.SelectNodes("//ss:Worksheet", man)) {
				// Tables.Add throws if two worksheets carry the same name, and a worksheet without
				// ss:Name makes this lookup throw NullReferenceException.
				DataTable dt = new DataTable(worksheet.Attributes["ss:Name"].Value);
				ds.Tables.Add(dt);

				XmlNodeList rows = worksheet.SelectNodes("ss:Table/ss:Row", man);
				int start = 0;
				if (rows.Count > 0) {
					List<ColumnType> columnTypes = new List<ColumnType>();
					int i = 0;
					int startIndex = 0;

					// Header cells are added in order, ignoring any ss:Index, each as a string
					// column named by its text. A repeated header text makes Columns.Add throw.
					if (hasHeaders) {
						foreach (XmlNode cell in rows[0].SelectNodes("ss:Cell/ss:Data", man)) {
							columnTypes.Add(new ColumnType(typeof(string)));
							dt.Columns.Add(cell.InnerText, typeof(string));
						}

						// Moving start to 1 keeps the header row out of both the type sample and
						// the stored rows.
						start++;
					}

					if (autoDetectColumnType && rows.Count > start) {
						// The row right after the headers decides the column types; the loop
						// below stores it as well.
						XmlNodeList cells = rows[start].SelectNodes("ss:Cell", man);

						i = 0;
						foreach (XmlNode cell in cells) {
							// ss:Index is 1-based and marks a cell that skips empty columns; cells
							// without it follow the previous cell. For example, after two header
							// columns a sample cell with ss:Index="5" sets i to 4, adds Column2
							// and Column3 as strings, then adds Column4 with the detected type.
							if (cell.Attributes["ss:Index"] != null)
								i = int.Parse(cell.Attributes["ss:Index"].Value) - 1;

							ColumnType ct = getType(cell.SelectSingleNode("ss:Data", man));

							if (i >= dt.Columns.Count) {
								for (int k = dt.Columns.Count; k < i; k++) {
									dt.Columns.Add(@"Column" + k, typeof(string));
									columnTypes.Add(getDefaultType());
								}
								dt.Columns.Add(@"Column" + i, ct.type);
								columnTypes.Add(ct);
							} else {
								// Changing DataType succeeds here because the table has no rows
								// yet. The matching ColumnType entry keeps parsing in step with
								// the column's type.
								dt.Columns[i].DataType = ct.type;
								columnTypes[i] = ct;
							}

							i++;
						}
					}

					// Starting at start stores every row after the headers, the sample row
					// included.
					for (i = start; i < rows.Count; i++) {
						DataRow row = dt.NewRow();
						XmlNodeList cells = rows[i].SelectNodes("ss:Cell", man);

						// Each row restarts at column 0 and, as in the sample pass, jumps to the
						// column an ss:Index gives.
						startIndex = 0;
						foreach (XmlNode cell in cells) {
							if (cell.Attributes["ss:Index"] != null)
								startIndex = int.Parse(cell.Attributes["ss:Index"].Value) - 1;

							XmlNode data = cell.SelectSingleNode("ss:Data", man);

							// A cell beyond the known columns adds string gap columns and then a
							// string column for itself. Values in columns first seen after the
							// sample row therefore stay unconverted text.
							if (startIndex >= dt.Columns.Count) {
								for (int k = dt.Columns.Count; k < startIndex; k++) {
									// Gap columns get generated names.
									dt.Columns.Add(@"Column" + k, typeof(string));
									columnTypes.Add(getDefaultType());
								}
								ColumnType ct = getType(cell.SelectSingleNode("ss:Data", man));
								dt.Columns.Add(@"Column" + startIndex, typeof(string));
								columnTypes.Add(getDefaultType());
							}

							// A cell without a Data node leaves its column DBNull, as do columns
							// that get no cell in this row. InnerText already has its entities
							// decoded, so the replacements strip only the literal &nbsp;, &lt; and
							// &gt; text left in the cell before its ColumnType parses it.
							if (data != null)
								row[startIndex] = columnTypes[startIndex].ParseString(data.InnerText.Replace(@"&nbsp;",string.Empty).Replace(@"&lt;",string.Empty).Replace(@"&gt;",string.Empty));

							startIndex++;
						}

						// A row with no cells is still added, as a row of all DBNull values.
						dt.Rows.Add(row);
					}
				}
			}

			return ds;
		}

		/// <summary>
		/// Reads the file at _cennik line by line and expects each cell on its own line. A line
		/// that is exactly &lt;Row&gt; after trimming starts a new row, and each matching String
		/// cell fills the next column. &lt;/Row&gt; keeps the row only when exactly 11 cells were
		/// matched and column 0 is not the text "indeks". Any exception goes to errMsg, and the
		/// rows added so far are returned.
		/// </summary>
		public DataTable ParsujPlik(string _cennik)
		{
			DataTable dtCennik = new DataTable("Produkty");
			const string cBegin = "<Row>";
			const string cEnd = "</Row>";
			const string cBrak = "brak";

			string _text = string.Empty;

			try
			{
				DataColumn dc = new DataColumn("Kod", System.Type.GetType("System.String"));
				dtCennik.Columns.Add(dc);
				dc = new DataColumn("Indeks", System.Type.GetType("System.String"));
				dtCennik.Columns.Add(dc);
				dc = new DataColumn("Nazwa", System.Type.GetType("System.String"));
				dtCennik.Columns.Add(dc);
				dc = new DataColumn("Producent", System.Type.GetType("System.String"));
				dtCennik.Columns.Add(dc);
				dc = new DataColumn("Magazyn", System.Type.GetType("System.String"));
				dtCennik.Columns.Add(dc);
				dc = new DataColumn("Netto", System.Type.GetType("System.String"));
				dtCennik.Columns.Add(dc);
				dc = new DataColumn("Brutto", System.Type.GetType("System.String"));
				dtCennik.Columns.Add(dc);
				dc = new DataColumn("SRP", System.Type.GetType("System.String"));
				dtCennik.Columns.Add(dc);
				dc = new DataColumn("Kategoria", System.Type.GetType("System.String"));
				dtCennik.Columns.Add(dc);
				dc = new DataColumn("Ilość", System.Type.GetType("System.String"));
				dtCennik.Columns.Add(dc);
				dc = new DataColumn("EAN", System.Type.GetType("System.String"));
				dtCennik.Columns.Add(dc);
				
				// Matches only one-line cells whose Data has ss:Type="String" and contains no '<'.
				// Other cells do not advance i and do not count toward the 11 needed at </Row>.
				System.Text.RegularExpressions.Regex regexObj = new System.Text.RegularExpressions.Regex(@"<Cell><Data ss:Type=""String"">(?<text>[^<]*)</Data></Cell>",System.Text.RegularExpressions.RegexOptions.Singleline);
				// Detects a yyyy-mm-dd date anywhere in the text of column 9.
				System.Text.RegularExpressions.Regex regexData = new System.Text.RegularExpressions.Regex(@"\d{4}-\d{2}-\d{2}",System.Text.RegularExpressions.RegexOptions.Singleline);

				using(TextReader tr = new StreamReader(_cennik))
				{
					DataRow dr = dtCennik.NewRow();
					string linia;
					int i = 0;
					
					// Cały plik zostaje przeczytany

					while((linia = tr.ReadLine())!= null)
					{
						linia = linia.Replace(Environment.NewLine, string.Empty);
						
						//Początek wiersza
						if (linia.Trim() == cBegin)
						{
							dr = dtCennik.NewRow();
							i = 0;
						}

						//Koniec wiersza
						else if ((i == 11) && (linia.Trim() == cEnd) && (dr[0].ToString() != "indeks"))
						{
							dtCennik.Rows.Add(dr);
						}

						//Pojedynczy wiersz
						else if (regexObj.IsMatch(linia))
						{
							System.Text.RegularExpressions.Match m = regexObj.Match(linia);

							//Dodanie pola z nazwy
							if ((i == 2) && dr[1].ToString() != string.Empty)
							{
								// Column 2 is cleaned of the escaped font tag only when column 1
								// already has text. With column 1 empty, the value falls to the
								// last branch and is stored trimmed with the tag kept.
								dr[i] = m.Groups["text"].Value.ToString().Replace("&lt;font color=&quot;#6699FF&quot;&gt;",string.Empty).Replace("&lt;/font&gt;",string.Empty).Trim();
							}
							
							//Dodaje ilość dla dostępności z cennika ABC lub brak
							else if ((i == 9) && (m.Groups["text"].Value.ToString() == cBrak))
							{
								// The value equals "brak" here, so the stored text is "0".
								dr[i] = m.Groups["text"].Value.ToString().Replace(cBrak,"0").Trim();
							}

							//Ustawia dostępność na 0
							else if ((i == 9) && regexData.IsMatch(m.Groups["text"].Value.ToString()))
							{
								// A date in column 9 is stored as the number 0, which the string
								// column holds as "0".
								dr[i] = 0;
							}

							//Dodaje ilość dla dostępności z cennika ABP
							else if (i == 9)
							{
								// Removes escaped markup and keeps the text, e.g. "&amp;gt;5"
								// becomes "5".
								dr[i] = m.Groups["text"].Value.ToString().Replace("&amp;",string.Empty).Replace("nbsp",string.Empty).Replace("gt",string.Empty).Replace(";",string.Empty).Trim();
							}

							//Dodanie normalnego pola
							else if (i < dtCennik.Columns.Count)
							{
								// Cells past column 10 are not stored but still advance i, so such
								// a row no longer has i equal to 11 at </Row>.
								dr[i] = m.Groups["text"].Value.ToString().Trim();
							}
							
							i++;
						}
					}
				}

				// Marks all added rows Unchanged, so the returned table reports no pending
				// changes.
				dtCennik.AcceptChanges();
			}
			catch(Exception err)
			{
				errMsg = err.Message;
			}

			return dtCennik;
		}

		/// <summary>
		/// Builds a category table from column 8 of the given rows. A value such as "A:B:C" yields
		/// A at level 0 with Rodzic 0, B at level 1 under A's Id, and C at level 2 under B's Id.
		/// Existing nodes are reused through their SK hash, so each path node is stored once. A
		/// value without ':' adds nothing, and one with more than three parts adds only its level-0
		/// name.
		/// </summary>
		public DataTable Kategorie(DataTable _dt)
		{
			DataTable dtKategorie = new DataTable("Kategorie");
			try
			{
				DataColumn dc = new DataColumn("Id", System.Type.GetType("System.Int32"));
				dc.AllowDBNull = false;
				// Ids start at 1, so the 0 that Sprawdz returns can only mean the row was not
				// found.
				dc.AutoIncrement = true;
				dc.AutoIncrementSeed = 1;
				dc.AutoIncrementStep = 1;
				dtKategorie.Columns.Add(dc);
				dc = new DataColumn("Nazwa", System.Type.GetType("System.String"));
				dc.AllowDBNull = false;
				dtKategorie.Columns.Add(dc);
				dc = new DataColumn("Poziom", System.Type.GetType("System.Int32"));
				dc.AllowDBNull = false;
				dtKategorie.Columns.Add(dc);
				dc = new DataColumn("Rodzic", System.Type.GetType("System.Int32"));
				dc.AllowDBNull = false;
				dtKategorie.Columns.Add(dc);
				dc = new DataColumn("SK", System.Type.GetType("System.String"));
				dc.AllowDBNull = false;
				dtKategorie.Columns.Add(dc);

				// Nazwa and Rodzic form the primary key, so adding a duplicate pair throws
				// ConstraintException. The inner catch records it and moves on to the next row.
				DataColumn[] dcPrimaryKey = new DataColumn[2];
				dcPrimaryKey[0] = dtKategorie.Columns["Nazwa"];
				dcPrimaryKey[1] = dtKategorie.Columns["Rodzic"];
				dtKategorie.PrimaryKey = dcPrimaryKey;
				
				foreach(DataRow row in _dt.Rows)
				{
					try
					{
						// The split keeps empty parts, so "A::C" gives three parts with an empty
						// middle name.
						string[] kategoria = row[8].ToString().Split(':');
						DataRow dr;
						int _GRid = 0;
						int _PGRid = 0;

						if (kategoria.Length > 1)
						{
							dr = dtKategorie.NewRow();
							dr["Nazwa"] = kategoria[0].ToString().Trim();
							dr["Rodzic"] = 0;
							dr["Poziom"] = 0;
							// SK is the uppercase MD5 hex of the trimmed, uppercased path parts
							// joined with no separator, so lookups ignore case.
							dr["SK"] = objekty.AB.plik.HashString(kategoria[0].ToString().Trim().ToUpper()).ToUpper();
							// Sprawdz returns the Id of the row with this SK, or 0. After an add,
							// a second lookup reads the Id that the auto-increment assigned.
							int _poz0 = plik.Sprawdz(dtKategorie,dr["SK"].ToString());
							if (_poz0 == 0)
							{
								dtKategorie.Rows.Add(dr);
								_poz0 = plik.Sprawdz(dtKategorie,dr["SK"].ToString());
							}
							_GRid = _poz0;
						}

						if ((kategoria.Length == 2) || (kategoria.Length == 3))
						{
							dr = dtKategorie.NewRow();
							dr["Nazwa"] = kategoria[1].ToString().Trim();
							dr["Rodzic"] = _GRid;
							dr["Poziom"] = 1;
							dr["SK"] = objekty.AB.plik.HashString(kategoria[0].ToString().Trim().ToUpper() + kategoria[1].ToString().Trim().ToUpper()).ToUpper();
							int _poz1 = plik.Sprawdz(dtKategorie,dr["SK"].ToString());
							if (_poz1 == 0)
							{
								dtKategorie.Rows.Add(dr);
								_poz1 = plik.Sprawdz(dtKategorie,dr["SK"].ToString());
							}
							_PGRid = _poz1;
						}

						if (kategoria.Length == 3)
						{
							dr = dtKategorie.NewRow();
							dr["Nazwa"] = kategoria[2].ToString().Trim();
							dr["Rodzic"] = _PGRid;
							dr["Poziom"] = 2;
							dr["SK"] = objekty.AB.plik.HashString(kategoria[0].ToString().Trim().ToUpper() + kategoria[1].ToString().Trim().ToUpper() + kategoria[2].ToString().Trim().ToUpper()).ToUpper();
							int _poz2 = plik.Sprawdz(dtKategorie,dr["SK"].ToString());
							if (_poz2 == 0)
								dtKategorie.Rows.Add(dr);
						}
					}
					catch(Exception err)
					{
						errMsg = err.Message;
					}
				}
			}
			catch(Exception err)
			{
				errMsg = err.Message;
			}

			return dtKategorie;
		}

		/// <summary>
		/// Returns the Id of the first row, ordered by Nazwa, with this name and parent, or 0 when
		/// none matches. Single quotes are doubled so such names stay valid in the filter, and a
		/// null name searches for an empty one.
		/// </summary>
		public static int Sprawdz(DataTable _dt, string _name, int _rodzic)
		{
			int cat = 0;
			DataRow[] rows;
			rows = _dt.Select(string.Format("Nazwa='{0}' and [Rodzic]='{1}'",(_name ?? string.Empty).Replace("'","''"),_rodzic),"Nazwa");
			
			for(int i = 0; i<rows.Length;i++)
			{
				cat = int.Parse(rows[i]["Id"].ToString());
				break;
			}

			return cat;
		}

		/// <summary>
		/// Looks rows up by SK the same way. The value goes into the filter unescaped, which suits
		/// the hex strings that HashString produces.
		/// </summary>
		public static int Sprawdz(DataTable _dt, string _SK)
		{
			int cat = 0;
			DataRow[] rows;
			rows = _dt.Select(string.Format("[SK]='{0}'",_SK),"Nazwa");
			
			for(int i = 0; i<rows.Length;i++)
			{
				cat = int.Parse(rows[i]["Id"].ToString());
				break;
			}

			return cat;
		}

		/// <summary>
		/// Returns the MD5 of the UTF-8 bytes as 32 lowercase hex characters, two per byte through
		/// "x2". Kategorie uppercases the result.
		/// </summary>
		public static string HashString(string _value)
		{
			System.Security.Cryptography.MD5CryptoServiceProvider md5Provider = new System.Security.Cryptography.MD5CryptoServiceProvider();
			
			byte[] hash = md5Provider.ComputeHash(System.Text.Encoding.UTF8.GetBytes(_value));

			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			for (int i = 0; i < hash.Length; i++)
			{
				sb.Append(hash[i].ToString("x2"));
			}

			return sb.ToString();
		}

		/// <summary>
		/// Returns the message stored by the last failure in ParsujPlik or Kategorie on this
		/// instance.
		/// </summary>
		public string ErrMsg
		{get{return errMsg;}}
	}
}
