/*
 * Maps a SQL Server database for LINQ to SQL. A single DataContext subclass exposes queryable
 * tables, wraps stored procedures as typed methods, and nests row classes for DOKUMENT_HANDLOWY,
 * DOKUMENT_MAGAZYNOWY and POZYCJA_DOKUMENTU_MAGAZYNOWEGO. The table properties return the
 * context's Table<T> objects, which turn LINQ queries into SQL and track loaded rows until
 * SubmitChanges. Each procedure method passes its arguments, in declared order, to
 * ExecuteMethodCall, which reads that method's own Function and Parameter attributes by reflection
 * to build the command. Values written back by a procedure come through ref arguments, read by
 * position from the IExecuteResult, and the procedure's integer status or single result set
 * becomes the return value.
 */
namespace erp_api
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	
	
	/// <summary>
	/// Gives the mapping its database name. The server and database actually used come from the
	/// connection or connection string handed to a constructor, so this name does not redirect a
	/// context that was built with an explicit connection.
	/// </summary>
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="WAPRO")]
	public class WaproDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Attribute-based mapping source, passed to the base class by the constructor that takes
		/// only a connection; the other constructors take their own MappingSource argument.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

        /// <summary>
        /// Takes an open connection and maps it with the attribute mapping source above.
        /// </summary>
        public WaproDataContext(IDbConnection connection) :
                base(connection, mappingSource)
        {
        }

        /// <summary>
        /// Builds the context from a connection string and a caller-chosen mapping source. In this
        /// case DataContext creates the connection itself, opens it for each command and disposes
        /// it with the context. No constructor takes only a string, so string callers must supply a
        /// mapping source, for example a new AttributeMappingSource.
        /// </summary>
        public WaproDataContext(string connection, MappingSource mappingSource) :
                base(connection, mappingSource)
        {
        }

        /// <summary>
        /// The caller keeps ownership of a supplied IDbConnection, and disposing the context does
        /// not dispose it. If the connection is already open when a command runs, DataContext
        /// leaves it open afterwards. If it is closed, DataContext opens it for the command and
        /// closes it again.
        /// </summary>
        public WaproDataContext(IDbConnection connection, MappingSource mappingSource) :
                base(connection, mappingSource)
        {
        }

        #region Tables
        /// <summary>
        /// Each table property calls GetTable&lt;T&gt;, which returns the Table&lt;T&gt; the
        /// context keeps for that entity type, so repeated reads of a property return the same
        /// object. A LINQ query built on it sends nothing until it is enumerated. Rows it
        /// materialises stay in the context's identity cache, keyed by type and primary key, for
        /// the context's lifetime.
        /// </summary>
        public System.Data.Linq.Table<DOKUMENT_HANDLOWY> DOKUMENT_HANDLOWYs
        {
            // GetTable throws InvalidOperationException when the type has no Table mapping. An
            // entity class missing its TableAttribute therefore fails on the first access to its
            // property, not when the context is constructed.
            get { return this.GetTable<DOKUMENT_HANDLOWY>(); }
        }

        public System.Data.Linq.Table<DOKUMENT_MAGAZYNOWY> DOKUMENT_MAGAZYNOWYs
        {
            get { return this.GetTable<DOKUMENT_MAGAZYNOWY>(); }
        }

        public System.Data.Linq.Table<POZYCJA_DOKUMENTU_MAGAZYNOWEGO> POZYCJA_DOKUMENTU_MAGAZYNOWEGOs
        {
            get { return this.GetTable<POZYCJA_DOKUMENTU_MAGAZYNOWEGO>(); }
        }

        public System.Data.Linq.Table<KATEGORIA_ARTYKULU> KATEGORIA_ARTYKULUs
        {
            get { return this.GetTable<KATEGORIA_ARTYKULU>(); }
        }

        public System.Data.Linq.Table<KATEGORIA_ARTYKULU_TREE> KATEGORIA_ARTYKULU_TREEs
        {
            get { return this.GetTable<KATEGORIA_ARTYKULU_TREE>(); }
        }

        public System.Data.Linq.Table<CENA_ARTYKULU> CENA_ARTYKULUs
        {
            get { return this.GetTable<CENA_ARTYKULU>(); }
        }

        public System.Data.Linq.Table<CENA> CENAs
        {
            get { return this.GetTable<CENA>(); }
        }

        public System.Data.Linq.Table<KRAJE> KRAJEs
        {
            get { return this.GetTable<KRAJE>(); }
        }

        public System.Data.Linq.Table<ADRESY_KONTRAHENTA> ADRESY_KONTRAHENTAs
        {
            get { return this.GetTable<ADRESY_KONTRAHENTA>(); }
        }

        public System.Data.Linq.Table<STAWKA_VAT> STAWKA_VATs
        {
            get { return this.GetTable<STAWKA_VAT>(); }
        }

        public System.Data.Linq.Table<STAWKA_VAT_UE> STAWKA_VAT_UEs
        {
            get { return this.GetTable<STAWKA_VAT_UE>(); }
        }

        public System.Data.Linq.Table<CENA_KATEGORII> CENA_KATEGORIIs
        {
            get { return this.GetTable<CENA_KATEGORII>(); }
        }

        public System.Data.Linq.Table<POZYCJA_ZAMOWIENIA> POZYCJA_ZAMOWIENIAs
        {
            get { return this.GetTable<POZYCJA_ZAMOWIENIA>(); }
        }

        public System.Data.Linq.Table<NUMERACJA> NUMERACJAs
        {
            get { return this.GetTable<NUMERACJA>(); }
        }

        public System.Data.Linq.Table<JEDNOSTKA> JEDNOSTKAs
        {
            get { return this.GetTable<JEDNOSTKA>(); }
        }

        public System.Data.Linq.Table<PRACOWNIK> PRACOWNIKs
        {
            get { return this.GetTable<PRACOWNIK>(); }
        }

        public System.Data.Linq.Table<KONTAKT> KONTAKTs
        {
            get { return this.GetTable<KONTAKT>(); }
        }

        public System.Data.Linq.Table<ARTYKUL> ARTYKULs
        {
            get { return this.GetTable<ARTYKUL>(); }
        }

        public System.Data.Linq.Table<ARTYKUL_BLOB> ARTYKUL_BLOBs
        {
            get { return this.GetTable<ARTYKUL_BLOB>(); }
        }

        public System.Data.Linq.Table<TYP_DOKUMENTU_HANDLOWEGO> TYP_DOKUMENTU_HANDLOWEGOs
        {
            get { return this.GetTable<TYP_DOKUMENTU_HANDLOWEGO>(); }
        }

        public System.Data.Linq.Table<TYP_DOKUMENTU_MAGAZYNOWEGO> TYP_DOKUMENTU_MAGAZYNOWEGOs
        {
            get { return this.GetTable<TYP_DOKUMENTU_MAGAZYNOWEGO>(); }
        }

        public System.Data.Linq.Table<ZAMOWIENIE> ZAMOWIENIEs
        {
            get { return this.GetTable<ZAMOWIENIE>(); }
        }

        public System.Data.Linq.Table<KONTRAHENT> KONTRAHENTs
        {
            get { return this.GetTable<KONTRAHENT>(); }
        }

        public System.Data.Linq.Table<WAPRODBSTATE> WAPRODBSTATEs
        {
            get { return this.GetTable<WAPRODBSTATE>(); }
        }

        public System.Data.Linq.Table<MIEJSCE_DOSTAWY> MIEJSCE_DOSTAWies
        {
            get { return this.GetTable<MIEJSCE_DOSTAWY>(); }
        }

        public System.Data.Linq.Table<DOSTAWA> DOSTAWAs
        {
            get { return this.GetTable<DOSTAWA>(); }
        }

        public System.Data.Linq.Table<FORMA_DOSTAWY> FORMA_DOSTAWies
        {
            get { return this.GetTable<FORMA_DOSTAWY>(); }
        }

        public System.Data.Linq.Table<MAGAZYN> MAGAZYNs
        {
            get { return this.GetTable<MAGAZYN>(); }
        }

        public System.Data.Linq.Table<KOD_KRESKOWY> KOD_KRESKOWies
        {
            get { return this.GetTable<KOD_KRESKOWY>(); }
        }

        public System.Data.Linq.Table<DATY_KURSOW> DATY_KURSOWs
        {
            get { return this.GetTable<DATY_KURSOW>(); }
        }

        public System.Data.Linq.Table<KURSY_WALUT> KURSY_WALUTs
        {
            get { return this.GetTable<KURSY_WALUT>(); }
        }

        public System.Data.Linq.Table<ARTYKUL8> ARTYKUL8s
        {
            get { return this.GetTable<ARTYKUL8>(); }
        }

        public System.Data.Linq.Table<FORMA_PLATNOSCI> FORMA_PLATNOSCIs
        {
            get { return this.GetTable<FORMA_PLATNOSCI>(); }
        }

        public System.Data.Linq.Table<ZAMOWIENIE8> ZAMOWIENIE8s
        {
            get { return this.GetTable<ZAMOWIENIE8>(); }
        }

        public System.Data.Linq.Table<ZAMOWIENIE80> ZAMOWIENIE80s
        {
            get { return this.GetTable<ZAMOWIENIE80>(); }
        }

        /// <summary>
        /// KONTRAHENT8210Int and KONTRAHENT8210Decimal are separate entity types, and the identity
        /// cache is keyed per type. If both read the same database row, they produce two unrelated
        /// objects whose edits are tracked and submitted independently.
        /// </summary>
        public System.Data.Linq.Table<KONTRAHENT8210Int> KONTRAHENT8210Ints
        {
            get { return this.GetTable<KONTRAHENT8210Int>(); }
        }

        /// <summary>
        /// Being a distinct type, this table has its own cache entries. Refreshing or changing an
        /// object loaded through KONTRAHENT8210Ints has no effect on objects loaded here.
        /// </summary>
        public System.Data.Linq.Table<KONTRAHENT8210Decimal> KONTRAHENT8210Decimals
        {
            get { return this.GetTable<KONTRAHENT8210Decimal>(); }
        }

        public System.Data.Linq.Table<MAG_OPERATOR_PRZESYLKI> MAG_OPERATOR_PRZESYLKIs
        {
            get { return this.GetTable<MAG_OPERATOR_PRZESYLKI>(); }
        }

        public System.Data.Linq.Table<ARTYKUL84> ARTYKUL84s
        {
            get { return this.GetTable<ARTYKUL84>(); }
        }
        #endregion
        /// <summary>
        /// Returns the procedure's single result set as RM_DodajZamowienieResult rows. The sequence
        /// is read lazily from an open data reader and can be enumerated only once. The procedure's
        /// integer status is available from the ISingleResult's own ReturnValue property.
        /// RM_DodajZamowienie_Server calls a different procedure and reports the new identifier
        /// through a ref argument instead of rows.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.RM_DodajZamowienie")]
		public ISingleResult<RM_DodajZamowienieResult> RM_DodajZamowienie([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_firmy, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_kontrahenta, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_magazynu, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> typ, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> data, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> semafor, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> trybrejestracji, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(6)")] string brutto_netto)
		{
			// GetCurrentMethod gives ExecuteMethodCall this method's MethodInfo, so the attributes
			// above supply the procedure name and the SQL type of each parameter. The arguments
			// must follow the declared parameter order one for one, because each value is paired
			// with its parameter by position. The cast to ISingleResult relies on the method's
			// declared return type.
			return ((ISingleResult<RM_DodajZamowienieResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id_firmy, id_kontrahenta, id_magazynu, typ, data, semafor, trybrejestracji, brutto_netto).ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.RM_DodajPozycjeZamowienia")]
		public int RM_DodajPozycjeZamowienia([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_POZYCJI_ZAMOWIENIA", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_POZYCJI_ZAMOWIENIA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_ZAMOWIENIA", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_ZAMOWIENIA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_ARTYKULU", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_ARTYKULU, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="KOD_VAT", DbType="VarChar(3)")] string kOD_VAT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ZAMOWIONO", DbType="Decimal(16,6)")] System.Nullable<decimal> zAMOWIONO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ZREALIZOWANO", DbType="Decimal(16,6)")] System.Nullable<decimal> zREALIZOWANO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ZAREZERWOWANO", DbType="Decimal(16,6)")] System.Nullable<decimal> zAREZERWOWANO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DO_REZERWACJI", DbType="Decimal(16,6)")] System.Nullable<decimal> dO_REZERWACJI, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CENA_NETTO", DbType="Decimal(14,4)")] System.Nullable<decimal> cENA_NETTO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CENA_BRUTTO", DbType="Decimal(14,4)")] System.Nullable<decimal> cENA_BRUTTO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CENA_NETTO_WAL", DbType="Decimal(14,4)")] System.Nullable<decimal> cENA_NETTO_WAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CENA_BRUTTO_WAL", DbType="Decimal(14,4)")] System.Nullable<decimal> cENA_BRUTTO_WAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PRZELICZNIK", DbType="Decimal(16,6)")] System.Nullable<decimal> pRZELICZNIK, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JEDNOSTKA", DbType="VarChar(10)")] string jEDNOSTKA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NARZUT", DbType="Decimal(8,4)")] System.Nullable<decimal> nARZUT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OPIS", DbType="VarChar(500)")] string oPIS, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ZNAK_NARZUTU", DbType="TinyInt")] System.Nullable<byte> zNAK_NARZUTU, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> trybrejestracji, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_DOSTAWY_REZ", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_DOSTAWY_REZ, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_WARIANTU_PRODUKTU", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_WARIANTU_PRODUKTU)
		{
			// For a method declared to return int, ExecuteMethodCall places the procedure's return
			// status in ReturnValue, and the cast unboxes it. A nonzero status does not throw
			// here; only a SQL error raised by the procedure makes ExecuteMethodCall throw.
			return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iD_POZYCJI_ZAMOWIENIA, iD_ZAMOWIENIA, iD_ARTYKULU, kOD_VAT, zAMOWIONO, zREALIZOWANO, zAREZERWOWANO, dO_REZERWACJI, cENA_NETTO, cENA_BRUTTO, cENA_NETTO_WAL, cENA_BRUTTO_WAL, pRZELICZNIK, jEDNOSTKA, nARZUT, oPIS, zNAK_NARZUTU, trybrejestracji, iD_DOSTAWY_REZ, iD_WARIANTU_PRODUKTU).ReturnValue));
		}
		
		/// <summary>
		/// This is the second mapping of the same procedure: the twenty arguments of
		/// RM_DodajPozycjeZamowienia plus TYP_TRANSKACJI_TRANSGRANICZNEJ, typed varchar(30),
		/// appended last. The generated EXEC names every parameter, so the call fails if the
		/// procedure does not declare that name. SQL Server fills any procedure parameter the call
		/// leaves out from that parameter's default, if it has one.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.RM_DodajPozycjeZamowienia")]
		public int RM_DodajPozycjeZamowienia2([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_POZYCJI_ZAMOWIENIA", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_POZYCJI_ZAMOWIENIA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_ZAMOWIENIA", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_ZAMOWIENIA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_ARTYKULU", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_ARTYKULU, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="KOD_VAT", DbType="VarChar(3)")] string kOD_VAT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ZAMOWIONO", DbType="Decimal(16,6)")] System.Nullable<decimal> zAMOWIONO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ZREALIZOWANO", DbType="Decimal(16,6)")] System.Nullable<decimal> zREALIZOWANO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ZAREZERWOWANO", DbType="Decimal(16,6)")] System.Nullable<decimal> zAREZERWOWANO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DO_REZERWACJI", DbType="Decimal(16,6)")] System.Nullable<decimal> dO_REZERWACJI, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CENA_NETTO", DbType="Decimal(14,4)")] System.Nullable<decimal> cENA_NETTO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CENA_BRUTTO", DbType="Decimal(14,4)")] System.Nullable<decimal> cENA_BRUTTO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CENA_NETTO_WAL", DbType="Decimal(14,4)")] System.Nullable<decimal> cENA_NETTO_WAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CENA_BRUTTO_WAL", DbType="Decimal(14,4)")] System.Nullable<decimal> cENA_BRUTTO_WAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PRZELICZNIK", DbType="Decimal(16,6)")] System.Nullable<decimal> pRZELICZNIK, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JEDNOSTKA", DbType="VarChar(10)")] string jEDNOSTKA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NARZUT", DbType="Decimal(8,4)")] System.Nullable<decimal> nARZUT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OPIS", DbType="VarChar(500)")] string oPIS, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ZNAK_NARZUTU", DbType="TinyInt")] System.Nullable<byte> zNAK_NARZUTU, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> trybrejestracji, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_DOSTAWY_REZ", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_DOSTAWY_REZ, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_WARIANTU_PRODUKTU", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_WARIANTU_PRODUKTU, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TYP_TRANSKACJI_TRANSGRANICZNEJ", DbType="varchar(30)")] string tYP_TRANSKACJI_TRANSGRANICZNEJ)
		{
			// The order of this argument list only pairs C# values with their Parameter
			// attributes. On the SQL side each value is bound by name, so this order does not have
			// to match the procedure's own parameter order.
			return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iD_POZYCJI_ZAMOWIENIA, iD_ZAMOWIENIA, iD_ARTYKULU, kOD_VAT, zAMOWIONO, zREALIZOWANO, zAREZERWOWANO, dO_REZERWACJI, cENA_NETTO, cENA_BRUTTO, cENA_NETTO_WAL, cENA_BRUTTO_WAL, pRZELICZNIK, jEDNOSTKA, nARZUT, oPIS, zNAK_NARZUTU, trybrejestracji, iD_DOSTAWY_REZ, iD_WARIANTU_PRODUKTU, tYP_TRANSKACJI_TRANSGRANICZNEJ).ReturnValue));
		}
		
		/// <summary>
		/// Four inputs and four ref parameters. Ref arguments go out as input-output parameters, so
		/// whatever the caller holds in format_num, okresnumeracji, parametr1 and parametr2 is sent
		/// too, then replaced by what the procedure leaves in them. id_firmy is Int here, while
		/// most other mappings send id_firmy as Decimal(18,0).
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.JL_PobierzFormatNumeracji_Server")]
		public int JL_PobierzFormatNumeracji_Server([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id_firmy, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> dokument, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id_typu, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id_zasobu, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] ref string format_num, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> okresnumeracji, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> parametr1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> parametr2)
		{
			// The IExecuteResult keeps the output parameter values after the command has run. The
			// reads below are what copy them into the caller's variables; a ref argument is not
			// updated any other way.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id_firmy, dokument, id_typu, id_zasobu, format_num, okresnumeracji, parametr1, parametr2);
			// Index 4 is format_num's zero-based position in this method's parameter list
			// (id_firmy 0, dokument 1, id_typu 2, id_zasobu 3). Inserting a parameter before it
			// would shift this read and the three that follow.
			format_num = ((string)(result.GetParameterValue(4)));
			// A NULL output comes back as null, which the Nullable<byte> cast accepts. Indices 5,
			// 6 and 7 follow the same positional count for okresnumeracji, parametr1 and
			// parametr2.
			okresnumeracji = ((System.Nullable<byte>)(result.GetParameterValue(5)));
			parametr1 = ((System.Nullable<byte>)(result.GetParameterValue(6)));
			parametr2 = ((System.Nullable<byte>)(result.GetParameterValue(7)));
			// By the time the status is returned, all four outputs have already been copied to the
			// caller, whatever the status value is. If the procedure raises an error instead,
			// ExecuteMethodCall throws first and the caller's variables keep their old values.
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Returns a lazily read set of JL_DodajWTleDokumentMagazynowyResult rows; nothing comes
		/// back through parameters. rodzaj is VarChar(3) here, while the other mappings declare it
		/// Char(2) or VarChar(2), so each mapping's own DbType decides how that argument is typed
		/// on the wire. wycena travels as a nullable char in Char(1).
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.JL_DodajWTleDokumentMagazynowy")]
		public ISingleResult<JL_DodajWTleDokumentMagazynowyResult> JL_DodajWTleDokumentMagazynowy([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_firmy, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_dok_handl, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_mag, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> data, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_typu, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_kontr, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> przychod, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> rozchod, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(3)")] string rodzaj, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(1)")] System.Nullable<char> wycena, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(6)")] string brutto_netto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_uzy, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(30)")] string num_format, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> num_okresnumeracji, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> num_niezalezny, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> tryb_rejestracji, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(30)")] string numer_dh, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> marzowy)
		{
			// The returned sequence holds an open data reader until it is fully enumerated or
			// disposed. On a connection without multiple active result sets, a second command
			// started before then fails because a reader is still open.
			return ((ISingleResult<JL_DodajWTleDokumentMagazynowyResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id_firmy, id_dok_handl, id_mag, data, id_typu, id_kontr, przychod, rozchod, rodzaj, wycena, brutto_netto, id_uzy, num_format, num_okresnumeracji, num_niezalezny, tryb_rejestracji, numer_dh, marzowy).ReturnValue));
		}

		/// <summary>
		/// Five inputs and a single result set of AP_TreeDodajGalazResult rows. KOD_TREE is
		/// Char(30), a fixed-length type, so SQL Server pads a shorter value with trailing spaces
		/// to thirty characters. For example, a 10-character code is compared as that code followed
		/// by twenty spaces.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.AP_TreeDodajGalaz")]
		public ISingleResult<AP_TreeDodajGalazResult> AP_TreeDodajGalaz([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_fir, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_mag, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NAZWA", DbType="VarChar(50)")] string nAZWA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="KOD_TREE", DbType="Char(30)")] string kOD_TREE, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> poziom)
        {
            // Like the other result-set mappings, the cast sequence can be enumerated only once.
            // Its ReturnValue property holds the procedure status once the rows have been read.
            return ((ISingleResult<AP_TreeDodajGalazResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id_fir, id_mag, nAZWA, kOD_TREE, poziom).ReturnValue));
        }

        /// <summary>
        /// Two ids in and an integer status out; no rows and no output parameters are mapped. The
        /// caller learns the outcome only from that status, or from a SqlException if the procedure
        /// raises an error.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.AP_TreeImportujKategorie")]
        public int AP_TreeImportujKategorie([global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Decimal(18,0)")] System.Nullable<decimal> id_mag, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Decimal(18,0)")] System.Nullable<decimal> id_uzyt)
        {
            // ExecuteMethodCall turns both nullable decimals into Decimal(18,0) parameters.
            // Passing null sends SQL NULL, because an argument with no value becomes DBNull in the
            // command.
            return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id_mag, id_uzyt).ReturnValue));
        }

        /// <summary>
        /// Adds id_mag_in alongside id_mag, plus wiazac. wiazac is a plain Int, not one of the
        /// TinyInt switches most other mappings here use, so any int value, including negative
        /// ones, reaches the procedure unchanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.AP_TreeImportujKategorieWielopoziomowe")]
        public int AP_TreeImportujKategorieWielopoziomowe([global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Decimal(18,0)")] System.Nullable<decimal> id_mag_in, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Decimal(18,0)")] System.Nullable<decimal> id_mag, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Decimal(18,0)")] System.Nullable<decimal> id_uzyt, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> wiazac)
        {
            // The four values are sent by name, so only the pairing with the Parameter attributes
            // above depends on this order.
            return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id_mag_in, id_mag, id_uzyt, wiazac).ReturnValue));
        }

        /// <summary>
        /// Objects already loaded through this context are not refreshed by any rows this procedure
        /// changes, because a procedure call bypasses change tracking. Re-query with a refresh, or
        /// use a new context, to see the database's current values.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.AP_TreeUsunGalazWszystkie")]
        public int AP_TreeUsunGalazWszystkie([global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Decimal(18,0)")] System.Nullable<decimal> id_magazynu, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Decimal(18,0)")] System.Nullable<decimal> id_uzyt)
        {
            // Returns the status alone. An id that exceeds eighteen digits does not fit the
            // Decimal(18,0) parameter, so the command fails before the procedure body runs.
            return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id_magazynu, id_uzyt).ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.RM_UsunPozycjeZamowienia")]
		public int RM_UsunPozycjeZamowienia([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_POZYCJI_ZAMOWIENIA", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_POZYCJI_ZAMOWIENIA)
		{
			// No output is mapped. The integer status is the only result the caller receives.
			return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iD_POZYCJI_ZAMOWIENIA).ReturnValue));
		}
		
		/// <summary>
		/// Every id here is Int, so a Decimal(18,0) key taken from an entity must be cast to int by
		/// the caller. That explicit cast throws OverflowException above 2147483647. id_dok_handl
		/// is the one Decimal(18,0) value and the only ref.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.JL_DodajParagonServer_Pre")]
		public int JL_DodajParagonServer_Pre([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id_sesji, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id_mag, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id_firmy, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> data, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id_kontrahenta, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id_typu, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string miejsce, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> id_dok_handl, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> trybrejestracji)
		{
			// id_dok_handl goes out with the caller's current value as an input-output parameter.
			// trybrejestracji is passed after it, matching the declared order.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id_sesji, id_mag, id_firmy, data, id_kontrahenta, id_typu, miejsce, id_dok_handl, trybrejestracji);
			// Index 7 counts id_sesji 0 through miejsce 6. trybrejestracji at 8 comes after it, so
			// appending further inputs at the end leaves this index unchanged.
			id_dok_handl = ((System.Nullable<decimal>)(result.GetParameterValue(7)));
			// A NULL output assigned above leaves the caller's variable null while the status is
			// still returned normally. Check the variable before using .Value.
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Shares its argument list with JL_DodajDokumentMagazynowy_Server, minus the ref output,
		/// and calls a differently named procedure. rodzaj, wycena and brutto_netto are typed
		/// VarChar(2), VarChar(1) and VarChar(6) here instead of Char, and wycena is a string
		/// rather than a nullable char, so a value longer than one character can be passed.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.JL_DodajDokumentMagazynowy")]
		public int JL_DodajDokumentMagazynowy([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id_mag, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> data, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id_typu, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id_kontr, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id_mag_doc, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> przychod, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> rozchod, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(2)")] string rodzaj, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string wycena, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(6)")] string brutto_netto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id_uzy, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> trybrejestracji, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> marzowy, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_zamowienia)
		{
			// The result is kept in a variable, but no GetParameterValue follows because this
			// mapping has no ref parameter; only the status leaves the method.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id_mag, data, id_typu, id_kontr, id_mag_doc, przychod, rozchod, rodzaj, wycena, brutto_netto, id_uzy, trybrejestracji, marzowy, id_zamowienia);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Thirteen arguments, the last of which, id_dokumentu, is ref. Unlike
		/// JL_DodajWTleDokumentMagazynowy, this mapping returns no rows, only the status and the
		/// identifier, and it has none of the numbering, tryb_rejestracji, numer_dh or marzowy
		/// inputs.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.AP_DodajWTleDokMag_Server")]
		public int AP_DodajWTleDokMag_Server([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_firmy, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_dok_handl, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_mag, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> data, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_typu, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_kontr, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> przychod, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> rozchod, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(2)")] string rodzaj, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(1)")] System.Nullable<char> wycena, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(6)")] string brutto_netto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_uzy, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> id_dokumentu)
		{
			// id_dokumentu is sent with the caller's current value before the procedure writes its
			// own value into it.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id_firmy, id_dok_handl, id_mag, data, id_typu, id_kontr, przychod, rozchod, rodzaj, wycena, brutto_netto, id_uzy, id_dokumentu);
			// Index 12 is id_dokumentu, the thirteenth and last parameter. Appending new
			// parameters keeps 12; inserting one before it moves the output to 13.
			id_dokumentu = ((System.Nullable<decimal>)(result.GetParameterValue(12)));
			return ((int)(result.ReturnValue));
		}

        /// <summary>
        /// Unpacks a JLZmienPozParams into the 34-argument JL_ZatwierdzZmianePozycji_Server call
        /// and returns its status, so callers set only what differs from the defaults. Each
        /// value-type property converts implicitly to the matching Nullable, so this path never
        /// sends SQL NULL for ids, amounts or flags; an unset decimal goes out as 0. A null p
        /// throws NullReferenceException.
        /// </summary>
        public int JL_ZatwierdzZmianePozycji(JLZmienPozParams p, ref string errmsg)
        {
            // The argument order must match JL_ZatwierdzZmianePozycji_Server. errmsg is the 27th
            // argument, between tryb_rejestracji and zn_ceny, and it is passed by ref straight
            // through: the caller's string is sent in and then replaced by the procedure's value,
            // possibly null.
            return this.JL_ZatwierdzZmianePozycji_Server(p.id_dok_mag, p.id_dok_handl, p.id_poz_dok, p.id_art, p.rodzaj_poz, p.rodzaj_art, p.data, p.jednostka, p.przelicznik, p.kodVAT, p.cena_netto, p.cena_brutto, p.cena_netto_wal, p.cena_brutto_wal, p.rabat, p.znak, p.op_wydano, p.op_przyjeto, p.ilosc_new, p.ilosc_old, p.fifo_lifo, p.wycena, p.akcja, p.id_poz_korygowanej, p.nr_paczki, p.tryb_rejestracji, ref errmsg, p.zn_ceny, p.czb_marza, p.nr_serii_we, p.data_waznosci_we, p.TYP_TRANSKACJI_TRANSGRANICZNEJ, p.podlega_for, p.pomin_zmiany_cen);
        }

        /// <summary>
        /// Holds one property per input of JL_ZatwierdzZmianePozycji_Server except errmsg, which
        /// the wrapper takes separately. Initialisers give the char and string properties non-null
        /// starting values, so a new instance sends 'R', 'T', ' ', 'k' and empty strings rather
        /// than NULL; ids, amounts, dates and flags start at zero.
        /// </summary>
        public sealed class JLZmienPozParams
        {
            /// <summary>
            /// Sent as Decimal(18,0), so only whole numbers of up to eighteen digits fit. Because
            /// the property is non-nullable, an unset id goes out as 0, not NULL.
            /// </summary>
            public decimal id_dok_mag { get; set; }
            public decimal id_dok_handl { get; set; }
            public decimal id_poz_dok { get; set; }
            public decimal id_art { get; set; }
            /// <summary>
            /// Defaults to 'R' and is sent as Char(1); the non-nullable char means the parameter
            /// always carries a character.
            /// </summary>
            public char rodzaj_poz { get; set; } = 'R';
            public char rodzaj_art { get; set; } = 'T';
            /// <summary>
            /// An int with no initialiser, so 0 is sent unless the caller sets it. The procedure
            /// receives it as an Int parameter.
            /// </summary>
            public int data { get; set; }
            /// <summary>
            /// Starts as an empty string, so the procedure receives '' rather than NULL unless the
            /// caller assigns null explicitly. The parameter is VarChar(10).
            /// </summary>
            public string jednostka { get; set; } = "";
            /// <summary>
            /// No initialiser, so 0 goes out unless set. The procedure parameter is Decimal(16,6),
            /// which allows ten digits before the point and six after.
            /// </summary>
            public decimal przelicznik { get; set; }
            public string kodVAT { get; set; } = "";
            public decimal cena_netto { get; set; }
            public decimal cena_brutto { get; set; }
            public decimal cena_netto_wal { get; set; }
            public decimal cena_brutto_wal { get; set; }
            /// <summary>
            /// Sent as Decimal(8,2): two decimal places and at most six digits before the point, so
            /// 999999.99 is the largest value that fits.
            /// </summary>
            public decimal rabat { get; set; }
            /// <summary>
            /// A byte maps exactly onto the TinyInt parameter, so the whole 0 to 255 range fits
            /// without conversion.
            /// </summary>
            public byte znak { get; set; }
            public decimal op_wydano { get; set; }
            public decimal op_przyjeto { get; set; }
            /// <summary>
            /// ilosc_new and ilosc_old both travel as Decimal(16,4): twelve digits before the point
            /// and four after, for example up to 999999999999.9999.
            /// </summary>
            public decimal ilosc_new { get; set; }
            public decimal ilosc_old { get; set; }
            /// <summary>
            /// The default comes from a StringDecoder.Lookup call. Like every property initialiser
            /// it runs in the constructor, once per new instance. The procedure receives the value
            /// as Char(4).
            /// </summary>
            public string fifo_lifo { get; set; } = StringDecoder.Lookup.tE1kD1vbB(-832426371 ^ -832418511);
            /// <summary>
            /// Defaults to a space rather than char's default '\0', so the Char(1) parameter gets a
            /// space when the caller does not choose a value.
            /// </summary>
            public char wycena { get; set; } = ' ';
            /// <summary>
            /// Empty by default and sent as Char(3), a fixed-length type, so SQL Server pads a
            /// shorter value with trailing spaces.
            /// </summary>
            public string akcja { get; set; } = "";
            /// <summary>
            /// Non-nullable, so "no corrected item" can only be sent as 0; this property cannot
            /// produce NULL.
            /// </summary>
            public decimal id_poz_korygowanej { get; set; }
            public string nr_paczki { get; set; } = "";
            public byte tryb_rejestracji { get; set; }
            /// <summary>
            /// Defaults to 'k' and is sent as Char(1); the value is case-sensitive only as far as
            /// the procedure compares it so.
            /// </summary>
            public char zn_ceny { get; set; } = 'k';
            /// <summary>
            /// Sent as Decimal(14,4): ten digits before the point and four after.
            /// </summary>
            public decimal czb_marza { get; set; }
            public string nr_serii_we { get; set; } = "";
            /// <summary>
            /// An int that stays 0 unless set. It is passed as an Int like the other integer dates
            /// in this context, not as a DateTime.
            /// </summary>
            public int data_waznosci_we { get; set; }
            /// <summary>
            /// Initialised through a StringDecoder.Lookup call once per instance, like fifo_lifo,
            /// and sent as VarChar(30).
            /// </summary>
            public string TYP_TRANSKACJI_TRANSGRANICZNEJ { get; set; } = StringDecoder.Lookup.tE1kD1vbB(-1692048807 ^ -1692073969);
            /// <summary>
            /// podlega_for and pomin_zmiany_cen are bytes that start at 0 and map to TinyInt
            /// parameters.
            /// </summary>
            public byte podlega_for { get; set; }
            public byte pomin_zmiany_cen { get; set; }
        }

        /// <summary>
        /// Thirty-four parameters, with errmsg the only ref. cena_netto and cena_brutto are
        /// Decimal(14,2), while cena_netto_wal and cena_brutto_wal are Decimal(14,4), so the two
        /// price pairs are typed with different scales. rabat is Decimal(8,2) and the quantities
        /// Decimal(16,4).
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.JL_ZatwierdzZmianePozycji_Server")]
		public int JL_ZatwierdzZmianePozycji_Server([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_dok_mag, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_dok_handl, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_poz_dok, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_art, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(1)")] System.Nullable<char> rodzaj_poz, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(1)")] System.Nullable<char> rodzaj_art, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> data, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(10)")] string jednostka, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(16,6)")] System.Nullable<decimal> przelicznik, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(3)")] string kodVAT, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,2)")] System.Nullable<decimal> cena_netto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,2)")] System.Nullable<decimal> cena_brutto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,4)")] System.Nullable<decimal> cena_netto_wal, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,4)")] System.Nullable<decimal> cena_brutto_wal, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(8,2)")] System.Nullable<decimal> rabat, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> znak, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,4)")] System.Nullable<decimal> op_wydano, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,4)")] System.Nullable<decimal> op_przyjeto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(16,4)")] System.Nullable<decimal> ilosc_new, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(16,4)")] System.Nullable<decimal> ilosc_old, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(4)")] string fifo_lifo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(1)")] System.Nullable<char> wycena, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(3)")] string akcja, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_poz_korygowanej, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(20)")] string nr_paczki, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> tryb_rejestracji, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1000)")] ref string errmsg, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(1)")] System.Nullable<char> zn_ceny, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,4)")] System.Nullable<decimal> czb_marza, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string nr_serii_we, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> data_waznosci_we, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(30)")] string TYP_TRANSKACJI_TRANSGRANICZNEJ, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> podlega_for, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> pomin_zmiany_cen)
		{
			// errmsg goes out with whatever the caller passed. When called from the wrapper, that
			// is the caller's own variable, sent unchanged.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id_dok_mag, id_dok_handl, id_poz_dok, id_art, rodzaj_poz, rodzaj_art, data, jednostka, przelicznik, kodVAT, cena_netto, cena_brutto, cena_netto_wal, cena_brutto_wal, rabat, znak, op_wydano, op_przyjeto, ilosc_new, ilosc_old, fifo_lifo, wycena, akcja, id_poz_korygowanej, nr_paczki, tryb_rejestracji, errmsg, zn_ceny, czb_marza, nr_serii_we, data_waznosci_we, TYP_TRANSKACJI_TRANSGRANICZNEJ, podlega_for, pomin_zmiany_cen);
			// Index 26 is errmsg: id_dok_mag 0 through nr_paczki 24 and tryb_rejestracji 25 come
			// before it. zn_ceny and the later parameters follow, so inserting a parameter before
			// errmsg shifts this index.
			errmsg = ((string)(result.GetParameterValue(26)));
			// The message has already been copied back when the status is returned, so callers can
			// read both whatever the status is.
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Thirteen inputs and three ref values. errmsg here is VarChar(255), shorter than the
		/// VarChar(1000) errmsg of JL_ZatwierdzZmianePozycji_Server. data and the other dates are
		/// Int; the ids are Decimal(18,0).
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.JL_DodajDokumentKorekty_Server")]
		public int JL_DodajDokumentKorekty_Server([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_dok_korygowanego, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_dok_oryginalnego, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> data, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_kontrahenta, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_platnika, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_firmy, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_magazynu, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_typu, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_sesji, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> data_otrzymania, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> korektakontrahenta, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> data_uzgodnienia_korekty, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> korekta_uzgodniona, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> id_dok_korekty_out, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] ref System.Nullable<int> data_ost_korekty_out, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(255)")] ref string errmsg)
		{
			// All three ref arguments are sent with the caller's current values. If the procedure
			// raises an error, ExecuteMethodCall throws here and none of them is overwritten.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id_dok_korygowanego, id_dok_oryginalnego, data, id_kontrahenta, id_platnika, id_firmy, id_magazynu, id_typu, id_sesji, data_otrzymania, korektakontrahenta, data_uzgodnienia_korekty, korekta_uzgodniona, id_dok_korekty_out, data_ost_korekty_out, errmsg);
			// Index 13 is id_dok_korekty_out, the first parameter after korekta_uzgodniona at 12.
			id_dok_korekty_out = ((System.Nullable<decimal>)(result.GetParameterValue(13)));
			// data_ost_korekty_out sits at 14, directly after the identifier, and is returned as a
			// nullable Int.
			data_ost_korekty_out = ((System.Nullable<int>)(result.GetParameterValue(14)));
			// errmsg at 15 is the last parameter. A NULL from the procedure leaves the caller's
			// string null.
			errmsg = ((string)(result.GetParameterValue(15)));
			// The three outputs are assigned before this line, so they hold the procedure's values
			// even when the status reports a failure.
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Calls dbo.JL_DodajDokumentMagazynowy_Server and reports the new identifier through
		/// id_dok_magazynowego. The ids are Int except id_zamowienia and that output, which are
		/// Decimal(18,0). rodzaj is Char(2), and wycena is a nullable char sent as Char(1).
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.JL_DodajDokumentMagazynowy_Server")]
		public int JL_DodajDokumentMagazynowy_Server([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id_mag, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> data, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id_typu, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id_kontr, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id_mag_doc, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> przychod, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> rozchod, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(2)")] string rodzaj, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(1)")] System.Nullable<char> wycena, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(6)")] string brutto_netto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id_uzy, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> trybrejestracji, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> marzowy, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_zamowienia, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> id_dok_magazynowego)
		{
			// The ref argument is last in this list, after id_zamowienia, so it goes out with the
			// caller's value before being overwritten.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id_mag, data, id_typu, id_kontr, id_mag_doc, przychod, rozchod, rodzaj, wycena, brutto_netto, id_uzy, trybrejestracji, marzowy, id_zamowienia, id_dok_magazynowego);
			// Index 14 is id_dok_magazynowego, after id_zamowienia at 13. A NULL output means the
			// caller receives null rather than an identifier.
			id_dok_magazynowego = ((System.Nullable<decimal>)(result.GetParameterValue(14)));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Thirty-seven parameters, five of them ref. ilosc is both sent and returned, while
		/// wartosc_pozycji_netto, wartosc_pozycji_brutto, r_id_poz_dok and err_cichy carry results
		/// back. The ref parameters are interleaved with the inputs, so they are read at 7, 28, 29,
		/// 30 and 32 rather than from a trailing block.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.JL_ZatwierdzPozycje_Server")]
		public int JL_ZatwierdzPozycje_Server(
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_dok_mag, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_dok_handl, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_art, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(1)")] System.Nullable<char> rodzaj_poz, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(1)")] System.Nullable<char> rodzaj_art, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(10)")] string jednostka, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(16,6)")] System.Nullable<decimal> przelicznik, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(16,4)")] ref System.Nullable<decimal> ilosc, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(3)")] string kodVAT, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,4)")] System.Nullable<decimal> cena_netto, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,4)")] System.Nullable<decimal> cena_brutto, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,4)")] System.Nullable<decimal> cena_netto_wal, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,4)")] System.Nullable<decimal> cena_brutto_wal, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(8,4)")] System.Nullable<decimal> rabat, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> znak, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(8,2)")] System.Nullable<decimal> rabat2, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> znak2, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(4)")] string fifo_lifo, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> ostrzegaj_stan_zero, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> data, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(1)")] System.Nullable<char> wycena, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,4)")] System.Nullable<decimal> op_wydano, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,4)")] System.Nullable<decimal> op_przyjeto, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> pozycja_drs, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(20)")] string nr_paczki, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> oblicz_wartosc_pozycji, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> tryb_rejestracji, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_poz_dostawy, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,2)")] ref System.Nullable<decimal> wartosc_pozycji_netto, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,2)")] ref System.Nullable<decimal> wartosc_pozycji_brutto, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> r_id_poz_dok, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> tryb_cichy, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(8000)")] ref string err_cichy, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(1)")] System.Nullable<char> zn_ceny, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,4)")] System.Nullable<decimal> czb_marza, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string nr_serii_we, 
            [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> data_waznosci_we)
		{
			// ilosc goes out as an input-output parameter, so the caller must put the intended
			// quantity in it before the call; whatever the procedure leaves in it then replaces
			// the caller's value. The other four refs are sent with their current values too.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id_dok_mag, id_dok_handl, id_art, rodzaj_poz, rodzaj_art, jednostka, przelicznik, ilosc, kodVAT, cena_netto, cena_brutto, cena_netto_wal, cena_brutto_wal, rabat, znak, rabat2, znak2, fifo_lifo, ostrzegaj_stan_zero, data, wycena, op_wydano, op_przyjeto, pozycja_drs, nr_paczki, oblicz_wartosc_pozycji, tryb_rejestracji, id_poz_dostawy, wartosc_pozycji_netto, wartosc_pozycji_brutto, r_id_poz_dok, tryb_cichy, err_cichy, zn_ceny, czb_marza, nr_serii_we, data_waznosci_we);
			// Index 7 is ilosc, after przelicznik at 6.
			ilosc = ((System.Nullable<decimal>)(result.GetParameterValue(7)));
			// Indices 28 and 29 are the two value outputs, each Decimal(14,2), following
			// id_poz_dostawy at 27.
			wartosc_pozycji_netto = ((System.Nullable<decimal>)(result.GetParameterValue(28)));
			wartosc_pozycji_brutto = ((System.Nullable<decimal>)(result.GetParameterValue(29)));
			// Index 30 is r_id_poz_dok. tryb_cichy at 31 is an input between it and err_cichy,
			// which is why the next read skips to 32.
			r_id_poz_dok = ((System.Nullable<decimal>)(result.GetParameterValue(30)));
			// err_cichy at 32 is VarChar(8000), the longest string parameter in this context. It
			// becomes null if the procedure leaves it NULL.
			err_cichy = ((string)(result.GetParameterValue(32)));
			// All five outputs are copied before the status is returned, so the caller sees them
			// alongside whatever status the procedure gives.
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Four inputs and four ref totals, each Decimal(16,2). Because ref makes the totals
		/// input-output, the caller's current values are sent as well as received.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.JL_SumujDokumentHandlowy_Server")]
		public int JL_SumujDokumentHandlowy_Server([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_dok_handl, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(1)")] System.Nullable<char> rodzaj_dok, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(6)")] string brutto_netto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> nr_filtra, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(16,2)")] ref System.Nullable<decimal> suma_netto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(16,2)")] ref System.Nullable<decimal> suma_brutto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(16,2)")] ref System.Nullable<decimal> suma_netto_wal, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(16,2)")] ref System.Nullable<decimal> suma_brutto_wal)
		{
			// The four totals occupy positions 4 to 7 because id_dok_handl, rodzaj_dok,
			// brutto_netto and nr_filtra take positions 0 to 3.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id_dok_handl, rodzaj_dok, brutto_netto, nr_filtra, suma_netto, suma_brutto, suma_netto_wal, suma_brutto_wal);
			// suma_netto is read from 4, and the next three reads continue in order with
			// suma_brutto, suma_netto_wal and suma_brutto_wal.
			suma_netto = ((System.Nullable<decimal>)(result.GetParameterValue(4)));
			suma_brutto = ((System.Nullable<decimal>)(result.GetParameterValue(5)));
			suma_netto_wal = ((System.Nullable<decimal>)(result.GetParameterValue(6)));
			suma_brutto_wal = ((System.Nullable<decimal>)(result.GetParameterValue(7)));
			// The totals are assigned before the status is returned; a NULL total reaches the
			// caller as null.
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// One of two methods with this name that call the same procedure, differing only in
		/// rodzaj_dok: Nullable&lt;char&gt; here and string in the other. C# picks this overload
		/// for a char or char? argument and the other for a string. A bare null literal for
		/// rodzaj_dok matches both, so the compiler rejects it as ambiguous.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.JL_SumujDokumentMagazynowy_Server")]
		public int JL_SumujDokumentMagazynowy_Server([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id_dok_mag, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(2)")] System.Nullable<char> rodzaj_dok, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(6)")] string brutto_netto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> nr_filtra, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(16,6)")] ref System.Nullable<decimal> suma_netto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(16,6)")] ref System.Nullable<decimal> suma_brutto)
		{
			// Both overloads read the totals from indices 4 and 5, because the first four
			// parameters are inputs in each.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id_dok_mag, rodzaj_dok, brutto_netto, nr_filtra, suma_netto, suma_brutto);
			// Totals here are Decimal(16,6), four more decimal places than the Decimal(16,2)
			// totals of the trade-document sums above.
			suma_netto = ((System.Nullable<decimal>)(result.GetParameterValue(4)));
			suma_brutto = ((System.Nullable<decimal>)(result.GetParameterValue(5)));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same shape and index layout as JL_SumujDokumentHandlowy_Server, calling a separate
		/// procedure. Its four ref totals are again Decimal(16,2), read from positions 4 to 7.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.JL_SumujDokumentHandlowyBezRabatu_Server")]
		public int JL_SumujDokumentHandlowyBezRabatu_Server([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_dok_handl, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(1)")] System.Nullable<char> rodzaj_dok, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(6)")] string brutto_netto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> nr_filtra, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(16,2)")] ref System.Nullable<decimal> suma_netto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(16,2)")] ref System.Nullable<decimal> suma_brutto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(16,2)")] ref System.Nullable<decimal> suma_netto_wal, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(16,2)")] ref System.Nullable<decimal> suma_brutto_wal)
		{
			// The caller's current total values are sent as inputs before being replaced, exactly
			// as in the sibling mapping.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id_dok_handl, rodzaj_dok, brutto_netto, nr_filtra, suma_netto, suma_brutto, suma_netto_wal, suma_brutto_wal);
			// The index layout matches JL_SumujDokumentHandlowy_Server, so the same positional
			// reads apply.
			suma_netto = ((System.Nullable<decimal>)(result.GetParameterValue(4)));
			suma_brutto = ((System.Nullable<decimal>)(result.GetParameterValue(5)));
			suma_netto_wal = ((System.Nullable<decimal>)(result.GetParameterValue(6)));
			suma_brutto_wal = ((System.Nullable<decimal>)(result.GetParameterValue(7)));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Sends rodzaj_dok as a string typed Char(2), so a two-character code such as "AB" is
		/// passed whole. The Nullable&lt;char&gt; overload can carry only one character, and SQL
		/// Server pads that to two.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.JL_SumujDokumentMagazynowy_Server")]
		public int JL_SumujDokumentMagazynowy_Server([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id_dok_mag, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(2)")] string rodzaj_dok, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(6)")] string brutto_netto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> nr_filtra, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(16,6)")] ref System.Nullable<decimal> suma_netto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(16,6)")] ref System.Nullable<decimal> suma_brutto)
		{
			// Apart from how rodzaj_dok is typed in C#, the command built here matches the other
			// overload's.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id_dok_mag, rodzaj_dok, brutto_netto, nr_filtra, suma_netto, suma_brutto);
			suma_netto = ((System.Nullable<decimal>)(result.GetParameterValue(4)));
			suma_brutto = ((System.Nullable<decimal>)(result.GetParameterValue(5)));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// IsComposable=false with an int return, the procedure's return value, and errmsg read
		/// back from index 33.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.JL_ZatwierdzDokumentMagazynowy_Server", IsComposable=false)]
		public int JL_ZatwierdzDokumentMagazynowy_Server([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_dok_mag, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_typu, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(3)")] string rodzaj_dok, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> data, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_kontr, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_mag_doc, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> przychod, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> rozchod, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,2)")] System.Nullable<decimal> suma_netto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,2)")] System.Nullable<decimal> suma_brutto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_dok_handl, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(30)")] string numer, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(30)")] string num_format, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> num_okresnumeracji, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> num_auto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> num_niezalezny, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id_firmy, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id_mag, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(6)")] string brutto_netto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,2)")] System.Nullable<decimal> dh_suma_netto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,2)")] System.Nullable<decimal> dh_suma_brutto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> przeliczaj_ceny, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> dodaj_ceny_MM, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> aktualizuj_ceny_sprz_MM, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id_kasy, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,2)")] System.Nullable<decimal> wplata_biezaca, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,2)")] System.Nullable<decimal> zaliczka, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_uzytkownika, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_pracownika, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1000)")] string uwagi, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> ro_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(30)")] string ro_forma, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> ro_termin, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(255)")] ref string errmsg, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> data_vat)
		{
			// Sends thirty-five arguments, and data_vat follows errmsg, so errmsg is not last.
			// Appending parameters keeps its position, but inserting one earlier moves it.
			// suma_netto with suma_brutto and dh_suma_netto with dh_suma_brutto are separate
			// Decimal(14,2) pairs. id_firmy, id_mag and id_kasy are Int; the other ids are
			// Decimal(18,0).
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id_dok_mag, id_typu, rodzaj_dok, data, id_kontr, id_mag_doc, przychod, rozchod, suma_netto, suma_brutto, id_dok_handl, numer, num_format, num_okresnumeracji, num_auto, num_niezalezny, id_firmy, id_mag, brutto_netto, dh_suma_netto, dh_suma_brutto, przeliczaj_ceny, dodaj_ceny_MM, aktualizuj_ceny_sprz_MM, id_kasy, wplata_biezaca, zaliczka, id_uzytkownika, id_pracownika, uwagi, ro_id, ro_forma, ro_termin, errmsg, data_vat);
			// If the procedure leaves errmsg NULL, the caller's variable becomes null rather than
			// an empty string.
			errmsg = ((string)(result.GetParameterValue(33)));
			// The status is returned after errmsg has been copied, so callers can inspect both
			// even when the status reports a problem.
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Fifty-one parameters and no outputs. The caller receives only the int ReturnValue.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.JL_ZatwierdzDokumentHandlowy_Server", IsComposable=false)]
		public int JL_ZatwierdzDokumentHandlowy_Server([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_dok_handl, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_typu, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(30)")] string numer, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(30)")] string num_format, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> num_okresnumeracji, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> num_auto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> num_niezalezna, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id_firmy, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id_mag, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string forma_platnosci, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string miejsce, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> data_wplywu, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> data_wystawienia, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> data_sprzedazy, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id_kontrahenta, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id_platnika, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string odebral, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1000)")] string uwagi, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(9,2)")] System.Nullable<decimal> rabat, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> znak, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> termin_plat, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,2)")] System.Nullable<decimal> zaliczka, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,2)")] System.Nullable<decimal> wplata_biezaca, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,2)")] System.Nullable<decimal> wplata_biezaca_wal, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,2)")] System.Nullable<decimal> wartosc_netto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> znak_wn, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,2)")] System.Nullable<decimal> wartosc_brutto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> dok_wal, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(3)")] string sym_wal, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,8)")] System.Nullable<decimal> przelicznik_wal, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> data_kursu_wal, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,2)")] System.Nullable<decimal> wartosc_netto_wal, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(14,2)")] System.Nullable<decimal> wartosc_brutto_wal, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(1)")] System.Nullable<char> rodzaj_dok, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(6)")] string brutto_netto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(4)")] string fifo_lifo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> przeliczaj_ceny, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_dok_korygowanego, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> fiskalny_ok, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id_kasy, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_uzytkownika, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_pracownika, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> tryb_rejestracji, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_rachunku, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> potwierdzony_ue, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> trojstronny_ue, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_fzal_org, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> bez_errmsg, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> uproszczony, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> zaliczka_odroczona, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> data_otrzymania)
		{
			// Values are bound by name on the SQL side, so this list's order only has to match the
			// Parameter attributes. przelicznik_wal is Decimal(14,8), the amounts Decimal(14,2)
			// and rabat Decimal(9,2). id_firmy, id_mag, id_kontrahenta, id_platnika and id_kasy
			// are Int; id_dok_handl, id_typu, id_dok_korygowanego, id_uzytkownika, id_pracownika,
			// id_rachunku and id_fzal_org are Decimal(18,0).
			return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id_dok_handl, id_typu, numer, num_format, num_okresnumeracji, num_auto, num_niezalezna, id_firmy, id_mag, forma_platnosci, miejsce, data_wplywu, data_wystawienia, data_sprzedazy, id_kontrahenta, id_platnika, odebral, uwagi, rabat, znak, termin_plat, zaliczka, wplata_biezaca, wplata_biezaca_wal, wartosc_netto, znak_wn, wartosc_brutto, dok_wal, sym_wal, przelicznik_wal, data_kursu_wal, wartosc_netto_wal, wartosc_brutto_wal, rodzaj_dok, brutto_netto, fifo_lifo, przeliczaj_ceny, id_dok_korygowanego, fiskalny_ok, id_kasy, id_uzytkownika, id_pracownika, tryb_rejestracji, id_rachunku, potwierdzony_ue, trojstronny_ue, id_fzal_org, bez_errmsg, uproszczony, zaliczka_odroczona, data_otrzymania).ReturnValue));
		}

		/// <summary>
		/// Non-composable mapping returning int. wplata_biezaca and zaliczka are Decimal(14,2).
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.AP_GenerujRozliczenieDokumentuHandlowego", IsComposable = false)]
		public int AP_GenerujRozliczenieDokumentuHandlowego([global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Decimal(18,0)")] System.Nullable<decimal> id_firmy, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Decimal(18,0)")] System.Nullable<decimal> id_mag, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Decimal(18,0)")] System.Nullable<decimal> id_dok_handl, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Decimal(14,2)")] System.Nullable<decimal> wplata_biezaca, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "VarChar(3)")] string sym_wal, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Decimal(14,2)")] System.Nullable<decimal> zaliczka, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> id_kasy, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Decimal(18,0)")] System.Nullable<decimal> id_rachunku, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Decimal(18,0)")] System.Nullable<decimal> id_uzytkownika, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Decimal(18,0)")] System.Nullable<decimal> id_pracownika, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "TinyInt")] System.Nullable<byte> znak_wn)
        {
            // Eleven inputs bound by name and no outputs. znak_wn is last in this list, while
            // JL_ZatwierdzDokumentHandlowy_Server sends a parameter of the same name in the middle
            // of its list; binding by name makes the position irrelevant. id_kasy is Int, while
            // the other ids are Decimal(18,0).
            return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id_firmy, id_mag, id_dok_handl, wplata_biezaca, sym_wal, zaliczka, id_kasy, id_rachunku, id_uzytkownika, id_pracownika, znak_wn).ReturnValue));
        }

        /// <summary>
        /// Mapping of dbo.RM_ZatwierdzZamowienie that includes ID_RACHUNKU.
        /// RM_ZatwierdzZamowienieOld and RM_ZatwierdzZamowienieOld7v map the same procedure with
        /// shorter parameter lists.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.RM_ZatwierdzZamowienie")]
		public int RM_ZatwierdzZamowienie([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_ZAMOWIENIA", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_ZAMOWIENIA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_KONTRAHENTA", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_KONTRAHENTA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_TYPU", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_TYPU, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NUMER", DbType="VarChar(30)")] string nUMER, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NUM_FORMAT", DbType="VarChar(30)")] string nUM_FORMAT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NUM_OKRESNUMERACJI", DbType="TinyInt")] System.Nullable<byte> nUM_OKRESNUMERACJI, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NUM_AUTO", DbType="TinyInt")] System.Nullable<byte> nUM_AUTO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NUM_NIEZALEZNY", DbType="TinyInt")] System.Nullable<byte> nUM_NIEZALEZNY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AUTONUMER", DbType="Int")] System.Nullable<int> aUTONUMER, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_FIRMY", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_FIRMY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_MAG", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_MAG, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DATA", DbType="Int")] System.Nullable<int> dATA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DATA_REALIZACJI", DbType="Int")] System.Nullable<int> dATA_REALIZACJI, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ZALICZKA", DbType="Decimal(14,4)")] System.Nullable<decimal> zALICZKA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PRIORYTET", DbType="TinyInt")] System.Nullable<byte> pRIORYTET, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AUTO_REZERWACJA", DbType="TinyInt")] System.Nullable<byte> aUTO_REZERWACJA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NR_ZAM_KLIENTA", DbType="VarChar(30)")] string nR_ZAM_KLIENTA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TYP", DbType="TinyInt")] System.Nullable<byte> tYP, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_PRACOWNIKA", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_PRACOWNIKA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PRZELICZNIK_WAL", DbType="Decimal(14,6)")] System.Nullable<decimal> pRZELICZNIK_WAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DATA_KURS_WAL", DbType="Int")] System.Nullable<int> dATA_KURS_WAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SYM_WAL", DbType="VarChar(3)")] string sYM_WAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DOK_WAL", DbType="TinyInt")] System.Nullable<byte> dOK_WAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FLAGA_STANU", DbType="TinyInt")] System.Nullable<byte> fLAGA_STANU, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> trybrejestracji, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="RABAT_NARZUT", DbType="Decimal(6,2)")] System.Nullable<decimal> rABAT_NARZUT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ZNAK_RABATU", DbType="TinyInt")] System.Nullable<byte> zNAK_RABATU, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UWAGI", DbType="VarChar(1000)")] string uWAGI, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_RACHUNKU", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_RACHUNKU, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InformacjeDodatkowe", DbType="VarChar(1000)")] string informacjeDodatkowe, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OsobaZamawiajaca", DbType="VarChar(101)")] string osobaZamawiajaca, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Id_KONTAKTU", DbType="Decimal(18,0)")] System.Nullable<decimal> id_KONTAKTU, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FormaPlatnosci", DbType="VarChar(50)")] string formaPlatnosci, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DniPlatnosci", DbType="Int")] System.Nullable<int> dniPlatnosci, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FakturaParagon", DbType="TinyInt")] System.Nullable<byte> fakturaParagon, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NumerPrzesylki", DbType="VarChar(50)")] string numerPrzesylki, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IdOperatoraPrzesylki", DbType="Decimal(18,0)")] System.Nullable<decimal> idOperatoraPrzesylki)
		{
			// Thirty-seven arguments with no ref. Every parameter except trybrejestracji carries a
			// Name, so renaming a C# parameter does not change the SQL name. The last three,
			// FakturaParagon, NumerPrzesylki and IdOperatoraPrzesylki, do not appear in
			// RM_ZatwierdzZamowienieOld. Only the status comes back.
			return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iD_ZAMOWIENIA, iD_KONTRAHENTA, iD_TYPU, nUMER, nUM_FORMAT, nUM_OKRESNUMERACJI, nUM_AUTO, nUM_NIEZALEZNY, aUTONUMER, iD_FIRMY, iD_MAG, dATA, dATA_REALIZACJI, zALICZKA, pRIORYTET, aUTO_REZERWACJA, nR_ZAM_KLIENTA, tYP, iD_PRACOWNIKA, pRZELICZNIK_WAL, dATA_KURS_WAL, sYM_WAL, dOK_WAL, fLAGA_STANU, trybrejestracji, rABAT_NARZUT, zNAK_RABATU, uWAGI, iD_RACHUNKU, informacjeDodatkowe, osobaZamawiajaca, id_KONTAKTU, formaPlatnosci, dniPlatnosci, fakturaParagon, numerPrzesylki, idOperatoraPrzesylki).ReturnValue));
		}

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.RM_ZatwierdzZamowienie_Server", IsComposable = false)]
        public int RM_ZatwierdzZamowienie_Server([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "ID_ZAMOWIENIA", DbType = "Decimal(18,0)")] System.Nullable<decimal> iD_ZAMOWIENIA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "ID_KONTRAHENTA", DbType = "Decimal(18,0)")] System.Nullable<decimal> iD_KONTRAHENTA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "ID_TYPU", DbType = "Decimal(18,0)")] System.Nullable<decimal> iD_TYPU, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "NUMER", DbType = "VarChar(30)")] string nUMER, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "NUM_FORMAT", DbType = "VarChar(30)")] string nUM_FORMAT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "NUM_OKRESNUMERACJI", DbType = "TinyInt")] System.Nullable<byte> nUM_OKRESNUMERACJI, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "NUM_AUTO", DbType = "TinyInt")] System.Nullable<byte> nUM_AUTO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "NUM_NIEZALEZNY", DbType = "TinyInt")] System.Nullable<byte> nUM_NIEZALEZNY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "AUTONUMER", DbType = "Int")] System.Nullable<int> aUTONUMER, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "ID_FIRMY", DbType = "Decimal(18,0)")] System.Nullable<decimal> iD_FIRMY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "ID_MAG", DbType = "Decimal(18,0)")] System.Nullable<decimal> iD_MAG, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "DATA", DbType = "Int")] System.Nullable<int> dATA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "DATA_REALIZACJI", DbType = "Int")] System.Nullable<int> dATA_REALIZACJI, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "ZALICZKA", DbType = "Decimal(14,4)")] System.Nullable<decimal> zALICZKA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "PRIORYTET", DbType = "TinyInt")] System.Nullable<byte> pRIORYTET, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "AUTO_REZERWACJA", DbType = "TinyInt")] System.Nullable<byte> aUTO_REZERWACJA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "NR_ZAM_KLIENTA", DbType = "VarChar(30)")] string nR_ZAM_KLIENTA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "TYP", DbType = "TinyInt")] System.Nullable<byte> tYP, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "ID_PRACOWNIKA", DbType = "Decimal(18,0)")] System.Nullable<decimal> iD_PRACOWNIKA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "PRZELICZNIK_WAL", DbType = "Decimal(14,6)")] System.Nullable<decimal> pRZELICZNIK_WAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "DATA_KURS_WAL", DbType = "Int")] System.Nullable<int> dATA_KURS_WAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "SYM_WAL", DbType = "VarChar(3)")] string sYM_WAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "DOK_WAL", DbType = "TinyInt")] System.Nullable<byte> dOK_WAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "FLAGA_STANU", DbType = "TinyInt")] System.Nullable<byte> fLAGA_STANU, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "TinyInt")] System.Nullable<byte> trybrejestracji, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "RABAT_NARZUT", DbType = "Decimal(6,2)")] System.Nullable<decimal> rABAT_NARZUT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "ZNAK_RABATU", DbType = "TinyInt")] System.Nullable<byte> zNAK_RABATU, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "UWAGI", DbType = "VarChar(1000)")] string uWAGI, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "InformacjeDodatkowe", DbType = "VarChar(1000)")] string informacjeDodatkowe, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "OsobaZamawiajaca", DbType = "VarChar(101)")] string osobaZamawiajaca, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "Id_KONTAKTU", DbType = "Decimal(18,0)")] System.Nullable<decimal> id_KONTAKTU, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "FormaPlatnosci", DbType = "VarChar(50)")] string formaPlatnosci, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "DniPlatnosci", DbType = "Int")] System.Nullable<int> dniPlatnosci, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "FakturaParagon", DbType = "TinyInt")] System.Nullable<byte> fakturaParagon, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "NumerPrzesylki", DbType = "VarChar(50)")] string numerPrzesylki, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "IdOperatoraPrzesylki", DbType = "Decimal(18,0)")] System.Nullable<decimal> idOperatoraPrzesylki, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "ErrMsg", DbType = "VarChar(255)")] ref string errMsg, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Decimal(18,0)")] System.Nullable<decimal> id_rachunku)
        {
            // Thirty-eight values go out; errMsg is sent with the caller's current string as an
            // input-output parameter.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iD_ZAMOWIENIA, iD_KONTRAHENTA, iD_TYPU, nUMER, nUM_FORMAT, nUM_OKRESNUMERACJI, nUM_AUTO, nUM_NIEZALEZNY, aUTONUMER, iD_FIRMY, iD_MAG, dATA, dATA_REALIZACJI, zALICZKA, pRIORYTET, aUTO_REZERWACJA, nR_ZAM_KLIENTA, tYP, iD_PRACOWNIKA, pRZELICZNIK_WAL, dATA_KURS_WAL, sYM_WAL, dOK_WAL, fLAGA_STANU, trybrejestracji, rABAT_NARZUT, zNAK_RABATU, uWAGI, informacjeDodatkowe, osobaZamawiajaca, id_KONTAKTU, formaPlatnosci, dniPlatnosci, fakturaParagon, numerPrzesylki, idOperatoraPrzesylki, errMsg, id_rachunku);
            // Index 36 is ErrMsg: thirty-six inputs come before it, ending with
            // IdOperatoraPrzesylki at 35. id_rachunku at 37 is input only.
            errMsg = ((string)(result.GetParameterValue(36)));
            // ErrMsg has already been copied back when the status is returned, so both are
            // available to the caller.
            return ((int)(result.ReturnValue));
        }


        /// <summary>
        /// Calls the same dbo.RM_ZatwierdzZamowienie_Server procedure but without ErrMsg and
        /// id_rachunku. The generated EXEC then leaves those two out, so the call succeeds only if
        /// the procedure gives them defaults, and no message reaches the caller.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.RM_ZatwierdzZamowienie_Server")]
		public int RM_ZatwierdzZamowienieOld2_Server([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_ZAMOWIENIA", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_ZAMOWIENIA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_KONTRAHENTA", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_KONTRAHENTA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_TYPU", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_TYPU, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NUMER", DbType="VarChar(30)")] string nUMER, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NUM_FORMAT", DbType="VarChar(30)")] string nUM_FORMAT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NUM_OKRESNUMERACJI", DbType="TinyInt")] System.Nullable<byte> nUM_OKRESNUMERACJI, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NUM_AUTO", DbType="TinyInt")] System.Nullable<byte> nUM_AUTO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NUM_NIEZALEZNY", DbType="TinyInt")] System.Nullable<byte> nUM_NIEZALEZNY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AUTONUMER", DbType="Int")] System.Nullable<int> aUTONUMER, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_FIRMY", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_FIRMY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_MAG", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_MAG, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DATA", DbType="Int")] System.Nullable<int> dATA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DATA_REALIZACJI", DbType="Int")] System.Nullable<int> dATA_REALIZACJI, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ZALICZKA", DbType="Decimal(14,4)")] System.Nullable<decimal> zALICZKA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PRIORYTET", DbType="TinyInt")] System.Nullable<byte> pRIORYTET, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AUTO_REZERWACJA", DbType="TinyInt")] System.Nullable<byte> aUTO_REZERWACJA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NR_ZAM_KLIENTA", DbType="VarChar(30)")] string nR_ZAM_KLIENTA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TYP", DbType="TinyInt")] System.Nullable<byte> tYP, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_PRACOWNIKA", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_PRACOWNIKA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PRZELICZNIK_WAL", DbType="Decimal(14,6)")] System.Nullable<decimal> pRZELICZNIK_WAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DATA_KURS_WAL", DbType="Int")] System.Nullable<int> dATA_KURS_WAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SYM_WAL", DbType="VarChar(3)")] string sYM_WAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DOK_WAL", DbType="TinyInt")] System.Nullable<byte> dOK_WAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FLAGA_STANU", DbType="TinyInt")] System.Nullable<byte> fLAGA_STANU, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> trybrejestracji, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="RABAT_NARZUT", DbType="Decimal(6,2)")] System.Nullable<decimal> rABAT_NARZUT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ZNAK_RABATU", DbType="TinyInt")] System.Nullable<byte> zNAK_RABATU, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UWAGI", DbType="VarChar(1000)")] string uWAGI, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InformacjeDodatkowe", DbType="VarChar(1000)")] string informacjeDodatkowe, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OsobaZamawiajaca", DbType="VarChar(101)")] string osobaZamawiajaca, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Id_KONTAKTU", DbType="Decimal(18,0)")] System.Nullable<decimal> id_KONTAKTU, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FormaPlatnosci", DbType="VarChar(50)")] string formaPlatnosci, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DniPlatnosci", DbType="Int")] System.Nullable<int> dniPlatnosci, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FakturaParagon", DbType="TinyInt")] System.Nullable<byte> fakturaParagon, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NumerPrzesylki", DbType="VarChar(50)")] string numerPrzesylki, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IdOperatoraPrzesylki", DbType="Decimal(18,0)")] System.Nullable<decimal> idOperatoraPrzesylki)
		{
			// Thirty-six inputs and the status only. Otherwise the argument list matches
			// RM_ZatwierdzZamowienie_Server up to IdOperatoraPrzesylki.
			return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iD_ZAMOWIENIA, iD_KONTRAHENTA, iD_TYPU, nUMER, nUM_FORMAT, nUM_OKRESNUMERACJI, nUM_AUTO, nUM_NIEZALEZNY, aUTONUMER, iD_FIRMY, iD_MAG, dATA, dATA_REALIZACJI, zALICZKA, pRIORYTET, aUTO_REZERWACJA, nR_ZAM_KLIENTA, tYP, iD_PRACOWNIKA, pRZELICZNIK_WAL, dATA_KURS_WAL, sYM_WAL, dOK_WAL, fLAGA_STANU, trybrejestracji, rABAT_NARZUT, zNAK_RABATU, uWAGI, informacjeDodatkowe, osobaZamawiajaca, id_KONTAKTU, formaPlatnosci, dniPlatnosci, fakturaParagon, numerPrzesylki, idOperatoraPrzesylki).ReturnValue));
		}
		
		/// <summary>
		/// Takes the same first eight inputs as RM_DodajZamowienie, plus flaga_stanu, a ref
		/// id_zamowienia and zamowienie_internetowe. Instead of a result set, it returns the status
		/// and writes the identifier back.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.RM_DodajZamowienie_Server")]
		public int RM_DodajZamowienie_Server([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_firmy, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_kontrahenta, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_magazynu, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> typ, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> data, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> semafor, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> trybrejestracji, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(6)")] string brutto_netto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> flaga_stanu, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] ref System.Nullable<decimal> id_zamowienia, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> zamowienie_internetowe)
		{
			// id_zamowienia goes out as input-output with the caller's value.
			// zamowienie_internetowe is passed after it.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id_firmy, id_kontrahenta, id_magazynu, typ, data, semafor, trybrejestracji, brutto_netto, flaga_stanu, id_zamowienia, zamowienie_internetowe);
			// Index 9 is id_zamowienia, after flaga_stanu at 8. zamowienie_internetowe at 10
			// follows it, so the output is not the last parameter.
			id_zamowienia = ((System.Nullable<decimal>)(result.GetParameterValue(9)));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Third mapping of dbo.RM_DodajPozycjeZamowienia: the twenty arguments of
		/// RM_DodajPozycjeZamowienia plus ZNACZNIK_CENY (Char(1)) and NR_SERII (VarChar(50)). It
		/// does not have the TYP_TRANSKACJI_TRANSGRANICZNEJ argument of RM_DodajPozycjeZamowienia2.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.RM_DodajPozycjeZamowienia")]
		public int RM_DodajPozycjeZamowienia1([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_POZYCJI_ZAMOWIENIA", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_POZYCJI_ZAMOWIENIA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_ZAMOWIENIA", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_ZAMOWIENIA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_ARTYKULU", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_ARTYKULU, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="KOD_VAT", DbType="VarChar(3)")] string kOD_VAT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ZAMOWIONO", DbType="Decimal(16,6)")] System.Nullable<decimal> zAMOWIONO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ZREALIZOWANO", DbType="Decimal(16,6)")] System.Nullable<decimal> zREALIZOWANO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ZAREZERWOWANO", DbType="Decimal(16,6)")] System.Nullable<decimal> zAREZERWOWANO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DO_REZERWACJI", DbType="Decimal(16,6)")] System.Nullable<decimal> dO_REZERWACJI, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CENA_NETTO", DbType="Decimal(14,4)")] System.Nullable<decimal> cENA_NETTO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CENA_BRUTTO", DbType="Decimal(14,4)")] System.Nullable<decimal> cENA_BRUTTO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CENA_NETTO_WAL", DbType="Decimal(14,4)")] System.Nullable<decimal> cENA_NETTO_WAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CENA_BRUTTO_WAL", DbType="Decimal(14,4)")] System.Nullable<decimal> cENA_BRUTTO_WAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PRZELICZNIK", DbType="Decimal(16,6)")] System.Nullable<decimal> pRZELICZNIK, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JEDNOSTKA", DbType="VarChar(10)")] string jEDNOSTKA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NARZUT", DbType="Decimal(8,4)")] System.Nullable<decimal> nARZUT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OPIS", DbType="VarChar(500)")] string oPIS, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ZNAK_NARZUTU", DbType="TinyInt")] System.Nullable<byte> zNAK_NARZUTU, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> trybrejestracji, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_DOSTAWY_REZ", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_DOSTAWY_REZ, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_WARIANTU_PRODUKTU", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_WARIANTU_PRODUKTU, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ZNACZNIK_CENY", DbType="Char(1)")] System.Nullable<char> zNACZNIK_CENY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NR_SERII", DbType="VarChar(50)")] string nR_SERII)
		{
			// All twenty-two values are input only, and the status is the sole result.
			return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iD_POZYCJI_ZAMOWIENIA, iD_ZAMOWIENIA, iD_ARTYKULU, kOD_VAT, zAMOWIONO, zREALIZOWANO, zAREZERWOWANO, dO_REZERWACJI, cENA_NETTO, cENA_BRUTTO, cENA_NETTO_WAL, cENA_BRUTTO_WAL, pRZELICZNIK, jEDNOSTKA, nARZUT, oPIS, zNAK_NARZUTU, trybrejestracji, iD_DOSTAWY_REZ, iD_WARIANTU_PRODUKTU, zNACZNIK_CENY, nR_SERII).ReturnValue));
		}
		
		/// <summary>
		/// Like RM_DodajPozycjeZamowienia1, but it calls the _Server procedure with
		/// ID_POZYCJI_ZAMOWIENIA as ref and gives TRYBREJESTRACJI an explicit upper-case Name. The
		/// ref identifier is the first argument, so its read-back index stays 0 however many
		/// parameters are appended.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.RM_DodajPozycjeZamowienia_Server")]
		public int RM_DodajPozycjeZamowienia_Server([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_POZYCJI_ZAMOWIENIA", DbType="Decimal(18,0)")] ref System.Nullable<decimal> iD_POZYCJI_ZAMOWIENIA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_ZAMOWIENIA", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_ZAMOWIENIA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_ARTYKULU", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_ARTYKULU, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="KOD_VAT", DbType="VarChar(3)")] string kOD_VAT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ZAMOWIONO", DbType="Decimal(16,6)")] System.Nullable<decimal> zAMOWIONO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ZREALIZOWANO", DbType="Decimal(16,6)")] System.Nullable<decimal> zREALIZOWANO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ZAREZERWOWANO", DbType="Decimal(16,6)")] System.Nullable<decimal> zAREZERWOWANO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DO_REZERWACJI", DbType="Decimal(16,6)")] System.Nullable<decimal> dO_REZERWACJI, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CENA_NETTO", DbType="Decimal(14,4)")] System.Nullable<decimal> cENA_NETTO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CENA_BRUTTO", DbType="Decimal(14,4)")] System.Nullable<decimal> cENA_BRUTTO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CENA_NETTO_WAL", DbType="Decimal(14,4)")] System.Nullable<decimal> cENA_NETTO_WAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CENA_BRUTTO_WAL", DbType="Decimal(14,4)")] System.Nullable<decimal> cENA_BRUTTO_WAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PRZELICZNIK", DbType="Decimal(16,6)")] System.Nullable<decimal> pRZELICZNIK, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JEDNOSTKA", DbType="VarChar(10)")] string jEDNOSTKA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NARZUT", DbType="Decimal(8,4)")] System.Nullable<decimal> nARZUT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OPIS", DbType="VarChar(500)")] string oPIS, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ZNAK_NARZUTU", DbType="TinyInt")] System.Nullable<byte> zNAK_NARZUTU, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TRYBREJESTRACJI", DbType="TinyInt")] System.Nullable<byte> tRYBREJESTRACJI, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_DOSTAWY_REZ", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_DOSTAWY_REZ, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_WARIANTU_PRODUKTU", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_WARIANTU_PRODUKTU, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ZNACZNIK_CENY", DbType="Char(1)")] System.Nullable<char> zNACZNIK_CENY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NR_SERII", DbType="VarChar(50)")] string nR_SERII)
		{
			// The caller's ID_POZYCJI_ZAMOWIENIA is sent as an input-output value before the
			// procedure sets its own.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iD_POZYCJI_ZAMOWIENIA, iD_ZAMOWIENIA, iD_ARTYKULU, kOD_VAT, zAMOWIONO, zREALIZOWANO, zAREZERWOWANO, dO_REZERWACJI, cENA_NETTO, cENA_BRUTTO, cENA_NETTO_WAL, cENA_BRUTTO_WAL, pRZELICZNIK, jEDNOSTKA, nARZUT, oPIS, zNAK_NARZUTU, tRYBREJESTRACJI, iD_DOSTAWY_REZ, iD_WARIANTU_PRODUKTU, zNACZNIK_CENY, nR_SERII);
			// Index 0 is the first parameter, ID_POZYCJI_ZAMOWIENIA. A NULL from the procedure
			// reaches the caller as null.
			iD_POZYCJI_ZAMOWIENIA = ((System.Nullable<decimal>)(result.GetParameterValue(0)));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Returns the procedure's int return value. info_msg at index 6 is passed back as well.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.RM_DodajPozycjeZamowieniaNaDok")]
		public int RM_DodajPozycjeZamowieniaNaDok([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_zamowienia, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_dokumentu, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> data, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> tryb_R_P, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> dokmag_dokhan, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_sesji, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(255)")] ref string info_msg, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> tryb_cichy)
		{
			// info_msg is the seventh argument and goes out with the caller's value; tryb_cichy,
			// input only, follows it. data is Int, and the two TinyInt switches accept 0 to 255.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id_zamowienia, id_dokumentu, data, tryb_R_P, dokmag_dokhan, id_sesji, info_msg, tryb_cichy);
			// A NULL info_msg replaces the caller's string with null rather than leaving the old
			// text.
			info_msg = ((string)(result.GetParameterValue(6)));
			// The status is returned after the message has been copied back.
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// One input and four ref totals at positions 1 to 4, each Decimal(16,4). That is a wider
		/// scale than the Decimal(16,2) totals of JL_SumujDokumentHandlowy_Server.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.RM_SumujZamowienie_Server")]
		public int RM_SumujZamowienie_Server([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> id_zamowienia, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(16,4)")] ref System.Nullable<decimal> suma_netto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(16,4)")] ref System.Nullable<decimal> suma_brutto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(16,4)")] ref System.Nullable<decimal> suma_netto_wal, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(16,4)")] ref System.Nullable<decimal> suma_brutto_wal)
		{
			// All four totals are sent with the caller's current values as input-output
			// parameters.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id_zamowienia, suma_netto, suma_brutto, suma_netto_wal, suma_brutto_wal);
			// The totals start at index 1 because id_zamowienia alone occupies position 0; the
			// next three reads continue to 4.
			suma_netto = ((System.Nullable<decimal>)(result.GetParameterValue(1)));
			suma_brutto = ((System.Nullable<decimal>)(result.GetParameterValue(2)));
			suma_netto_wal = ((System.Nullable<decimal>)(result.GetParameterValue(3)));
			suma_brutto_wal = ((System.Nullable<decimal>)(result.GetParameterValue(4)));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Calls dbo.RM_ZatwierdzZamowienie with thirty-four arguments, stopping at DniPlatnosci.
		/// The procedure's later parameters are left out of the EXEC, so each needs a default for
		/// the call to succeed. The C# name iD_KONTAKTU differs from id_KONTAKTU elsewhere, but
		/// both carry Name Id_KONTAKTU, so the SQL parameter is the same.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.RM_ZatwierdzZamowienie")]
		public int RM_ZatwierdzZamowienieOld([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_ZAMOWIENIA", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_ZAMOWIENIA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_KONTRAHENTA", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_KONTRAHENTA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_TYPU", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_TYPU, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NUMER", DbType="VarChar(30)")] string nUMER, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NUM_FORMAT", DbType="VarChar(30)")] string nUM_FORMAT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NUM_OKRESNUMERACJI", DbType="TinyInt")] System.Nullable<byte> nUM_OKRESNUMERACJI, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NUM_AUTO", DbType="TinyInt")] System.Nullable<byte> nUM_AUTO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NUM_NIEZALEZNY", DbType="TinyInt")] System.Nullable<byte> nUM_NIEZALEZNY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AUTONUMER", DbType="Int")] System.Nullable<int> aUTONUMER, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_FIRMY", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_FIRMY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_MAG", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_MAG, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DATA", DbType="Int")] System.Nullable<int> dATA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DATA_REALIZACJI", DbType="Int")] System.Nullable<int> dATA_REALIZACJI, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ZALICZKA", DbType="Decimal(14,4)")] System.Nullable<decimal> zALICZKA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PRIORYTET", DbType="TinyInt")] System.Nullable<byte> pRIORYTET, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AUTO_REZERWACJA", DbType="TinyInt")] System.Nullable<byte> aUTO_REZERWACJA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NR_ZAM_KLIENTA", DbType="VarChar(30)")] string nR_ZAM_KLIENTA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TYP", DbType="TinyInt")] System.Nullable<byte> tYP, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_PRACOWNIKA", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_PRACOWNIKA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PRZELICZNIK_WAL", DbType="Decimal(14,6)")] System.Nullable<decimal> pRZELICZNIK_WAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DATA_KURS_WAL", DbType="Int")] System.Nullable<int> dATA_KURS_WAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SYM_WAL", DbType="VarChar(3)")] string sYM_WAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DOK_WAL", DbType="TinyInt")] System.Nullable<byte> dOK_WAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FLAGA_STANU", DbType="TinyInt")] System.Nullable<byte> fLAGA_STANU, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> trybrejestracji, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="RABAT_NARZUT", DbType="Decimal(6,2)")] System.Nullable<decimal> rABAT_NARZUT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ZNAK_RABATU", DbType="TinyInt")] System.Nullable<byte> zNAK_RABATU, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UWAGI", DbType="VarChar(1000)")] string uWAGI, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ID_RACHUNKU", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_RACHUNKU, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InformacjeDodatkowe", DbType="VarChar(1000)")] string informacjeDodatkowe, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OsobaZamawiajaca", DbType="VarChar(101)")] string osobaZamawiajaca, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Id_KONTAKTU", DbType="Decimal(18,0)")] System.Nullable<decimal> iD_KONTAKTU, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FormaPlatnosci", DbType="VarChar(50)")] string formaPlatnosci, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DniPlatnosci", DbType="Int")] System.Nullable<int> dniPlatnosci)
		{
			// Only the status is returned; no message or identifier is read back.
			return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iD_ZAMOWIENIA, iD_KONTRAHENTA, iD_TYPU, nUMER, nUM_FORMAT, nUM_OKRESNUMERACJI, nUM_AUTO, nUM_NIEZALEZNY, aUTONUMER, iD_FIRMY, iD_MAG, dATA, dATA_REALIZACJI, zALICZKA, pRIORYTET, aUTO_REZERWACJA, nR_ZAM_KLIENTA, tYP, iD_PRACOWNIKA, pRZELICZNIK_WAL, dATA_KURS_WAL, sYM_WAL, dOK_WAL, fLAGA_STANU, trybrejestracji, rABAT_NARZUT, zNAK_RABATU, uWAGI, iD_RACHUNKU, informacjeDodatkowe, osobaZamawiajaca, iD_KONTAKTU, formaPlatnosci, dniPlatnosci).ReturnValue));
		}

        /// <summary>
        /// Thirty arguments ending at InformacjeDodatkowe, the shortest of the three
        /// RM_ZatwierdzZamowienie mappings. Everything from OsobaZamawiajaca onward is left to the
        /// procedure's defaults.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.RM_ZatwierdzZamowienie")]
        public int RM_ZatwierdzZamowienieOld7v([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "ID_ZAMOWIENIA", DbType = "Decimal(18,0)")] System.Nullable<decimal> iD_ZAMOWIENIA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "ID_KONTRAHENTA", DbType = "Decimal(18,0)")] System.Nullable<decimal> iD_KONTRAHENTA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "ID_TYPU", DbType = "Decimal(18,0)")] System.Nullable<decimal> iD_TYPU, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "NUMER", DbType = "VarChar(30)")] string nUMER, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "NUM_FORMAT", DbType = "VarChar(30)")] string nUM_FORMAT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "NUM_OKRESNUMERACJI", DbType = "TinyInt")] System.Nullable<byte> nUM_OKRESNUMERACJI, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "NUM_AUTO", DbType = "TinyInt")] System.Nullable<byte> nUM_AUTO, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "NUM_NIEZALEZNY", DbType = "TinyInt")] System.Nullable<byte> nUM_NIEZALEZNY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "AUTONUMER", DbType = "Int")] System.Nullable<int> aUTONUMER, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "ID_FIRMY", DbType = "Decimal(18,0)")] System.Nullable<decimal> iD_FIRMY, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "ID_MAG", DbType = "Decimal(18,0)")] System.Nullable<decimal> iD_MAG, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "DATA", DbType = "Int")] System.Nullable<int> dATA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "DATA_REALIZACJI", DbType = "Int")] System.Nullable<int> dATA_REALIZACJI, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "ZALICZKA", DbType = "Decimal(14,4)")] System.Nullable<decimal> zALICZKA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "PRIORYTET", DbType = "TinyInt")] System.Nullable<byte> pRIORYTET, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "AUTO_REZERWACJA", DbType = "TinyInt")] System.Nullable<byte> aUTO_REZERWACJA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "NR_ZAM_KLIENTA", DbType = "VarChar(30)")] string nR_ZAM_KLIENTA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "TYP", DbType = "TinyInt")] System.Nullable<byte> tYP, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "ID_PRACOWNIKA", DbType = "Decimal(18,0)")] System.Nullable<decimal> iD_PRACOWNIKA, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "PRZELICZNIK_WAL", DbType = "Decimal(14,6)")] System.Nullable<decimal> pRZELICZNIK_WAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "DATA_KURS_WAL", DbType = "Int")] System.Nullable<int> dATA_KURS_WAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "SYM_WAL", DbType = "VarChar(3)")] string sYM_WAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "DOK_WAL", DbType = "TinyInt")] System.Nullable<byte> dOK_WAL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "FLAGA_STANU", DbType = "TinyInt")] System.Nullable<byte> fLAGA_STANU, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "TinyInt")] System.Nullable<byte> trybrejestracji, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "RABAT_NARZUT", DbType = "Decimal(6,2)")] System.Nullable<decimal> rABAT_NARZUT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "ZNAK_RABATU", DbType = "TinyInt")] System.Nullable<byte> zNAK_RABATU, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "UWAGI", DbType = "VarChar(1000)")] string uWAGI, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "ID_RACHUNKU", DbType = "Decimal(18,0)")] System.Nullable<decimal> iD_RACHUNKU, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "InformacjeDodatkowe", DbType = "VarChar(1000)")] string informacjeDodatkowe)
        {
            // The argument list repeats RM_ZatwierdzZamowienieOld up to informacjeDodatkowe and
            // stops there.
            return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iD_ZAMOWIENIA, iD_KONTRAHENTA, iD_TYPU, nUMER, nUM_FORMAT, nUM_OKRESNUMERACJI, nUM_AUTO, nUM_NIEZALEZNY, aUTONUMER, iD_FIRMY, iD_MAG, dATA, dATA_REALIZACJI, zALICZKA, pRIORYTET, aUTO_REZERWACJA, nR_ZAM_KLIENTA, tYP, iD_PRACOWNIKA, pRZELICZNIK_WAL, dATA_KURS_WAL, sYM_WAL, dOK_WAL, fLAGA_STANU, trybrejestracji, rABAT_NARZUT, zNAK_RABATU, uWAGI, iD_RACHUNKU, informacjeDodatkowe).ReturnValue));
        }

        /// <summary>
        /// Row class for dbo.DOKUMENT_HANDLOWY, built from plain auto-properties with no change
        /// notifications. LINQ to SQL therefore tracks edits by comparing each loaded object with a
        /// snapshot taken when it was read. With no version column, every mapped column's original
        /// value enters an update's WHERE clause, so a concurrent change to any column raises
        /// ChangeConflictException.
        /// </summary>
        [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.DOKUMENT_HANDLOWY")]
        public class DOKUMENT_HANDLOWY
        {
            /// <summary>
            /// IsDbGenerated with IDENTITY: leave the property 0 when inserting, and after
            /// SubmitChanges the generated value is read back into it. As the sole primary key, it
            /// identifies the tracked object, so two loads of the same value in one context return
            /// the same instance.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Decimal(18,0) NOT NULL IDENTITY")]
            public decimal ID_DOKUMENTU_HANDLOWEGO { get; set; }
            /// <summary>
            /// Nullable columns map to Nullable&lt;T&gt;, so a NULL in the database reads as null
            /// and a null property writes NULL. This class declares no associations, so related
            /// rows must be joined in the query.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_MAGAZYNU { get; set; }
            /// <summary>
            /// Char(1) columns read into strings. A value can be null or a single character, and
            /// the mapping itself does not enforce the length.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Char(1)")]
            public string TYP_DOKUMENTU { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> DOK_HANDLOWY { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_OST_KOREKTY { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_DOK_ORYGINALNEGO { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_DOK_KORYGOWANEGO { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> DOK_KOREKTY { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> KOREKTA_KONTRAHENTA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_TYPU { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(30)")]
            public string NUMER { get; set; }
            /// <summary>
            /// AUTONUMER is an Int column; a null here means the row has no stored number, not
            /// zero.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int")]
            public System.Nullable<int> AUTONUMER { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)")]
            public string FORMA_PLATNOSCI { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)")]
            public string MIEJSCE { get; set; }
            /// <summary>
            /// Dates in this table are Int columns rather than DateTime, so they compare and sort
            /// as numbers. DATA_UTWORZENIA_WIERSZA and DATA_BLOKADY_WIERSZA are the only DateTime
            /// columns.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int")]
            public System.Nullable<int> DATA_WPLYWU { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int")]
            public System.Nullable<int> DATA_WYSTAWIENIA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int")]
            public System.Nullable<int> DATA_SPRZEDAZY { get; set; }
            /// <summary>
            /// DATA_OTRZYMANIA is also an Int date, matching the Int data_otrzymania argument that
            /// JL_ZatwierdzDokumentHandlowy_Server takes.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int")]
            public System.Nullable<int> DATA_OTRZYMANIA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_KONTRAHENTA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_PLATNIKA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Char(1)")]
            public string TYP_PLATNIKA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)")]
            public string ODEBRAL { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(1000)")]
            public string UWAGI { get; set; }
            /// <summary>
            /// Decimal(9,2): seven digits before the point and two after, so 9999999.99 is the
            /// largest value.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(9,2)")]
            public System.Nullable<decimal> NARZUT_RABAT { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> RODZAJ_PLAT { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int")]
            public System.Nullable<int> TERMIN_PLAT { get; set; }
            /// <summary>
            /// Char(6), the same type the procedures use for their brutto_netto argument. Char
            /// columns come back padded with trailing spaces to six characters, so compare trimmed
            /// values.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Char(6)")]
            public string OBLICZANIE_WG_CEN { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(14,4)")]
            public System.Nullable<decimal> ZALICZKA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> CZY_ZALICZKA_DLA_FIN { get; set; }
            /// <summary>
            /// The stored amounts here have four decimal places, although
            /// JL_ZatwierdzDokumentHandlowy_Server takes wartosc_netto and wartosc_brutto as
            /// Decimal(14,2).
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(14,4)")]
            public System.Nullable<decimal> WARTOSC_NETTO { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(14,4)")]
            public System.Nullable<decimal> WARTOSC_BRUTTO { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(14,4)")]
            public System.Nullable<decimal> RAZEM_ZAPLACONO { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(14,4)")]
            public System.Nullable<decimal> POZOSTALO { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(14,4)")]
            public System.Nullable<decimal> WARTOSC_NETTO_WAL { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(14,4)")]
            public System.Nullable<decimal> WARTOSC_BRUTTO_WAL { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(14,4)")]
            public System.Nullable<decimal> RAZEM_ZAPLACONO_WAL { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(14,4)")]
            public System.Nullable<decimal> POZOSTALO_WAL { get; set; }
            /// <summary>
            /// Decimal(14,8): six digits before the point and eight after, for example up to
            /// 999999.99999999.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(14,8)")]
            public System.Nullable<decimal> PRZELICZNIK_WAL { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int")]
            public System.Nullable<int> DATA_KURS_WAL { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(3)")]
            public string SYM_WAL { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int")]
            public System.Nullable<int> DATA_OST_ROZLICZENIA { get; set; }
            /// <summary>
            /// Non-nullable, so an object created in code carries 0 until set, and that 0 is
            /// written on insert.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0) NOT NULL")]
            public decimal ID_FIRMY { get; set; }
            /// <summary>
            /// SEMAFOR is Decimal(18,0) here, while DOKUMENT_MAGAZYNOWY maps its SEMAFOR as Int.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> SEMAFOR { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> FLAGA_STANU { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> FISKALNY_OK { get; set; }
            /// <summary>
            /// Ten of the string columns above and below are VarChar, so stored values come back
            /// without padding, unlike the Char columns.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(30)")]
            public string NUMER_PARAGONU { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(14,4)")]
            public System.Nullable<decimal> SUMA_ODSETEK { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_PRACOWNIKA { get; set; }
            /// <summary>
            /// A NOT NULL TinyInt mapped to byte, so new objects send 0 unless set; the same
            /// applies to DOK_WAL below.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt NOT NULL")]
            public byte TRYBREJESTRACJI { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> ROZLICZONY { get; set; }
            /// <summary>
            /// Non-nullable, unlike the Nullable&lt;byte&gt; DOK_WAL_KRAJOWY further down.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt NOT NULL")]
            public byte DOK_WAL { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_UZYTKOWNIKA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> DOK_ZAKSIEGOWANY { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> DOK_ZABLOKOWANY { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> DO_KSIEGOWANIA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_RACHUNKU { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> MP { get; set; }
            /// <summary>
            /// POLE1 to POLE10 are ten identically mapped VarChar(100) columns, each nullable and
            /// each checked for concurrency on update like every other column.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE1 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE2 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE3 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE4 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE5 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE6 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE7 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE8 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE9 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE10 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> GRUPUJ_POZYCJE { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> TROJSTRONNY_UE { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> POTWIERDZONY_UE { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_FZAL_ORG { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_FZAL_OST { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> POZ_KOSZTOWE_BAZOWE { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_SZABDOKSER { get; set; }
            /// <summary>
            /// Unlike the nullable PRZELICZNIK_WAL, this Decimal(14,8) column is NOT NULL, so a new
            /// object writes 0 unless the caller sets it.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(14,8) NOT NULL")]
            public decimal PRZELICZNIK_WAL_PZ { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int")]
            public System.Nullable<int> DATA_KURS_WAL_PZ { get; set; }
            /// <summary>
            /// The string property accepts null, but the DbType declares NOT NULL, so set it before
            /// inserting. A null here would be sent as NULL.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(20) NOT NULL")]
            public string WYROZNIK { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> DOK_WAL_KRAJOWY { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> WEWNETRZNY { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> MARZOWY { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)")]
            public string MARZOWY_OPIS { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_ETYKIETY { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> UPROSZCZONY { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> METODA_KASOWA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> ODWROTNY { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_KOREKTY_ZBIORCZEJ { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(20)")]
            public string KOD_KRESKOWY { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int")]
            public System.Nullable<int> ID_BANKU { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> ZALICZKA_ODROCZONA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)")]
            public string KONTRAHENT_NAZWA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)")]
            public string PLATNIK_NAZWA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> PROPORCJA_ZAL_AUTO_NETTO_BRUTTO { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_KONTRAHENTA_JST { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(3)")]
            public string KRAJ_EWIDENCJI_VAT { get; set; }
            /// <summary>
            /// NOT NULL in the DbType, yet it maps to an ordinary string, so nothing in C# stops a
            /// null from reaching the insert.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100) NOT NULL")]
            public string NUMER_ZEWNETRZNY { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt NOT NULL")]
            public byte PODLEGA_PP { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
            public string RODZAJ_TRANSAKCJI_HANDLOWEJ { get; set; }
            /// <summary>
            /// A non-nullable DateTime, so a new object holds DateTime.MinValue (year 1). That lies
            /// before the earliest SQL Server datetime (1753), so the insert fails unless this is
            /// set.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "DateTime NOT NULL")]
            public System.DateTime DATA_UTWORZENIA_WIERSZA { get; set; }
            /// <summary>
            /// Has the same DateTime.MinValue default as DATA_UTWORZENIA_WIERSZA; both must be
            /// assigned before a new row is submitted.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "DateTime NOT NULL")]
            public System.DateTime DATA_BLOKADY_WIERSZA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(1)")]
            public string STATUS_DOKUMENTU { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt NOT NULL")]
            public byte DOKUMENT_Z_BUFORA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> DOK_ZWERYFIKOWANY { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int")]
            public System.Nullable<int> DATA_UZGOD_KOREKTY { get; set; }
            /// <summary>
            /// KOREKTA_UZGODNIONA is a NOT NULL byte defaulting to 0, matching the TinyInt
            /// korekta_uzgodniona argument of JL_DodajDokumentKorekty_Server.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt NOT NULL")]
            public byte KOREKTA_UZGODNIONA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string OKRES_FA_KORYGOWANEJ { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)")]
            public string KSEF_ID { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int")]
            public System.Nullable<int> DATA_REJESTRACJI { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_WYSTAWCY_GRUPAVAT { get; set; }
            /// <summary>
            /// A NOT NULL Decimal(18,0) and not generated by the database, so a new object writes 0
            /// unless the caller assigns it.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0) NOT NULL")]
            public decimal ID_DOK_POWIELONEGO { get; set; }
            /// <summary>
            /// The last mapped column. A column added to the table but not mapped here is ignored
            /// on reads and gets its database default on inserts.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> ROZRACHUNKI_NETTO_VAT { get; set; }
        }

        /// <summary>
        /// Row class for dbo.DOKUMENT_MAGAZYNOWY, mapped like DOKUMENT_HANDLOWY: auto-properties,
        /// one identity key and no associations. Every column takes part in the optimistic
        /// concurrency check when an update is submitted.
        /// </summary>
        [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.DOKUMENT_MAGAZYNOWY")]
        public class DOKUMENT_MAGAZYNOWY
        {
            /// <summary>
            /// The identity key is generated by the database. Leave it 0 on insert; SubmitChanges
            /// fills it in afterwards.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Decimal(18,0) NOT NULL IDENTITY")]
            public decimal ID_DOK_MAGAZYNOWEGO { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_KONTRAHENTA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_MAGAZYNU { get; set; }
            /// <summary>
            /// Holds the related DOKUMENT_HANDLOWY key as a nullable decimal. With no association
            /// mapped, a join on ID_DOKUMENTU_HANDLOWEGO must be written in the query.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_DOKUMENTU_HANDLOWEGO { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_OST_KOREKTY { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_DOK_ORYGINALNEGO { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_DOK_KORYGOWANEGO { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> DOK_KOREKTY { get; set; }
            /// <summary>
            /// PRZYCHOD and ROZCHOD are nullable TinyInt columns, matching the TinyInt przychod and
            /// rozchod arguments the document procedures take.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> PRZYCHOD { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_TYPU { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> FLAGA_STANU { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_MAGAZYNU_DOCELOWEGO { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_UZYTKOWNIKA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_ZLECENIA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> ROZCHOD { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(30)")]
            public string NUMER { get; set; }
            /// <summary>
            /// DATA is an Int date like the others in these tables; null means no date stored.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int")]
            public System.Nullable<int> DATA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(14,4)")]
            public System.Nullable<decimal> WARTOSC_BRUTTO { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(14,4)")]
            public System.Nullable<decimal> WARTOSC_NETTO { get; set; }
            /// <summary>
            /// VarChar(10), so unlike the Char(6) brutto_netto procedure argument, it is not padded
            /// by the column type.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(10)")]
            public string BRUTTO_NETTO { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(10)")]
            public string TRYB_ROZCHODU { get; set; }
            /// <summary>
            /// SEMAFOR is Int here but Decimal(18,0) in DOKUMENT_HANDLOWY, so values read from the
            /// two tables are different CLR types.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int")]
            public System.Nullable<int> SEMAFOR { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(20)")]
            public string PODST_PRZYJ { get; set; }
            /// <summary>
            /// Char(3), so a two-character code is read back with a trailing space; for example
            /// "AB" comes back as "AB ".
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Char(3)")]
            public string RODZAJ_DOKUMENTU { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int")]
            public System.Nullable<int> AUTONUMER { get; set; }
            /// <summary>
            /// Reads into a string even though several procedures take wycena as a nullable char. A
            /// caller converting between them must handle null and empty strings.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Char(1)")]
            public string WYCENA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(1000)")]
            public string UWAGI { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_PRACOWNIKA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt NOT NULL")]
            public byte TRYBREJESTRACJI { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> DOKUMENTDALACZONY { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_SADU { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> DOK_ZAKSIEGOWANY { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> DOK_ZABLOKOWANY { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> DO_KSIEGOWANIA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE1 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE2 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE3 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE4 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE5 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE6 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE7 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE8 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE9 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE10 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_MM { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_RO { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_FAKTURY_RO { get; set; }
            /// <summary>
            /// A NOT NULL Decimal(14,4) mapped to decimal, so new objects write 0 unless set.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(14,4) NOT NULL")]
            public decimal ODCHYLKA { get; set; }
            /// <summary>
            /// NOT NULL in the DbType but mapped to a nullable string, so assign it before
            /// inserting.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(20) NOT NULL")]
            public string WYROZNIK { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_FZAL_ORG { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(3)")]
            public string SYM_WAL_DM { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int")]
            public System.Nullable<int> DATA_KURS_WAL_DM { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(14,8)")]
            public System.Nullable<decimal> PRZELICZNIK_WAL_DM { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int")]
            public System.Nullable<int> DATA_DH_WYMAGANA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> MARZOWY { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_ETYKIETY { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)")]
            public string ODEBRAL { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(20)")]
            public string KOD_KRESKOWY { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)")]
            public string KONTRAHENT_NAZWA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int")]
            public System.Nullable<int> DATA_VAT { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int")]
            public System.Nullable<int> DATA_KURS_WAL_VAT { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(14,8)")]
            public System.Nullable<decimal> PRZELICZNIK_WAL_VAT { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(3)")]
            public string SYM_WAL_VAT { get; set; }
            /// <summary>
            /// Like the two DateTime columns in DOKUMENT_HANDLOWY, this and DATA_BLOKADY_WIERSZA
            /// default to DateTime.MinValue, which is outside SQL Server's datetime range, so both
            /// need values before an insert.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "DateTime NOT NULL")]
            public System.DateTime DATA_UTWORZENIA_WIERSZA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "DateTime NOT NULL")]
            public System.DateTime DATA_BLOKADY_WIERSZA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> DOK_ZWERYFIKOWANY { get; set; }
            /// <summary>
            /// ID_TYPU_DH is an Int column, while ID_TYPU is Decimal(18,0).
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int")]
            public System.Nullable<int> ID_TYPU_DH { get; set; }
            /// <summary>
            /// A NOT NULL decimal not generated by the database, so a new object writes 0 unless
            /// set.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0) NOT NULL")]
            public decimal ID_DOK_POWIELONEGO { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(1)")]
            public string STATUS_DOKUMENTU { get; set; }
        }

        /// <summary>
        /// Row class for dbo.POZYCJA_DOKUMENTU_MAGAZYNOWEGO. It links to its documents only through
        /// the nullable ID_DOK_MAGAZYNOWEGO and ID_DOK_HANDLOWEGO values, with no association
        /// properties.
        /// </summary>
        [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.POZYCJA_DOKUMENTU_MAGAZYNOWEGO")]
        public class POZYCJA_DOKUMENTU_MAGAZYNOWEGO
        {
            /// <summary>
            /// Database-generated identity key: it is 0 before insert and is filled in by
            /// SubmitChanges.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Decimal(18,0) NOT NULL IDENTITY")]
            public decimal ID_POZ_DOK_MAG { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_DOK_MAGAZYNOWEGO { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_DOK_HANDLOWEGO { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_ARTYKULU { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_POZ_ORYGINALNEJ { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_POZ_KORYGOWANEJ { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_OST_KOREKTY { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_POW_KOREKTY { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> POZ_KOREKTY { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Char(3)")]
            public string KOD_VAT { get; set; }
            /// <summary>
            /// ILOSC, WYDANO and ZAREZERWOWANO are non-nullable Decimal(16,4) values, so a new
            /// object starts at 0 for each, with four decimal places of capacity.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(16,4) NOT NULL")]
            public decimal ILOSC { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(16,4) NOT NULL")]
            public decimal WYDANO { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(16,4) NOT NULL")]
            public decimal ZAREZERWOWANO { get; set; }
            /// <summary>
            /// Char(1) read into a string, paired with RODZAJ_ARTYKULU further down. The procedures
            /// send these as nullable chars.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Char(1)")]
            public string RODZAJ_POZYCJI { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> POZ_PRZYCHODU_OK { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int")]
            public System.Nullable<int> DATA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(14,4)")]
            public System.Nullable<decimal> CENA_NETTO { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(14,4)")]
            public System.Nullable<decimal> CENA_BRUTTO { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(14,4)")]
            public System.Nullable<decimal> CENA_NETTO_WAL { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(14,4)")]
            public System.Nullable<decimal> CENA_BRUTTO_WAL { get; set; }
            /// <summary>
            /// ZNACZNIK_CENY is Char(1); the RM_DodajPozycjeZamowienia mappings send the same name
            /// as a nullable char.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Char(1)")]
            public string ZNACZNIK_CENY { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)")]
            public string OPIS_CENY { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(10)")]
            public string JEDNOSTKA { get; set; }
            /// <summary>
            /// Decimal(16,4) here, while the procedures take przelicznik as Decimal(16,6), so the
            /// column type allows two fewer decimal places than those parameters.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(16,4)")]
            public System.Nullable<decimal> PRZELICZNIK { get; set; }
            /// <summary>
            /// RABAT, RABAT2 and RABAT2_ZB are Decimal(8,2): at most 999999.99.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(8,2)")]
            public System.Nullable<decimal> RABAT { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(8,2)")]
            public System.Nullable<decimal> RABAT2 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(8,2)")]
            public System.Nullable<decimal> RABAT2_ZB { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> FLAGA_STANU { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Char(1)")]
            public string RODZAJ_ARTYKULU { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(16,4)")]
            public System.Nullable<decimal> OPAKOWANIA_WYDANO { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(16,4)")]
            public System.Nullable<decimal> OPAKOWANIA_PRZYJETO { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(500)")]
            public string OPIS { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_POZ_ZAM { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(20)")]
            public string NR_PACZKI { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt NOT NULL")]
            public byte TRYBREJESTRACJI { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_POZ_PRZYCH { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt NOT NULL")]
            public byte POZ_WYB_DOSTAWY { get; set; }
            /// <summary>
            /// NOT NULL in the DbType but a plain string property; an insert with null sends NULL.
            /// Set it to an empty or real value instead.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50) NOT NULL")]
            public string NR_SERII { get; set; }
            /// <summary>
            /// The GUID columns are nullable UniqueIdentifier values, so null means no GUID stored.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "UniqueIdentifier")]
            public System.Nullable<System.Guid> GUID_POZ_DOSTAWY_MM { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "UniqueIdentifier")]
            public System.Nullable<System.Guid> GUID_POZ_DOK_MAG { get; set; }
            /// <summary>
            /// An Int NOT NULL date that defaults to 0 on new objects;
            /// JL_ZatwierdzZmianePozycji_Server passes data_waznosci_we as an Int as well.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int NOT NULL")]
            public int DATA_WAZNOSCI { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_POZ_ZLECENIA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Char(3)")]
            public string KOD_VAT_UE { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(14,4)")]
            public System.Nullable<decimal> CENA_NETTO_BEZ_KOSZTU { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(14,4)")]
            public System.Nullable<decimal> CENA_BRUTTO_BEZ_KOSZTU { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> I_PODLEGA_DEKLARACJI { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(10)")]
            public string I_KOD_CN { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(10)")]
            public string I_KOD_TRANSPORTU { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(10)")]
            public string I_KOD_TRANSAKCJI { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(10)")]
            public string I_KOD_DOSTAWY { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(3)")]
            public string I_KOD_KRAJU_PRZEZ_WYS { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(3)")]
            public string I_KOD_KRAJU_POCH { get; set; }
            /// <summary>
            /// Decimal(16,3): three decimal places and thirteen digits before the point.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(16,3)")]
            public System.Nullable<decimal> I_MASA_NETTO { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_POZ_OBROTOWEJ { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_POZ_ZAM_ZAL { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> AKT_CEN_PRZY_DOSTAWIE { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(14,4)")]
            public System.Nullable<decimal> CN_SPRZ_PZ { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(14,4)")]
            public System.Nullable<decimal> CB_SPRZ_PZ { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(14,4)")]
            public System.Nullable<decimal> CENA_N_KGO { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(14,4)")]
            public System.Nullable<decimal> CENA_B_KGO { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(14,4)")]
            public System.Nullable<decimal> CZB_MARZA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> AKCYZA { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_DOK_KORYGUJACEGO_ZBIORCZO { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)")]
            public string I_KOD_KONTRAHENTA_ZAGR { get; set; }
            /// <summary>
            /// PODLEGA_PP is a NOT NULL byte, so new objects write 0 unless set.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt NOT NULL")]
            public byte PODLEGA_PP { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_ETYKIETY { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
            public System.Nullable<decimal> ID_POZYCJI_OFERTY { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE1 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE2 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE3 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE4 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE5 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE6 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE7 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE8 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE9 { get; set; }
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)")]
            public string POLE10 { get; set; }
            /// <summary>
            /// The last mapped column, a nullable TinyInt. The parameter class sends podlega_for as
            /// a non-nullable byte, so that path cannot send NULL for it.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
            public System.Nullable<byte> PODLEGA_FOR { get; set; }
        }
    }
}
