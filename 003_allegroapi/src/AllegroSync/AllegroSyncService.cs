/*
 * Imports Allegro's category tree and category parameters over REST into SQL Server tables for one
 * shop setting, IdUstawienia. Callers fill the connection data through the Get/Set pairs, and the
 * SQL helpers need Conn to be set and open. SyncCategories reads the stored categories and the
 * next free id, then walks the remote tree depth first and returns allegro_kategorie rows. It
 * reuses local ids where the foreign ident matches and numbers the rest from the shared counter.
 * ImportParameters resolves each local category to its foreign ident, fetches its parameters, and
 * upserts fields and dictionary values through stored procedures. Both methods catch failures and
 * record the message through SetLastError.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using allegro_api.Models;
using allegro_api.obiekty.Allegro;
using bralaVik.Rejestry.Helpers;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.AllegroREST.Sale.Categories;
using ixraLio.Eksport.Shops.Definitions.AllegroREST.Sale.Parameters;
using static allegro_api.obiekty.Allegro.RESTApi;
using Category = allegro_api.obiekty.Allegro.Kategorie.Category;
using RemoteCategory = ixraLio.Eksport.Shops.Definitions.AllegroREST.Sale.Categories.Category;

#endregion

namespace AllegroSync {

    /// <summary>
    ///     Allegro API - Klasa odpowiedzialna za import słowników z allegro
    /// </summary>
    internal class AllegroSyncService : ShopExportBase {
        /// <summary>
        /// Connection data set by callers through the Get/Set pairs below. The fields are private,
        /// and within this class each is read only by its own getter.
        /// </summary>
        private string _login;
        private string _password;
        private string _token;
        private string _host;
        /// <summary>
        /// Written by SyncCategories and ImportParameters when they catch an exception. Neither
        /// method clears it, so it keeps the message of the most recent failure.
        /// </summary>
        private string _lastError;
        private int _maxRetries;
        /// <summary>
        /// Passed into every AllegroREST client built by SyncCategories and ImportParameters.
        /// </summary>
        private Allegro _marketplace;

        /// <summary>
        ///     Połączenie z BD
        /// </summary>
        public SqlConnection Conn { get; set; }

        public string GetLogin() {
            return _login;
        }

        public void SetLogin(string value) {
            _login = value;
        }

        public string GetPassword() {
            return _password;
        }

        public void SetPassword(string value) {
            _password = value;
        }

        public string GetToken() {
            return _token;
        }

        public void SetToken(string value) {
            _token = value;
        }

        public string GetHost() {
            return _host;
        }

        public void SetHost(string value) {
            _host = value;
        }

        public string GetLastError() {
            return _lastError;
        }

        public void SetLastError(string value) {
            _lastError = value;
        }

        public int GetMaxRetries() {
            return _maxRetries;
        }

        public void SetMaxRetries(int value) {
            _maxRetries = value;
        }

        /// <summary>
        ///     Identyfikator ustawienia połączenia z Allegro
        /// </summary>
        public int IdUstawienia { get; set; }

        /// <summary>
        ///     Ustawienia połączenia z Allegro
        /// </summary>
        public Allegro GetMarketplace() {
            return _marketplace;
        }

        public void SetMarketplace(Allegro value) {
            _marketplace = value;
        }

#region private

        /// <summary>
        /// Loads every category row stored for the current IdUstawienia. SqlDataAdapter.Fill opens
        /// and closes the connection itself if it is closed. The returned AllegroID values are what
        /// ImportCategories matches against to keep existing local ids.
        /// </summary>
        private List<Category> GetStoredCategories(SqlConnection connection) {
            var result = new List<Category>();
            using (var command = new SqlCommand("select * from allegro_TabKategorie where kat_Sklep=@id", connection)) {
                command.Parameters.Add("id", SqlDbType.Int).Value = IdUstawienia;
                using (var table = new DataTable()) {
                    using (var adapter = new SqlDataAdapter(command)) adapter.Fill(table);

                    foreach (DataRow row in table.Rows) {
                        var id = 0;
                        // A local id that is not numeric is read as 0.
                        int.TryParse(row["kat_Id"].ToString(), out id);
                        // A DBNull column turns into an empty string through ToString, so a
                        // missing foreign ident or name is stored as "".
                        result.Add(new Category {
                            AllegroID = row["kat_ForeignIdent"].ToString(),
                            Id = id,
                            Name = row["kat_Nazwa"].ToString()
                        });
                    }
                }
            }

            return result;
        }

        /// <summary>
        ///     Import kategorii z Allegro
        /// </summary>
        public List<allegro_kategorie> SyncCategories() {
            // Sandbox is switched off before the REST client is built from the base-class
            // credentials ApiKey, ClientID, ClientSecret and RedirectUri.
            Sandbox = false;
            var api = new AllegroREST(Conn.ConnectionString, GetMarketplace(), IdUstawienia, ApiKey, ClientID, ClientSecret, RedirectUri);
            var result = new List<allegro_kategorie>();
            try {
                var stored = GetStoredCategories(Conn);
                // Runs a command with ExecuteNonQuery, so Conn must already be open at this point.
                var nextId = GetNextCategoryId(Conn);
                // nextId is passed by ref so every level of the recursion draws from one counter.
                // Example: with a stored maximum of 41, the first new top-level category gets 42.
                // A new child of it gets 43, because children are visited before the next sibling,
                // and a second new top-level category then gets 44.
                var imported = ImportCategories(stored, api, ref nextId);
                result.AddRange(imported);
            }
            catch (Exception ex) {
                SetLastError(string.Format("Pobieranie kategorii nie zakończone powodzeniem. " + Environment.NewLine + "Info: {0}",
                    ex.Message));
            }

            return result;
        }

        /// <summary>
        ///     Import kategorii z Allegro
        /// </summary>
        /// <param name="stored">Lista kategorii, która znajduje się już w bazie danych</param>
        /// <param name="api">Klient REST Allegro</param>
        /// <param name="nextId">Kolejny identyfikator dla nowych kategorii</param>
        /// <param name="parentAllegroId">Identyfikator kategorii nadrzędnej w Allegro</param>
        /// <param name="parentId">Identyfikator kategorii nadrzędnej w bazie danych</param>
        private List<allegro_kategorie> ImportCategories(List<Category> stored, AllegroREST api, ref int nextId, string parentAllegroId = "", int parentId = 0) {
            var result = new List<allegro_kategorie>();
            // Without a parent id this requests the top level of the tree. With one, it requests
            // that category's direct children.
            var resource = "sale/categories";
            if (!string.IsNullOrWhiteSpace(parentAllegroId)) resource += $"?parent.id={parentAllegroId}";
            // A null response or missing list becomes an empty list, which simply ends this branch
            // of the recursion.
            var categories = api.DoRequest<Categories>(IdUstawienia, resource, ixraLio.Eksport.SendHelperREST.TypeREST.GET)?.categories ?? new List<RemoteCategory>();

            // Each category has its own try block, so an exception for one category is swallowed
            // and the loop continues. The entity already added for it stays in the result, but its
            // children are lost if the recursive call throws.
            foreach (var category in categories)
                try {
                    // Matches on the Allegro id. With duplicates the first stored row wins, and an
                    // unmatched category consumes the next counter value.
                    var existing = stored.Where(storedCategory => storedCategory.AllegroID == category.id).FirstOrDefault();
                    var id = 0;
                    if (existing == null) {
                        id = nextId;
                        nextId++;
                    }
                    else {
                        id = existing.Id;
                    }

                    // Every imported row gets kat_CzySklep and kat_Export set to false and both
                    // timestamps set to now. kat_Rodzic is 0 for the top level, otherwise the
                    // local id of the parent entity.
                    var entity = new allegro_kategorie {
                        kat_Id = id,
                        kat_CzySklep = false,
                        kat_Dodanie = DateTime.Now,
                        kat_Export = false,
                        kat_ForeignIdent = category.id,
                        kat_Nazwa = category.name,
                        kat_Modyfikacja = DateTime.Now,
                        kat_Rodzic = parentId,
                        kat_Sklep = IdUstawienia
                    };
                    result.Add(entity);

                    // Leaf categories stop the descent. Each non-leaf category costs one more REST
                    // request, and its local id becomes the parent of the children returned.
                    if (category.leaf) continue;
                    var children = ImportCategories(stored, api, ref nextId, category.id, entity.kat_Id);
                    result.AddRange(children);
                }
                catch (Exception) {
                    // ignored
                }

            return result;
        }

        private int MapParameterType(string type) {
            switch (type) {
                case "string":
                    return 1;
                case "integer":
                    return 2;
                case "float":
                    return 3;
                case "dictionary":
                    return 4;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Loads the REST_API fields stored for this shop so ImportParameters can carry over their
        /// Aktywne, PN and Producer flags. Any exception is swallowed, so the caller may get an
        /// empty or partial list.
        /// </summary>
        private List<AdditionalField> GetStoredFields(SqlConnection connection) {
            var result = new List<AdditionalField>();
            try {
                using (var command = new SqlCommand("select * from allegro_AdditionalField where [allegro_AdditionalField.sklep]=@sklep and [allegro_version]='REST_API'",
                    connection)) {
                    command.CommandType = CommandType.Text;
                    command.Parameters.Add("@sklep", SqlDbType.Int).Value = IdUstawienia;
                    using (var adapter = new SqlDataAdapter(command))
                    using (var table = new DataTable()) {
                        adapter.Fill(table);
                        foreach (DataRow row in table.Rows) {
                            var id = 0;
                            var active = false;
                            var partNumber = false;
                            var producer = false;
                            int.TryParse(row["allegro_AdditionalField.id"].ToString(), out id);
                            // Bit columns stringify as "True"/"False", which bool.TryParse
                            // accepts. Unparsable or null values leave the flag false.
                            bool.TryParse(row["allegro_AdditionalField.aktywne"].ToString(), out active);
                            bool.TryParse(row["allegro_AdditionalField.allegroPN"].ToString(), out partNumber);
                            bool.TryParse(row["allegro_AdditionalField.allegro_producer"].ToString(), out producer);
                            result.Add(new AdditionalField {
                                Aktywne = active,
                                Allegro = row["allegro_AdditionalField.allegro"].ToString(),
                                Id = id,
                                Nazwa = row["allegro_AdditionalField.nazwa"].ToString(),
                                PN = partNumber,
                                Producer = producer
                            });
                        }
                    }
                }
            }
            catch (Exception) {
            }

            return result;
        }

        /// <summary>
        /// Conn must already be open, because ExecuteNonQuery does not open it. When the shop has
        /// no categories the output is -1, so the method returns 0; otherwise it returns one above
        /// the highest stored id, as the new ids count upwards from it.
        /// </summary>
        private int GetNextCategoryId(SqlConnection connection) {
            var id = 0;
            using (var command = new SqlCommand("if exists(SELECT [allegro_TabKategorie.id],allegro_TabKategorie.kat_Sklep FROM allegro_TabKategorie WHERE " +
                                                "kat_Sklep=@sklep and allegro_TabKategorie.kat_Id=(SELECT MIN(allegro_TabKategorie.kat_Id) FROM allegro_TabKategorie WHERE kat_Sklep=@sklep))begin " +
                                                "SELECT @id_out = MAX(allegro_TabKategorie.kat_Id) FROM allegro_TabKategorie WHERE kat_Sklep=@sklep end else begin set @id_out =-1 end", connection)) {
                command.Parameters.Add("@sklep", SqlDbType.Int).Value = IdUstawienia;
                command.Parameters.Add("@id_out", SqlDbType.Int);
                command.Parameters["@id_out"].Direction = ParameterDirection.Output;
                command.ExecuteNonQuery();
                int.TryParse(command.Parameters["@id_out"].Value != null ? command.Parameters["@id_out"].Value.ToString() : "-1", out id);
            }

            // For example, a stored maximum of 41 gives 42, and the -1 marker gives 0.
            return id + 1;
        }

        /// <summary>
        /// Reads one foreign ident through an output parameter and only considers rows with
        /// kat_CzySklep = 1. Like GetNextCategoryId, it needs an already open connection.
        /// </summary>
        private string GetCategoryForeignIdent(int categoryId, SqlConnection connection) {
            var ident = string.Empty;
            using (var command = new SqlCommand("SELECT @ident=kat_ForeignIdent FROM allegro_TabKategorie WHERE kat_Id=@id AND kat_Sklep = @sklep AND kat_CzySklep = 1", connection)) {
                command.CommandType = CommandType.Text;
                command.Parameters.Add("@id", SqlDbType.Int).Value = categoryId;
                command.Parameters.Add("@sklep", SqlDbType.Int).Value = IdUstawienia;
                command.Parameters.Add("@ident", SqlDbType.NVarChar, 50);
                command.Parameters["@ident"].Direction = ParameterDirection.Output;
                command.ExecuteNonQuery();
                ident = command.Parameters["@ident"].Value != null ? command.Parameters["@ident"].Value.ToString() : "0";
            }

            return ident;
        }

#endregion

#region public

        /// <summary>
        ///     Import parametrów z allegro
        /// </summary>
        /// <param name="categoryIds">Lista zawierająca identyfikatory kategorii, z których mają być pobrane parametry</param>
        /// <param name="worker">Wątek, któremu raportowany jest postęp</param>
        public List<AdditionalField> ImportParameters(List<int> categoryIds, BackgroundWorker worker) {
            // Stays a list on success. It is replaced by null on any exception, so callers must
            // check for null, unlike SyncCategories.
            var result = new List<AdditionalField>();
            SqlCommand fieldCommand, valueCommand, parentCommand;
            try {
                var total = categoryIds.Count;
                // One-based position in categoryIds, used only for progress messages.
                var current = 1;
                // Snapshot taken once before the loop. Fields upserted during this run are not
                // added to it, so storedField lookups only see rows that existed at the start.
                var storedFields = GetStoredFields(Conn);
                Sandbox = false;
                var api = new AllegroREST(Conn.ConnectionString, GetMarketplace(), IdUstawienia, ApiKey, ClientID, ClientSecret, RedirectUri);
                using (new AllegroContext(Conn.ConnectionString)) {
                    foreach (var id in categoryIds) {
                        // Each category id costs one SQL lookup and one REST request, made in list
                        // order.
                        var ident = GetCategoryForeignIdent(id, Conn);
                        var response = api.DoRequest<Rootobject>(IdUstawienia, $"sale/categories/{ident}/parameters", ixraLio.Eksport.SendHelperREST.TypeREST.GET);

                        if (response.parameters != null) {
                            // The three prepared commands are rebuilt for each category whose
                            // response has parameters. Their parameter values are reassigned
                            // before every execution.
                            fieldCommand = new SqlCommand("DodajAktualizujAllegroAdditionalField_REST_API", Conn) {
                                CommandType = CommandType.StoredProcedure
                            };
                            fieldCommand.Parameters.Add("@id_out", SqlDbType.Int);
                            fieldCommand.Parameters.Add("@allegroID", SqlDbType.NVarChar, 50);
                            fieldCommand.Parameters.Add("@sklep", SqlDbType.Int);
                            fieldCommand.Parameters.Add("@nazwa", SqlDbType.NVarChar, 255);
                            fieldCommand.Parameters.Add("@wymagane", SqlDbType.Bit);
                            fieldCommand.Parameters.Add("@enabled", SqlDbType.Bit);
                            fieldCommand.Parameters.Add("@type", SqlDbType.Int);
                            fieldCommand.Parameters["@id_out"].Direction = ParameterDirection.Output;
                            fieldCommand.Prepare();
                            valueCommand = new SqlCommand("DodajWartoscSlownik", Conn) {
                                CommandType = CommandType.StoredProcedure
                            };
                            valueCommand.Parameters.Add("@fieldId", SqlDbType.Int);
                            valueCommand.Parameters.Add("@value", SqlDbType.NVarChar, 50);
                            valueCommand.Parameters.Add("@valueId", SqlDbType.NVarChar, 50);
                            valueCommand.Prepare();
                            parentCommand = new SqlCommand("update allegro_AdditionalField_Dictionary set parentId=(select [allegro_AdditionalField.id] from allegro_AdditionalField " +
                                                           "where nazwa=@nazwa and sklep=@sklep and [allegro_version]='REST_API') where allegroId=@parentId and valueId=@valueId and sklep=@sklep and [allegro_version]='REST_API'", Conn) {
                                CommandType = CommandType.Text
                            };
                            parentCommand.Parameters.Add("@nazwa", SqlDbType.NVarChar, 255);
                            parentCommand.Parameters.Add("@valueId", SqlDbType.NVarChar, 255);
                            parentCommand.Parameters.Add("@parentId", SqlDbType.NVarChar, 255);
                            parentCommand.Parameters.Add("@sklep", SqlDbType.NVarChar, 50);
                            parentCommand.Prepare();
                            foreach (var parameter in response.parameters) {
                                var storedField =
                                    storedFields.Where(field => field.Allegro == parameter.id).FirstOrDefault();

                                // Reset before each call, so the value read back afterwards comes
                                // from this execution.
                                fieldCommand.Parameters["@id_out"].Value = 0;
                                fieldCommand.Parameters["@allegroID"].Value = parameter.id;
                                fieldCommand.Parameters["@sklep"].Value = IdUstawienia;
                                fieldCommand.Parameters["@nazwa"].Value = parameter.name.ToString();
                                fieldCommand.Parameters["@wymagane"].Value = parameter.required;
                                // Both @wymagane and @enabled receive the required flag.
                                fieldCommand.Parameters["@enabled"].Value = parameter.required;
                                fieldCommand.Parameters["@type"].Value = MapParameterType(parameter.type);
                                fieldCommand.ExecuteNonQuery();
                                var idOut = 0;
                                // Stays 0 when the procedure's output does not parse as an
                                // integer. A 0 blocks the dictionary writes below.
                                int.TryParse(fieldCommand.Parameters["@id_out"].Value.ToString(), out idOut);

                                // Required parameters are always active. Optional ones keep the
                                // stored Aktywne flag when the field is already known, otherwise
                                // false. Example: an optional field stored as active stays true,
                                // and a new optional field is false.
                                result.Add(new AdditionalField {
                                    Aktywne = storedField != null && !parameter.required ? storedField.Aktywne : parameter.required,
                                    Allegro = parameter.id,
                                    Id = idOut,
                                    Nazwa = parameter.name,
                                    Wymagane = parameter.required,
                                    Type = MapParameterType(parameter.type),
                                    Kategoria = id,
                                    PN = storedField != null ? storedField.PN : false,
                                    Producer = storedField != null ? storedField.Producer : false
                                });
                                // Dictionary values are written only when the list is non-empty
                                // and the field id came back non-zero.
                                if (parameter.dictionary != null && parameter.dictionary.Count() > 0 && idOut != 0)
                                    foreach (var entry in parameter.dictionary) {
                                        valueCommand.Parameters["@fieldId"].Value = idOut;
                                        valueCommand.Parameters["@value"].Value = entry.value;
                                        valueCommand.Parameters["@valueId"].Value = entry.id;
                                        // Each entry is inserted through DodajWartoscSlownik
                                        // first, and then the update below sets its parentId. That
                                        // update's order depends on the value just written.
                                        valueCommand.ExecuteNonQuery();

                                        parentCommand.Parameters["@nazwa"].Value = parameter.name;
                                        parentCommand.Parameters["@valueId"].Value = entry.id;
                                        // The parameter id is removed from the entry id wherever
                                        // it occurs. For example, entry "500_7" under parameter
                                        // "500" yields "_7".
                                        parentCommand.Parameters["@parentId"].Value = entry.id.Replace(parameter.id, string.Empty);
                                        parentCommand.Parameters["@sklep"].Value = parameter.id;
                                        parentCommand.ExecuteNonQuery();
                                    }
                            }
                        }

                        // Reported after every category, including ones with no parameters. The
                        // value passed as the progress argument is the running count current, not
                        // a percentage.
                        worker?.ReportProgress(current, string.Format("Ilość wykonanych zapytań o parametry Allegro na liście {0} z {1} pomyślnie.", current, total));
                        current++;
                    }
                }
            }
            catch (Exception ex) {
                // Any exception stops the whole loop. Rows already written by the stored
                // procedures are not rolled back here.
                SetLastError(ex.Message);
                result = null;
            }
            finally {
                // Only the local references are cleared here.
                fieldCommand = null;
                valueCommand = null;
                parentCommand = null;
            }

            return result;
        }

#endregion
    }
}
