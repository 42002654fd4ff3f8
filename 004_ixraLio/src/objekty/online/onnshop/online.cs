/*
 * Fetches product data from the OnnShop web service, using a token read from the settings store,
 * and writes it as a DataSet XML file. DuzyXML loads the product table, collects each product
 * INDEX, asks the service for availability chunk by chunk, merges those answers into one table and
 * writes both tables. GetCheck only calls get_PRD and treats a non-null reply as a valid token.
 * Both methods clear ErrMsg first and return false with a message on a blank token, a null reply
 * or an exception.
 */
namespace ixraLio.objekty.online.onnshop
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Web;
    using System.Web.Services.Description;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using ixraLio.ExtensionMethods;

    public class online
    {
        private string token = string.Empty;

        private string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            token = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TokenOnnshop", true, Conn);
        }

        public bool DuzyXML(string _fileOut)
        {
            bool check = false;
            DataSet quee = new DataSet();
            errMsg = string.Empty;
            try
            {
                // A blank or whitespace token fails with a fixed message and makes no service
                // call.
                if (string.IsNullOrWhiteSpace(token) == false)
                {
                    ixraLio.pl.onnshop.www.OnnShopDBService test = new ixraLio.pl.onnshop.www.OnnShopDBService();
                    ixraLio.pl.onnshop.www.ob_Ret prd = test.get_PRD(token);
                    quee.Tables.Add(prd.Items);

                    List<string> lista = new List<string>();

                    // Expects a table named PRODUCTS with an INDEX column; if either is missing,
                    // the exception lands in the catch and becomes ErrMsg.
                    foreach(DataRow row in quee.Tables["PRODUCTS"].Rows)
                    {
                        lista.Add(row["INDEX"].ToString().Trim());
                    }

                    DataTable temp = null;

                    // Each chunk from ChunkBy(30) is sent to check_AV on its own, and the answers
                    // are merged below.
                    var kup = lista.ChunkBy(30);

                    foreach(List<string> bum in kup)
                    {
                        prd = test.check_AV(token, bum.ToArray());

                        // The first answer's table becomes temp, and rows of later answers are
                        // copied in by position through ItemArray, so every answer must have the
                        // same column order. For example, answers with 30, 30 and 5 rows leave
                        // temp with 65 rows.
                        if (temp != null)
                        {
                            foreach (DataRow row in prd.Items.Rows)
                            {
                                temp.Rows.Add(row.ItemArray);
                            }
                        }
                        else
                        {
                            temp = prd.Items;
                        }
                    }

                    // With no products there are no chunks, so temp stays null and only the
                    // product table is written.
                    if (temp != null)
                    {
                        quee.Tables.Add(temp);
                    }

                    // prd here is the last check_AV answer, or the get_PRD answer when there were
                    // no chunks.
                    if(prd != null)
                    {
                        quee.WriteXml(_fileOut);
                        check = true;
                        errMsg = string.Empty;
                    }
                    else
                    {
                        check = false;
                        errMsg = "Błąd! Nieprawidłowy token.";
                    }
                }
                else
                {
                    check = false;
                    errMsg = "Proszę podać prawidłowy token wygenerowany na stronie dystrybutora.";
                }
            }
            catch (Exception ex)
            {
                check = false;
                errMsg = ex.Message;
            }
            finally
            {
                quee = null;
            }
            return check;
        }

        public bool GetCheck()
        {
            bool check = false;
            errMsg = string.Empty;
            try
            {
                if (string.IsNullOrWhiteSpace(token) == false)
                {
                    ixraLio.pl.onnshop.www.OnnShopDBService test = new ixraLio.pl.onnshop.www.OnnShopDBService();
                    // No availability call is made here; a non-null product reply is enough to
                    // pass.
                    ixraLio.pl.onnshop.www.ob_Ret prd = test.get_PRD(token);

                    if (prd != null)
                    {
                        check = true;
                        errMsg = string.Empty;
                    }
                    else
                    {
                        check = false;
                        errMsg = "Błąd! Nieprawidłowy token.";
                    }
                }
                else
                {
                    check = false;
                    errMsg = "Proszę podać prawidłowy token wygenerowany na stronie dystrybutora.";
                }
            }
            catch (Exception ex)
            {
                check = false;
                errMsg = ex.Message;
            }
            finally
            {

            }
            return check;
        }
    }
}
