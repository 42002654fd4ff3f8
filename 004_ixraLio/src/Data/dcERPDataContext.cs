/*
 * Gives LINQ to SQL access to six mapped tables through one DataContext subclass. Its constructors
 * differ only in how the connection and mapping are supplied. Callers create a context and query
 * or change rows through the Table properties. The base DataContext tracks those changes until
 * SubmitChanges is called on that context.
 */
namespace ixraLio.Data {
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    
    [global::System.Data.Linq.Mapping.DatabaseAttribute(Name="emos2s")]
    public class dcERPDataContext : System.Data.Linq.DataContext {
        
        /// <summary>
        /// Static and shared by every instance built without an explicit mapping, so the attribute
        /// mapping metadata is gathered once rather than per context.
        /// </summary>
        private static MappingSource mappingSource = new AttributeMappingSource();
        
        /// <summary>
        /// Reads the connection string from application settings each time this constructor runs,
        /// so a changed setting affects only contexts created afterwards.
        /// </summary>
        public dcERPDataContext() : 
                base(ixraLio.Properties.Settings.Default.emos2sConnectionString, mappingSource) {
        }
        
        public dcERPDataContext(string connection) : 
                base(connection, mappingSource) {
        }
        
        public dcERPDataContext(System.Data.IDbConnection connection) : 
                base(connection, mappingSource) {
        }
        
        /// <summary>
        /// The mappingSource parameter hides the static field, so contexts built here use the
        /// caller's mapping instead of the shared one.
        /// </summary>
        public dcERPDataContext(string connection, MappingSource mappingSource) : 
                base(connection, mappingSource) {
        }
        
        public dcERPDataContext(System.Data.IDbConnection connection, MappingSource mappingSource) : 
                base(connection, mappingSource) {
        }

        /// <summary>
        /// Calls GetTable on every access, so queries built from these properties share the same
        /// context's connection and change tracking.
        /// </summary>
        public System.Data.Linq.Table<sklepy> sklepies {
            get {
                return this.GetTable<sklepy>();
            }
        }

        public System.Data.Linq.Table<sklepy_ustawienia> sklepy_ustawienias {
            get {
                return this.GetTable<sklepy_ustawienia>();
            }
        }

        public System.Data.Linq.Table<produkty_sklep> produkty_skleps {
            get {
                return this.GetTable<produkty_sklep>();
            }
        }

        public System.Data.Linq.Table<producent_sklep> producent_skleps {
            get {
                return this.GetTable<producent_sklep>();
            }
        }

        public System.Data.Linq.Table<zamowienia_line> zamowienia_lines {
            get {
                return this.GetTable<zamowienia_line>();
            }
        }

        public System.Data.Linq.Table<zamowienia> zamowienias {
            get {
                return this.GetTable<zamowienia>();
            }
        }
    }
}
