/*
 * Adds rows through the stored procedure proc_dodaj_wartosc using one SqlCommand that is built and
 * prepared once, then reused for every insert. The caller sets Conn and Transaction, calls
 * Prepare, then for each row fills the properties and calls Dodaj, which copies them into the
 * parameters, runs the procedure and reads the key back from @id. Errors are caught, stored in
 * ErrMsg and reported as false.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace ixraLio.objekty.baza.action
{
	public class parametry_Wartosci
	{
		private SqlConnection conn=new SqlConnection();
		
		
		private SqlTransaction transaction;
		private string errMsg=string.Empty;
		
		private int parw_id;
		private int parw_parametr;
		private string parw_wartosc=string.Empty;
		private string parw_sk=string.Empty;
		private string parw_typ=string.Empty;
		private string parw_jm=string.Empty;
		private int parw_dystrybutor;
		
		private SqlCommand addCmd=new SqlCommand();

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
		
	
		public int Parw_id
		{
			get { return parw_id; }
			set { parw_id=value;}
		}
		public int Parw_parametr
		{
			get { return parw_parametr; }
			set { parw_parametr=value;}
		}

		public string Parw_wartosc
		{
			get { return parw_wartosc; }
			set { parw_wartosc=value;}
		}
		public string Parw_sk
		{
			get { return parw_sk; }
			set { parw_sk=value;}
		}
		public string Parw_typ
		{
			get { return parw_typ; }
			set { parw_typ=value;}
		}
		public string Parw_jm
		{
			get { return parw_jm; }
			set { parw_jm=value;}
		}
		public int Parw_dystrybutor
		{
			get { return parw_dystrybutor; }
			set { parw_dystrybutor=value;}
		}
		
		#endregion

		#region Metody
		public void Prepare()
		{
			// Connection and transaction are captured here; changing Transaction afterwards does
			// not reach this command until Prepare is called again.
			addCmd=new SqlCommand("proc_dodaj_wartosc",Conn,transaction);
			addCmd.CommandType=CommandType.StoredProcedure;
			
			addCmd.Parameters.Add("@parametr",SqlDbType.Int).Direction=ParameterDirection.Input;
			// Sizes are given for the variable-length types because SqlCommand.Prepare requires
			// them.
			addCmd.Parameters.Add("@wartosc",SqlDbType.Text,4000).Direction=ParameterDirection.Input;
			addCmd.Parameters.Add("@SK",SqlDbType.Char,32).Direction=ParameterDirection.Input;
			addCmd.Parameters.Add("@jm",SqlDbType.NChar,50).Direction=ParameterDirection.Input;
			addCmd.Parameters.Add("@typ",SqlDbType.NChar,50).Direction=ParameterDirection.Input;
			addCmd.Parameters.Add("@dystrybutor",SqlDbType.Int).Direction=ParameterDirection.Input;
			

			// The current parw_id is sent in, and whatever the procedure leaves in @id is read
			// back after execution.
			addCmd.Parameters.Add("@id",SqlDbType.Int).Direction=ParameterDirection.InputOutput;
			addCmd.Prepare();
		}
		
		public bool Dodaj()
		{
			bool stat=true;
			try
			{
                addCmd.Parameters["@parametr"].Value = parw_parametr;
                addCmd.Parameters["@wartosc"].Value = parw_wartosc;
                addCmd.Parameters["@SK"].Value = parw_sk;
                addCmd.Parameters["@jm"].Value = parw_jm;
                addCmd.Parameters["@typ"].Value = parw_typ;
                addCmd.Parameters["@id"].Value = parw_id;
                addCmd.Parameters["@dystrybutor"].Value = parw_dystrybutor;

				addCmd.ExecuteNonQuery();

                // A DBNull in @id gives an empty string, TryParse fails and parw_id becomes 0.
                int.TryParse(addCmd.Parameters["@id"].Value.ToString(), out parw_id);
				stat=true;
			}
			catch (Exception exc)
			{
				errMsg=exc.Message;
				stat=false;
			}
			return stat;
		}
			
		#endregion
		~parametry_Wartosci()
		{
			addCmd=null;
		}
	}
}
