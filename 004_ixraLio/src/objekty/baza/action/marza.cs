/*
 * Writes rows of the marza table through ADO.NET: a caller sets Conn to an open connection and, if
 * one is running, Transaction, fills the row fields through the properties, then calls an insert,
 * update or delete method. Each method builds its own SqlCommand on Conn, enlists it in the stored
 * transaction, binds the fields as named parameters and executes it. The two insert methods then
 * read the new key back into mar_id, so the same object can later be updated or deleted. Failures
 * do not throw: the exception message goes to ErrMsg and the method returns false. The Subiekt
 * variants differ only in also writing mar_Marza2.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace ixraLio.objekty.baza.action
{
	public class marza
	{
		/// <summary>
		/// Starts with no connection string and none of the methods open it, so Conn must be
		/// replaced with an open connection before any call.
		/// </summary>
		private SqlConnection conn=new SqlConnection();
		
		
		/// <summary>
		/// Null runs commands outside a transaction; if Conn has a pending local transaction this
		/// must be set to it, because SqlClient rejects commands on such a connection that lack it.
		/// </summary>
		private SqlTransaction transaction;
		/// <summary>
		/// Keeps the message of the latest failure; a successful call does not clear it, so it is
		/// meaningful only right after a method returned false.
		/// </summary>
		private string errMsg=string.Empty;
		
		/// <summary>
		/// Set by the insert methods from the new identity and used as the key by the update and
		/// delete methods.
		/// </summary>
		private int mar_id;
		private int mar_sklep;
		private decimal mar_cenaod;
		private decimal mar_cenado;
		private decimal mar_marza;
		private decimal mar_marza2;
		private bool kwotowa;
		
		
	
		
		#region Properties
		public SqlConnection Conn
		{
			get{ return conn;}
			set{conn=value;}
		}
		public SqlTransaction Transaction
		{
			get{ return transaction;}
			set{transaction=value;}
		}
		public string ErrMsg
		{
			get{ return errMsg;}		}
		
	
		public int Mar_id
		{
			get { return mar_id; }
			set { mar_id=value;}
		}
		public int Mar_sklep
		{
			get { return mar_sklep; }
			set { mar_sklep=value;}
		}

		public decimal Mar_cenaod
		{
			get { return mar_cenaod; }
			set { mar_cenaod=value;}
		}
		
		public decimal Mar_cenado
		{
			get { return mar_cenado; }
			set { mar_cenado=value;}
		}
		
		public decimal Mar_marza
		{
			get { return mar_marza; }
			set { mar_marza=value;}
		}
 public decimal Mar_marza2 {
            get { return mar_marza2; }
            set { mar_marza2=value;}
 }
 public bool Kwotowa {
     get {return kwotowa;}
     set {kwotowa=value;}
 }
		
		#endregion

		#region Metody
		public bool Dodaj()
		{
			bool stat=true;
			
			// mar_Marza2 is not in this column list, so the inserted row gets whatever the table
			// gives an omitted column.
			string query="Insert marza " +
				"(mar_Sklep,mar_CenaOd" +
				",mar_CenaDo,mar_Marza, mar_Kwotowa) Values " +
				"(@mar_sklep,@mar_cenaod,@mar_cenado,@mar_marza, @kwotowa)";
			
			try
			{
				SqlCommand cmd=new SqlCommand(query,Conn);
				cmd.Transaction=transaction;
				
				cmd.Parameters.Add("@mar_sklep",SqlDbType.Int).Value=mar_sklep;
				cmd.Parameters.Add("@mar_cenaod",SqlDbType.Decimal).Value=mar_cenaod;
				cmd.Parameters.Add("@mar_cenado",SqlDbType.Decimal).Value=mar_cenado;
				cmd.Parameters.Add("@mar_marza",SqlDbType.Decimal).Value=mar_marza;
				cmd.Parameters.Add("@kwotowa",SqlDbType.Bit).Value=kwotowa;
				
				cmd.ExecuteNonQuery();
				
				
				stat=true;
				
				// Runs on the same connection and transaction straight after the insert, so the
				// identity read belongs to that insert.
				SqlCommand getCmd=new SqlCommand("Select @@IDENTITY",Conn);
				getCmd.Transaction=transaction;
				// The identity comes back as a decimal, e.g. 57 becomes "57" and mar_id 57; a NULL
				// becomes an empty string, TryParse fails and mar_id is set to 0 while the method
				// still returns true.
				int.TryParse(getCmd.ExecuteScalar().ToString(),out mar_id);
				
				
			}
			catch (Exception exc)
			{
				errMsg=exc.Message;
				stat=false;
			}
			return stat;
		}
        public bool DodajSubiekt()
        {
            bool stat = true;

            string query = "Insert marza " +
                "(mar_Sklep,mar_CenaOd" +
                ",mar_CenaDo,mar_Marza,mar_Marza2, mar_Kwotowa) Values " +
                "(@mar_sklep,@mar_cenaod,@mar_cenado,@mar_marza,@mar_marza2, @kwotowa)";

            try
            {
                SqlCommand cmd = new SqlCommand(query, Conn);
                cmd.Transaction = transaction;

                cmd.Parameters.Add("@mar_sklep", SqlDbType.Int).Value = mar_sklep;
                cmd.Parameters.Add("@mar_cenaod", SqlDbType.Decimal).Value = mar_cenaod;
                cmd.Parameters.Add("@mar_cenado", SqlDbType.Decimal).Value = mar_cenado;
                cmd.Parameters.Add("@mar_marza2", SqlDbType.Decimal).Value = mar_marza2;
                // Text-command parameters bind by name, so adding @mar_marza2 before @mar_marza
                // does not change which value fills which column.
                cmd.Parameters.Add("@mar_marza", SqlDbType.Decimal).Value = mar_marza;
                cmd.Parameters.Add("@kwotowa", SqlDbType.Bit).Value = kwotowa;

                cmd.ExecuteNonQuery();


                stat = true;

                SqlCommand getCmd = new SqlCommand("Select @@IDENTITY", Conn);
                getCmd.Transaction = transaction;
                int.TryParse(getCmd.ExecuteScalar().ToString(), out mar_id);


            }
            catch (Exception exc)
            {
                errMsg = exc.Message;
                stat = false;
            }
            return stat;
        }
        public bool Zmien()
		{
			bool stat=true;
			
			// mar_marza2 is not written here; ZmienSubiekt is the update that sets it.
			string query="Update marza set "+
				"mar_sklep=@mar_sklep,"+
				"mar_cenaod=@mar_cenaod,"+
				"mar_cenado=@mar_cenado,"+
				"mar_marza=@mar_marza, "+
				"mar_kwotowa=@kwotowa " +
				"Where mar_id=@mar_id";
			
			try
			{
				SqlCommand cmd=new SqlCommand(query,Conn);
				cmd.Transaction=transaction;
				
				cmd.Parameters.Add("@mar_sklep",SqlDbType.Int).Value=mar_sklep;
				cmd.Parameters.Add("@mar_cenaod",SqlDbType.Decimal).Value=mar_cenaod;
				cmd.Parameters.Add("@mar_cenado",SqlDbType.Decimal).Value=mar_cenado;
				cmd.Parameters.Add("@mar_marza",SqlDbType.Decimal).Value=mar_marza;
				cmd.Parameters.Add("@kwotowa",SqlDbType.Bit).Value=kwotowa;
				cmd.Parameters.Add("@mar_id",SqlDbType.Int).Value=mar_id;
				// The affected-row count is ignored, so a mar_id matching no row still returns
				// true.
				cmd.ExecuteNonQuery();
				
				
				stat=true;
			}
			catch (Exception exc)
			{
				errMsg=exc.Message;
				stat=false;
			}
			return stat;
		}
        public bool ZmienSubiekt()
        {
            bool stat = true;

            string query = "Update marza set " +
                "mar_sklep=@mar_sklep," +
                "mar_cenaod=@mar_cenaod," +
                "mar_cenado=@mar_cenado," +
                "mar_marza=@mar_marza," +
                "mar_marza2=@mar_marza2," +
                "mar_kwotowa=@kwotowa " +
                "Where mar_id=@mar_id";

            try
            {
                SqlCommand cmd = new SqlCommand(query, Conn);
                cmd.Transaction = transaction;

                cmd.Parameters.Add("@mar_sklep", SqlDbType.Int).Value = mar_sklep;
                cmd.Parameters.Add("@mar_cenaod", SqlDbType.Decimal).Value = mar_cenaod;
                cmd.Parameters.Add("@mar_cenado", SqlDbType.Decimal).Value = mar_cenado;
                cmd.Parameters.Add("@mar_marza", SqlDbType.Decimal).Value = mar_marza;
                cmd.Parameters.Add("@mar_marza2", SqlDbType.Decimal).Value = mar_marza2;
                cmd.Parameters.Add("@kwotowa", SqlDbType.Bit).Value = kwotowa;
                cmd.Parameters.Add("@mar_id", SqlDbType.Int).Value = mar_id;
                cmd.ExecuteNonQuery();


                stat = true;
            }
            catch (Exception exc)
            {
                errMsg = exc.Message;
                stat = false;
            }
            return stat;
        }
		
		
		public bool Usun()
		{
			bool stat=true;
			
			string query="Delete from marza Where mar_id=@mar_id";
			
			try
			{
				SqlCommand cmd=new SqlCommand(query,Conn);
				cmd.Transaction=transaction;
				
				cmd.Parameters.Add("@mar_id",SqlDbType.Int).Value=mar_id;
				// Only mar_id is used; as with the updates, a missing row still yields true.
				cmd.ExecuteNonQuery();
				
				
				stat=true;
			}
			catch (Exception exc)
			{
				errMsg=exc.Message;
				stat=false;
			}
			finally
			{
			}
			return stat;
		}
		
		#endregion

	}
}
