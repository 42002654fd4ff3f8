namespace ixraLio.ERP.baza
{
	using System;
	using System.Linq;
	using ixraLio.DataNew;

	/// <summary>
	/// Klasa ustawien
	/// </summary>
	public class sklepy
	{
		private string errMsg = string.Empty;

		/// <summary>
		/// Gets opis błedu
		/// </summary>
		public string ErrMsg
		{
			get { return this.errMsg; }
		}

		public int Id { get; set; }

		/// <summary>
		/// Gets or sets Nazwa ustawienia
		/// </summary>
		public string Nazwa { get; set; }

		/// <summary>
		/// Gets or sets Domyslne
		/// </summary>
		public bool Default { get; set; }

		/// <summary>
		/// Gets or sets Webserwis
		/// </summary>
		public string Webserwis { get; set; }

		/// <summary>
		/// Gets or sets Id Firmy
		/// </summary>
		public int IdFirmy { get; set; }

		/// <summary>
		/// Gets or sets Nazwa Firmy
		/// </summary>
		public string NazwaFirmy { get; set; }

		/// <summary>
		/// The connection string is kept for the instance methods; the static methods take their
		/// own.
		/// </summary>
		public sklepy(string connStrEmo)
		{
			this.ConnStrEmo = connStrEmo;
		}

		/// <summary>
		/// Private and set only in the constructor.
		/// </summary>
		private string ConnStrEmo { get; set; }

		/// <summary>
		/// Dodaje nowe ustawienie.
		/// </summary>
		/// <returns></returns>
		public bool Dodaj()
		{
			bool operationRes = true;

			try
			{
				using (ModelERP modelERP = new ModelERP(this.ConnStrEmo))
				{
					DataNew.sklepy sklep = new DataNew.sklepy
					{
						s_IdFirmy = this.IdFirmy,
						s_NazwaFirmy = this.NazwaFirmy,
						s_Nazwa = this.Nazwa,
						s_Default = this.Default,
						s_Webserwis = this.Webserwis,
					};

					// SingleInsert fills s_Id on the entity, which is then copied back to Id.
					modelERP.SingleInsert<DataNew.sklepy>(sklep);
					this.Id = sklep.s_Id;
				}

				operationRes = true;
			}
			catch (Exception ex)
			{
				this.errMsg = "Błąd przy dodawaniu ustawienia: " + ex.Message;
				operationRes = false;
			}

			return operationRes;
		}

		/// <summary>
		/// Inserts a default shop named "Moje" with an empty web service and no error message; it
		/// never clears the default flag on other rows, so two defaults can exist.
		/// </summary>
		public static bool DodajSerwis(int Firma, string nazwaFirmy, string ConnStrEmo)
		{
			/*Moje ustawienia. To musi byc ustawienie o id = 0 */
			bool operationRes = true;
			try
			{
				using (ModelERP modelERP = new ModelERP(ConnStrEmo))
				{
					DataNew.sklepy sklep = new DataNew.sklepy
					{
						s_IdFirmy = Firma,
						s_NazwaFirmy = nazwaFirmy,
						s_Nazwa = "Moje",
						s_Default = true,
						s_Webserwis = string.Empty,
					};

					modelERP.SingleInsert<DataNew.sklepy>(sklep);
				}
			}
			catch
			{
				operationRes = false;
			}
			return operationRes;
		}

		/// <summary>
		/// Updates only the company fields of the given row; a missing id still returns true.
		/// </summary>
		public static bool UpdateSerwis(int Ustawienie, int Firma, string nazwaFirmy, string ConnStrEmo)
		{
			/* Update moich ustawien. To musi byc ustawienie o id = 0 */
			bool operationRes = true;
			try
			{
				using (ModelERP modelERP = new ModelERP(ConnStrEmo))
				{
					var sklep = modelERP.sklepy.Where(a => a.s_Id == Ustawienie).FirstOrDefault();
					if (sklep != null)
					{
						sklep.s_IdFirmy = Firma;
						sklep.s_NazwaFirmy = nazwaFirmy;
						modelERP.SingleUpdate<DataNew.sklepy>(sklep);
					}
				}

				operationRes = true;
			}
			catch
			{
				operationRes = false;
			}

			return operationRes;
		}

		/// <summary>
		/// Pobranie id ustawienia na podstawie nazwy ustawienia
		/// </summary>
		/// <param name="nazwa">Nazwa ustawienia</param>
		/// <returns>Id ustawienia lub -1 w przypadku błędu</returns>
		public static int GetId(string nazwa, string ConnStrEmo)
		{
			int idSklepu = 0;
			try
			{
				using (ModelERP modelERP = new ModelERP(ConnStrEmo))
				{
					var sklep = modelERP.sklepy.Where(a => a.s_Nazwa == nazwa).FirstOrDefault();
					if (sklep != null)
					{
						idSklepu = sklep.s_Id;
					}
				}
			}
			catch
			{
				idSklepu = -1;
			}

			return idSklepu;
		}

		/// <summary>
		/// Pobranie id ustawienia z atrybutem Default
		/// </summary>
		/// <returns>Id ustawienia, jeżeli takie nie istanieje to zwraca 0.</returns>
		public static int GetDefault(string ConnStrEmo)
		{
			int idSklepu = 0;
			try
			{
				using (ModelERP modelERP = new ModelERP(ConnStrEmo))
				{
					// Wybieram domyslne ustawienie
					var sklep = modelERP.sklepy.Where(a => a.s_Default == true).FirstOrDefault();
					if (sklep != null)
					{
						idSklepu = sklep.s_Id;
					}
				}
			}
			catch
			{
				idSklepu = -1;
			}

			return idSklepu;
		}

		/// <summary>
		/// Pobranie id pierwszego ustawienia
		/// </summary>
		/// <returns>Id ustawienia, jeżeli takie nie istanieje to zwraca 0.</returns>
		public static int GetFirst(string ConnStrEmo)
		{
			int idSklepu = 0;
			try
			{
				using (ModelERP modelERP = new ModelERP(ConnStrEmo))
				{
					// Wybieram ustawienie
					var sklep = modelERP.sklepy.OrderBy(a => a.s_Id).FirstOrDefault();
					if (sklep != null)
					{
						idSklepu = sklep.s_Id;
					}
				}
			}
			catch
			{
				idSklepu = -1;
			}

			return idSklepu;
		}

		/// <summary>
		/// Pobranie nazwy ustawienia z atrybutem Default
		/// </summary>
		/// <returns>Nazwa ustawienia, jeżeli takie nie istanieje to zwraca pusty ciąg.</returns>
		public static string GetDefaultName(string ConnStrEmo)
		{
			string nazwa = string.Empty;
			try
			{
				using (ModelERP modelERP = new ModelERP(ConnStrEmo))
				{
					// Wybieram domyslne ustawienie
					var sklep = modelERP.sklepy.Where(a => a.s_Default == true).FirstOrDefault();
					if (sklep != null)
					{
						nazwa = sklep.s_Nazwa;
					}
				}
			}
			catch
			{
				nazwa = "Brak ustawień";
			}

			return nazwa;
		}

		/// <summary>
		/// Pobranie nazwy ustawienia
		/// </summary>
		/// <returns>Nazwa ustawienia, jeżeli takie nie istanieje to zwraca pusty ciąg.</returns>
		public static string GetName(int id, string ConnStrEmo)
		{
			string nazwa = string.Empty;
			try
			{
				using (ModelERP modelERP = new ModelERP(ConnStrEmo))
				{
					var sklep = modelERP.sklepy.Where(a => a.s_Id == id).FirstOrDefault();
					if (sklep != null)
					{
						nazwa = sklep.s_Nazwa;
					}
				}
			}
			catch
			{
				nazwa = "Brak ustawień";
			}

			return nazwa;
		}

		/// <summary>
		/// Pobranie id ustawienia na podstawie nazwy ustawienia
		/// </summary>
		/// <param name="nazwa">Nazwa ustawienia</param>
		/// <returns>Id ustawienia lub -1 w przypadku błędu</returns>
		public int GetId(string nazwa)
		{
			int idSklepu = 0;
			try
			{
				using (ModelERP modelERP = new ModelERP(this.ConnStrEmo))
				{
					// Wybieram ustawienie
					var sklep = modelERP.sklepy.Where(a => a.s_Nazwa == nazwa).FirstOrDefault();

					if (sklep != null)
					{
						idSklepu = sklep.s_Id;
					}
				}
			}
			catch (Exception ex)
			{
				this.errMsg = "Błąd przy pobieraniu identyfiaktora ustawienia na podstawie nazwy. Opis:" + ex.Message;
				idSklepu = -1;
			}

			return idSklepu;
		}

		/// <summary>
		/// Pobranie id firmy
		/// </summary>
		/// <param name="SklepId">Id ustawienia</param>
		/// <returns>Id firmy lub -1 w przypadku błędu</returns>
		public static int GetFirmaId(int SklepId, string ConnStrEmo)
		{
			int idFirmy = 0;
			try
			{
				using (ModelERP modelERP = new ModelERP(ConnStrEmo))
				{
					// Wybieram ustawienie
					var sklep = modelERP.sklepy.Where(a => a.s_Id == SklepId).FirstOrDefault();

					if (sklep != null)
					{
						idFirmy = sklep.s_IdFirmy.GetValueOrDefault();
					}
				}
			}
			catch
			{
				idFirmy = -1;
			}

			return idFirmy;
		}

		/// <summary>
		/// Usunięcie ustawienia
		/// </summary>
		/// <returns>True jeżeli operacja się powiodła, false jeżeli operacja się nie powiodła</returns>
		public bool Usun()
		{
			bool operationRes = true;
			try
			{
				using (ModelERP modelERP = new ModelERP(this.ConnStrEmo))
				{
					var sklep = modelERP.sklepy.Where(a => a.s_Id == this.Id).FirstOrDefault();

					if (sklep != null)
					{
						modelERP.SingleDelete<DataNew.sklepy>(sklep);
					}
				}

				operationRes = true;
			}
			catch (Exception ex)
			{
				this.errMsg = ex.Message;
				operationRes = false;
			}

			return operationRes;
		}

		/// <summary>
		/// Ustawia domyślnie
		/// </summary>
		/// <returns>True jeżeli operacja się powiodła, false jeżeli operacja się nie powiodła</returns>
		public bool Domyslne()
		{
			bool operationRes = false;
			try
			{
				using (ModelERP modelERP = new ModelERP(this.ConnStrEmo))
				{
					// Pobieram wszystko bo bedzie duza aktualiazacja
					var listaSklepow = modelERP.sklepy.ToList();
					listaSklepow.ForEach(a => a.s_Default = false);
					modelERP.BulkUpdate<DataNew.sklepy>(listaSklepow);
				}

				operationRes = true;
			}
			catch (Exception ex)
			{
				this.errMsg = ex.Message;
				operationRes = false;
			}

			return operationRes;
		}

		/// <summary>
		/// Ustawia domyślnie
		/// </summary>
		/// <returns>True jeżeli operacja się powiodła, false jeżeli operacja się nie powiodła</returns>
		public bool Domyslne(int id)
		{
			bool operationRes = false;
			try
			{
				using (ModelERP modelERP = new ModelERP(this.ConnStrEmo))
				{
					var sklep = modelERP.sklepy.Where(a => a.s_Id == id).FirstOrDefault();

					if (sklep != null)
					{
						sklep.s_Default = true;
						modelERP.SingleUpdate<DataNew.sklepy>(sklep);
					}
				}

				operationRes = true;
			}
			catch (Exception ex)
			{
				this.errMsg = ex.Message;
				operationRes = false;
			}

			return operationRes;
		}

		/// <summary>
		/// Zmiana ustawienia.
		/// </summary>
		/// <returns>True jeżeli operacja się powiodła, false jeżeli operacja się nie powiodła</returns>
		public bool Zmien()
		{
			bool operationRes = true;
			try
			{
				using (ModelERP modelERP = new ModelERP(this.ConnStrEmo))
				{
					var sklep = modelERP.sklepy.Where(a => a.s_Id == this.Id).FirstOrDefault();

					if (sklep != null)
					{
						sklep.s_Default = this.Default;
						sklep.s_Nazwa = this.Nazwa;
						sklep.s_Webserwis = this.Webserwis;
						modelERP.SingleUpdate<DataNew.sklepy>(sklep);
					}
				}
			}
			catch (Exception ex)
			{
				this.errMsg = ex.Message;
				operationRes = false;
			}

			return operationRes;
		}

		/// <summary>
		/// Zmiana firmy
		/// </summary>
		/// <returns>True jeżeli operacja się powiodła, false jeżeli operacja się nie powiodła</returns>
		public bool ZmienFirme()
		{
			bool operationRes = true;
			try
			{
				using (ModelERP modelERP = new ModelERP(this.ConnStrEmo))
				{
					var sklep = modelERP.sklepy.Where(a => a.s_Id == this.Id).FirstOrDefault();

					if (sklep != null)
					{
						sklep.s_IdFirmy = this.IdFirmy;
						sklep.s_NazwaFirmy = this.NazwaFirmy;
						modelERP.SingleUpdate<DataNew.sklepy>(sklep);
					}
				}
			}
			catch (Exception ex)
			{
				this.errMsg = ex.Message;
				operationRes = false;
			}

			return operationRes;
		}
	}
}
