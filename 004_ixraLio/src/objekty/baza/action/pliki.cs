/*
 * Stores and reads rows of the pliki table on a caller-supplied open connection and optional
 * transaction. The instance methods take the row from the object's fields: Dodaj inserts it and
 * reads the new identity into pl_id, Zmien rewrites it by pl_id, GetFile returns its pl_Plik
 * column and Usun deletes it. A static Usun deletes by an explicit id on an explicit connection
 * without an object. Exceptions are caught; instance methods keep the message in ErrMsg and return
 * false, or an empty string for GetFile.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace ixraLio.objekty.baza.action
{
	public class pliki
	{
		private SqlConnection conn=new SqlConnection();
		
		
		private SqlTransaction transaction;
		

		private string errMsg=string.Empty;
		
		private int pl_id;
		private string pl_nazwa=string.Empty;
		private string pl_plik=string.Empty;
		private int pl_dystrybutor;
		private int pl_sklep;
		private bool pl_przetworzony;
		/// <summary>
		/// Defaults to 1, which Dodaj writes unless the caller sets another value.
		/// </summary>
		private int pl_typ = 1;
		private string pl_Metoda2=string.Empty;
	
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
		
	
		public int Pl_id
		{
			get { return pl_id; }
			set { pl_id=value;}
		}
		public string Pl_nazwa
		{
			get { return pl_nazwa; }
			set { pl_nazwa=value;}
		}

		public string Pl_plik
		{
			get { return pl_plik; }
			set { pl_plik=value;}
		}
		public int Pl_dystrybutor
		{
			get { return pl_dystrybutor; }
			set { pl_dystrybutor=value;}
		}
		public int Pl_sklep
		{
			get { return pl_sklep; }
			set { pl_sklep=value;}
		}
		public bool Pl_przetworzony
		{
			get { return pl_przetworzony; }
			set { pl_przetworzony=value;}
		}

		public int Pl_typ
		{
			get { return pl_typ; }
			set { pl_typ=value;}
		}

		public string Pl_Metoda2
		{
			get { return pl_Metoda2; }
			set { pl_Metoda2=value;}
		}


		#endregion

		#region Metody
		public bool Dodaj()
		{
			bool stat=true;
			
			string query="Insert Into pliki" +
				" (pl_Nazwa,pl_Plik,pl_Dystrybutor,pl_Sklep,pl_Przetworzony, pl_Typ, pl_Metoda2) Values " +
				"(@pl_nazwa,@pl_plik,@pl_dystrybutor,@pl_sklep,@pl_przetworzony, @pl_typ,@pl_Metoda2)";
			
			try
			{
				SqlCommand cmd=new SqlCommand(query,Conn);
				cmd.Transaction=transaction;
				
				// With an explicit Size of 50, SqlClient cuts a longer input to 50 characters
				// before sending, so a 60-character name is stored as its first 50.
				cmd.Parameters.Add("@pl_nazwa",SqlDbType.NVarChar,50).Value=pl_nazwa;
				cmd.Parameters.Add("@pl_plik",SqlDbType.NVarChar,50).Value=pl_plik;
				cmd.Parameters.Add("@pl_dystrybutor",SqlDbType.Int).Value=pl_dystrybutor;
				cmd.Parameters.Add("@pl_sklep",SqlDbType.Int).Value=pl_sklep;
				cmd.Parameters.Add("@pl_przetworzony",SqlDbType.Bit).Value=pl_przetworzony;
				cmd.Parameters.Add("@pl_typ",SqlDbType.Int).Value=pl_typ;
				cmd.Parameters.Add("@pl_Metoda2",SqlDbType.NVarChar,100).Value=pl_Metoda2;
				cmd.ExecuteNonQuery();
				
				
				stat=true;
				
				SqlCommand getCmd=new SqlCommand("Select @@IDENTITY",Conn);
				getCmd.Transaction=transaction;
				// A NULL identity becomes an empty string, so TryParse fails and pl_id is 0 while
				// the method still returns true.
				int.TryParse(getCmd.ExecuteScalar().ToString(),out pl_id);
				
				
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
		
		public bool Zmien()
		{
			bool stat=true;
			
			// Only five columns are written; pl_Typ and pl_Metoda2 keep their stored values
			// whatever the object holds.
			string query="Update pliki set "+
				"pl_nazwa=@pl_nazwa,"+
				"pl_plik=@pl_plik,"+
				"pl_dystrybutor=@pl_dystrybutor,"+
				"pl_sklep=@pl_sklep,"+
				"pl_przetworzony=@pl_przetworzony " +
				"Where pl_id=@pl_id";
			
			try
			{
				SqlCommand cmd=new SqlCommand(query,Conn);
				cmd.Transaction=transaction;
				
				cmd.Parameters.Add("@pl_nazwa",SqlDbType.NVarChar,50).Value=pl_nazwa;
				cmd.Parameters.Add("@pl_plik",SqlDbType.NVarChar,50).Value=pl_plik;
				cmd.Parameters.Add("@pl_dystrybutor",SqlDbType.Int).Value=pl_dystrybutor;
				cmd.Parameters.Add("@pl_sklep",SqlDbType.Int).Value=pl_sklep;
				cmd.Parameters.Add("@pl_przetworzony",SqlDbType.Bit).Value=pl_przetworzony;
				cmd.Parameters.Add("@pl_id",SqlDbType.Int).Value=pl_id;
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
		
		public string GetFile()
		{
			string retVal=string.Empty;
			string query="Select pl_Plik from pliki Where pl_id=@pl_id";
			try
			{
				SqlCommand cmd=new SqlCommand(query,Conn);
				cmd.Transaction=transaction;
				
				cmd.Parameters.Add("@pl_id",SqlDbType.Int).Value=pl_id;
				
				// If no row has this pl_id, ExecuteScalar returns null and ToString throws, giving
				// an empty result with the message in ErrMsg; a NULL pl_Plik also gives an empty
				// string but leaves ErrMsg unchanged.
				retVal=cmd.ExecuteScalar().ToString();
			}
			catch (Exception exc)
			{
				errMsg=exc.Message;
			}
			finally
			{
			}
			return retVal;
		}
		
		public bool Usun()
		{
			bool stat=true;
			
			string query="Delete from pliki Where pl_id=@pl_id";
			
			try
			{
				SqlCommand cmd=new SqlCommand(query,Conn);
				cmd.Transaction=transaction;
				
				cmd.Parameters.Add("@pl_id",SqlDbType.Int).Value=pl_id;
				// The affected count is not checked, so a pl_id matching no row still returns
				// true.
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
		
		public static bool Usun(int _id, SqlConnection _conn, SqlTransaction _trans)
		{
			bool stat=true;
			
			string query="Delete from pliki Where pl_id=@pl_id";
			
			try
			{
				SqlCommand cmd=new SqlCommand(query,_conn);
				cmd.Transaction=_trans;
				
				cmd.Parameters.Add("@pl_id",SqlDbType.Int).Value=_id;
				cmd.ExecuteNonQuery();
				
				
				stat=true;
			
			}
			catch
			{
				
				// Unlike the instance Usun, the exception message is discarded, so false is the
				// only sign of failure.
				stat = false;
			}
			finally
			{
			}
			return stat;
		}
		#endregion
	}
}
