/*
 * Builds, for one parameter value, a batch of T-SQL lines for the produkty batch to run, which
 * declares @IdProdukt. Every value goes through produkty.Parametr, so the text holds only names
 * such as @w12, and the values wait in produkty's shared table until Wykonaj binds them. Make2
 * replaces Queries rather than adding to it, so the caller must take Queries after each call.
 */
using System;

namespace ixraLio.objekty.baza.action
{
    /// <summary>
    /// One parameter value of a product from a distributor: Make2 writes the statements that find
    /// or add the parameter (by Par_SK in the shop), add the value through proc_dodaj_wartosc and
    /// link it to @IdProdukt, for the batch of produkty.
    /// </summary>
    public class parametry
    {
        private string par_nazwa = string.Empty;
        private int par_sklep = 0;
        private string par_sk = string.Empty;
        private bool par_widok = false;
        private string parw_wartosc = string.Empty;
        private string parw_sk = string.Empty;
        private string parw_typ = string.Empty;
        private string parw_jm = string.Empty;
        private int parw_dystrybutor = 0;
        private string queries = string.Empty;

        public string Par_nazwa { get { return par_nazwa; } set { par_nazwa = value; } }
        public int Par_sklep { get { return par_sklep; } set { par_sklep = value; } }
        public string Par_SK { get { return par_sk; } set { par_sk = value; } }
        public bool Par_Widok { get { return par_widok; } set { par_widok = value; } }
        public string Parw_wartosc { get { return parw_wartosc; } set { parw_wartosc = value; } }
        public string Parw_sk { get { return parw_sk; } set { parw_sk = value; } }
        public string Parw_typ { get { return parw_typ; } set { parw_typ = value; } }
        public string Parw_jm { get { return parw_jm; } set { parw_jm = value; } }
        public int Parw_dystrybutor { get { return parw_dystrybutor; } set { parw_dystrybutor = value; } }
        public string Queries { get { return queries; } set { queries = value; } }

        public void Make2()
        {
            string sk = produkty.Parametr(par_sk);
            string sklep = produkty.Parametr(par_sklep);
            // Both variable names reuse the number of sk's parameter name past its "@w": for @w12
            // they are @par12 and @parw12. Each Make2 call therefore declares its own pair, so
            // lines from several calls can share one command without a duplicate declare.
            string idPar = "@par" + sk.Substring(2);
            string idWar = "@parw" + sk.Substring(2);
            // The parameter is found or inserted per shop by its SK. The value id starts at 0
            // before proc_dodaj_wartosc sets it as output. The link row is skipped when no product
            // was found or the product already has that value.
            queries = string.Format(
                "declare {0} int, {1} int;{9}" +
                "set {0} = (select top 1 par_Id from parametry where par_SK = {2} and par_Sklep = {3});{9}" +
                "if {0} is null begin insert into parametry (par_Nazwa, par_Sklep, par_Widok, par_SK) values ({4}, {3}, {5}, {2}); set {0} = scope_identity(); end;{9}" +
                "set {1} = 0;{9}" +
                "exec proc_dodaj_wartosc @parametr = {0}, @wartosc = {6}, @SK = {7}, @jm = {8}, @typ = {10}, @dystrybutor = {11}, @id = {1} output;{9}" +
                "if @IdProdukt is not null and not exists (select 1 from produkty_Parametr where pp_Produkt = @IdProdukt and pp_Wartosc = {1}) insert into produkty_Parametr (pp_Produkt, pp_Parametr, pp_Wartosc) values (@IdProdukt, {0}, {1});{9}",
                idPar, idWar, sk, sklep, produkty.Parametr(par_nazwa), produkty.Parametr(par_widok), produkty.Parametr(parw_wartosc),
                produkty.Parametr(parw_sk), produkty.Parametr(parw_jm), Environment.NewLine, produkty.Parametr(parw_typ), produkty.Parametr(parw_dystrybutor));
        }
    }
}
