/*
 * Shows an order's addresses in a read-only grid; the caller must set Order and lAdresses before
 * the form loads. The Load handler drops rows of type "1", then adds the Platnik, Odbiorca and
 * Nabywca of Order as rows of types "4", "5" and "6". The Typ combo column turns these ids into
 * names through lTypAdresses. Copying puts only the current cell's text on the clipboard.
 */
using bralaVik.web;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ixraLio.formatki
{
    public partial class sklep_zamowienia_adresy : Telerik.WinControls.UI.RadForm
    {
        public dok Order { get; set; }
        public List<adres> lAdresses { get; set; }
        /// <summary>
        /// Ids must match the Typ values in the rows; a Typ with no entry here has no name to show.
        /// </summary>
        public List<TypAdresses> lTypAdresses { get; set; } = new List<TypAdresses>()
            {
                new TypAdresses(){ Id="2", Name="Dane do faktury" },
                new TypAdresses(){ Id="3", Name="Dane do wysyłki" },
                new TypAdresses(){ Id="4", Name="Płatnik" },
                new TypAdresses(){ Id="5", Name="Odbiorca" },
                new TypAdresses(){ Id="6", Name="Nabywca" }
            };
        public sklep_zamowienia_adresy()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Each party gives at most one row. It is skipped when null, when both NIP and Nazwa are
        /// empty, or when a row of that type already exists, so an address of that type from
        /// lAdresses wins.
        /// </summary>
        private static void DodajWierszPodmiotu(List<adres> rows, adres podmiot, string typ)
        {
            if (podmiot == null) return;
            if (string.IsNullOrEmpty(podmiot.NIP) && string.IsNullOrEmpty(podmiot.Nazwa)) return;
            if (rows.Any(a => a.Typ == typ)) return;

            rows.Add(new adres
            {
                Typ = typ,
                Company = podmiot.Company,
                Imie = podmiot.Imie,
                Nazwisko = podmiot.Nazwisko,
                Nazwa = podmiot.Nazwa,
                NIP = podmiot.NIP,
                Kraj = podmiot.Kraj,
                Miasto = podmiot.Miasto,
                Kod = podmiot.Kod,
                Ulica = podmiot.Ulica,
                Numer = podmiot.Numer,
                Lokal = podmiot.Lokal,
                Telefon = podmiot.Telefon,
                Mail = podmiot.Mail,
                DeliveryPoint = string.Empty
            });
        }

        private void sklep_zamowienia_adresy_Load(object sender, EventArgs e)
        {
            try
            {
                Telerik.WinControls.UI.GridViewComboBoxColumn dGVAdressesColumnTyp = dGVAdresses.Columns["Typ"] as Telerik.WinControls.UI.GridViewComboBoxColumn;
                dGVAdressesColumnTyp.DataSource = this.lTypAdresses;
                dGVAdressesColumnTyp.DisplayMember = "Name";
                dGVAdressesColumnTyp.ValueMember = "Id";

                // ToList builds a new list, so adding party rows leaves the caller's lAdresses
                // unchanged. If lAdresses is null, the catch below shows the error.
                var adresses = lAdresses.Where(a => a.Typ != "1").ToList();
                DodajWierszPodmiotu(adresses, this.Order?.Platnik, "4");
                DodajWierszPodmiotu(adresses, this.Order?.Odbiorca, "5");
                DodajWierszPodmiotu(adresses, this.Order?.Nabywca, "6");
                dGVAdresses.DataSource = adresses;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // This runs outside the try, so the title still shows the order even when loading the
            // rows fails.
            if (this.Order != null)
                this.Text = string.Format("Adresy na zamówieniu: {0} [{1}]", this.Order.Numer, this.Order.Id);

        }

        private void dGVAdresses_Copying(object sender, Telerik.WinControls.UI.GridViewClipboardEventArgs e)
        {
            // Copying is cancelled even when the cell is empty, so an empty cell copies nothing.
            e.Cancel = true;//prevent the default copy action

            if (dGVAdresses.CurrentCell.Value != null)
            {
                try
                {
                    e.DataObject.SetData(DataFormats.Text, false, dGVAdresses.CurrentCell.Value.ToString());
                    Clipboard.SetDataObject(e.DataObject);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Błąd podczas kopiowania. Opis: " + ex.Message);
                }
            }
        }

        public class TypAdresses
        {
            public string Id { get; set; }
            public string Name { get; set; }
        }
    }
}
