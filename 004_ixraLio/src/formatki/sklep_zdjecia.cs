/*
 * Edits the product-image settings held in an Obrazki object: on load it copies the object's
 * values into the form's controls, and on save it reads them back and calls Save on that same
 * object. The caller must assign uObrazki, and Img_kwadrat if the square-shape checkbox should
 * show, before the form loads, because the Load handler reads both. Size boxes accept only digits,
 * and the three radio buttons map to the codes 0, 1 and 2 in both directions.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using bralaVik.Rejestry.Helpers;
using System.Text.RegularExpressions;

namespace ixraLio.formatki
{
    public partial class sklep_zdjecia : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Read only in the Load handler, where it decides whether the square-shape checkbox is
        /// visible; changing it after the form has loaded does not affect the shown form.
        /// </summary>
        private bool img_kwadrat;
        /// <summary>
        /// Settings object shared with the caller; Zaladuj reads it and Zapisz writes it, so it
        /// must be non-null before the form loads.
        /// </summary>
        public Obrazki uObrazki { get; set; }

        public bool Img_kwadrat
        {
            get { return img_kwadrat; }
            set { img_kwadrat = value; }
        }

        public sklep_zdjecia()
        {
            this.InitializeComponent();
        }

        private void sklep_zdjecia_Load(object sender, EventArgs e)
        {
            HelpProvider hp = new HelpProvider();
            //Assign the help file to the HelpProvider.
            hp.HelpNamespace = "help.chm";
            hp.SetHelpNavigator(this, HelpNavigator.Topic);
            hp.SetHelpKeyword(this, "Zdjęcia.htm");

            this.cbImgKwadrat.Visible = img_kwadrat;

            Zaladuj();
        }

        private void butZapisz_Click(object sender, EventArgs e)
        {
            // Settings are saved before the question is asked, so answering No keeps the window
            // open with the changes already stored.
            Zapisz();

            if (
            MessageBox.Show(this, "Zmiany zostały zapisane. Czy chcesz wyjść z okna ustawień ?", "Zapisywanie",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Close();
            }

        }

        private void Zapisz()
        {
            int bigsize = 0;
            int minsie = 0;
            int avgsize = 0;

            // An empty box, which the digit filter leaves after any invalid entry, fails TryParse
            // and is stored as 0.
            int.TryParse(this.txtMax.Text, out bigsize);
            int.TryParse(this.txtMin.Text, out minsie);
            int.TryParse(this.txtAvg.Text, out avgsize);

            // With no format selected, all three format fields are stored as 0; otherwise each
            // gets the Id of the one format selected in the list.
            uObrazki.Max = this.cbImgMax.SelectedValue != null ? ((Obrazki.Format)this.cbImgMax.SelectedValue).Id : 0;
            uObrazki.Min = this.cbImgMax.SelectedValue != null ? ((Obrazki.Format)this.cbImgMax.SelectedValue).Id : 0;
            uObrazki.Avg = this.cbImgMax.SelectedValue != null ? ((Obrazki.Format)this.cbImgMax.SelectedValue).Id : 0;

            uObrazki.RozmiarMax = bigsize;
            uObrazki.RozmiarMin = minsie;
            uObrazki.RozmiarAvg = avgsize;
            uObrazki.Update = Wybor();
            uObrazki.BezBazy = this.chkBezBazy.Checked;
            // The checkbox means square while the stored flag means rectangle, so the value is
            // inverted here and again in Zaladuj.
            uObrazki.Prostokat = !this.cbImgKwadrat.Checked;
            uObrazki.ZdjeciaMojaKonfiguracja = this.chkMojaKonfiguracja.Checked;
            uObrazki.TylkoProduktyzeZdjeciami = this.chkTylkoZdjecia.Checked;
            uObrazki.OnePicture = this.chkOnePicture.Checked;
            uObrazki.Save();
        }

        /// <summary>
        /// 0 bez zdjęć ; 1 - zawsze ; 2 - jeżeli produkt nie ma zdjęc
        /// </summary>
        /// <param name="_wejscie"></param>
        private void Wybrano(int _wejscie)
        {
            // Codes other than 0, 1 or 2 leave every radio button as it was.
            if (_wejscie == 1)
            {
                this.rdAll.Checked = true;
            }
            else if (_wejscie == 0)
            {
                this.rdEmpty.Checked = true;
            }
            else if (_wejscie == 2)
            {
                this.rdProdukt.Checked = true;
            }
        }

        /// <summary>
        /// 0 bez zdjęć ; 1 - zawsze ; 2 - jeżeli produkt nie ma zdjęc
        /// </summary>
        private int Wybor()
        {
            // If no radio button is checked, 0 is returned, the same code as the 'nigdy' option.
            int wartosc = 0;
            if (this.rdAll.Checked)
            {
                wartosc = 1;
            }
            else if (this.rdEmpty.Checked)
            {
                wartosc = 0;
            }
            else if (this.rdProdukt.Checked)
            {
                wartosc = 2;
            }
            return wartosc;
        }

        private void Zaladuj()
        {
            this.cbImgMax.DataSource = Obrazki.ImagesType;
            this.cbImgMax.DataMember = "Id";
            this.cbImgMax.DisplayMember = "Name";

            // A selected Format is replaced by the list entry whose Id equals uObrazki.Max; if no
            // entry matches, the selection stays as it is.
            if (this.cbImgMax.SelectedValue is Obrazki.Format)
            {
                Obrazki.Format itemwynszy = Obrazki.ImagesType.Where(x => x.Id == uObrazki.Max).FirstOrDefault();

                if (itemwynszy != null)
                {
                    this.cbImgMax.SelectedValue = itemwynszy;
                }

            }
            else
            {
                this.cbImgMax.SelectedValue = 0;
            }

            this.txtMax.Text = uObrazki.RozmiarMax.ToString();
            this.txtMin.Text = uObrazki.RozmiarMin.ToString();
            this.txtAvg.Text = uObrazki.RozmiarAvg.ToString();

            // Restores the update mode using the same 0/1/2 codes that Wybor produces when saving.
            this.Wybrano(uObrazki.Update);

            this.chkBezBazy.Checked = uObrazki.BezBazy;
            this.cbImgKwadrat.Checked = !uObrazki.Prostokat;
            this.chkMojaKonfiguracja.Checked = uObrazki.ZdjeciaMojaKonfiguracja;
            this.chkTylkoZdjecia.Checked = uObrazki.TylkoProduktyzeZdjeciami;
            this.chkOnePicture.Checked = uObrazki.OnePicture;
        }

        private void txtMax_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;

            // The pattern requires one or more digits and nothing else, so typing '12a' or '-5'
            // clears the whole box rather than just the bad character.
            Regex regex = new Regex(@"^\d+$");

            if (!regex.Match(txt.Text).Success)
            {
                txt.Text = string.Empty;
            }
        }

        /// <summary>
        /// Shared by the average and thumbnail size boxes; it applies the same digits-only rule as
        /// txtMax_TextChanged.
        /// </summary>
        private void txtMin_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;

            Regex regex = new Regex(@"^\d+$");

            if (!regex.Match(txt.Text).Success)
            {
                txt.Text = string.Empty;
            }
        }

        /// <summary>
        /// Closing the form runs no extra step; settings are written only through the Zapisz
        /// button.
        /// </summary>
        private void sklep_zdjecia_FormClosed(object sender, FormClosedEventArgs e)
        {
          
        }

       
    }
}
