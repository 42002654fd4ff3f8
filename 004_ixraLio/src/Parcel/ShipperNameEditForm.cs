/*
 * Provides a dialog form that edits a ShipperName in place, with address and contact text boxes, a
 * country list, a shipping list and a template list filtered by the chosen shipping's courier
 * type. The constructor builds the controls, binds shippings and templates, and then copies the
 * model into the controls. That order matters because template filtering reads the shipping
 * selection. Changing the shipping updates _shippingId and _currierId and rebinds the templates.
 * Save validates, writes trimmed values back into the object exposed by Result and closes with
 * DialogResult.OK, while Cancel leaves that object untouched.
 */
using ixraLio.Parcel.model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;


namespace ixraLio.Parcel
{
    // Formularz edycji nadawcy (ShipperName) z obsługą spedytora + template
    public class ShipperNameEditForm : RadForm
    {
        /// <summary>
        /// This is the instance the caller passed in: SaveToModel writes into it and Result returns
        /// it, so the caller sees the edits without any copying.
        /// </summary>
        private readonly ShipperName _shipper;
        /// <summary>
        /// Bound to ddlShipping; it is never null after the constructor, which substitutes an empty
        /// list.
        /// </summary>
        private readonly List<model.Shipping> _shippings;
        /// <summary>
        /// Holds all templates; ReloadTemplatesForCurrentShipping binds a filtered subset of them
        /// to ddlTemplate.
        /// </summary>
        private readonly List<Shipping.DeliveryType> _templates;
        /// <summary>
        /// Courier type used to filter templates; it starts as the constructor argument and is
        /// replaced by the selected shipping's TypeShipping, or 0 when that is null.
        /// </summary>
        private int _currierId;
        /// <summary>
        /// Updated on each shipping change that resolves to a known entry.
        /// </summary>
        private int _shippingId;
        /// <summary>
        /// Taken from the constructor; SaveToModel keeps it only while a template is selected and
        /// sets it to 0 otherwise.
        /// </summary>
        private int _templateId;

        // Kontrolki
        private RadDropDownList ddlCountry;
        private RadDropDownList ddlShipping;
        private RadDropDownList ddlTemplate;

        private RadTextBox txtName;
        private RadTextBox txtPostalCode;
        private RadTextBox txtCity;
        private RadTextBox txtStreet;
        private RadTextBox txtHouseNumber;
        private RadTextBox txtApartmentNumber;
        private RadTextBox txtContactPerson;
        private RadTextBox txtContactPhone;
        private RadTextBox txtContactEmail;

        private RadButton btnOk;
        private RadButton btnCancel;

        /// <summary>
        /// Courier type of the last selected shipping, or the constructor value if the selection
        /// never changed.
        /// </summary>
        public int CurrierId => _currierId;

        // Wynik – edytowany obiekt ShipperName
        public ShipperName Result => _shipper;

        // Wybrane wartości pomocnicze
        public int? SelectedShippingId => _shippingId;
        /// <summary>
        /// Read live from the template list, so it reflects the final choice; it is null when
        /// nothing is selected, and Convert.ToInt32 throws if the selected value is not numeric.
        /// </summary>
        public int? SelectedTemplateId => ddlTemplate?.SelectedValue != null ? Convert.ToInt32(ddlTemplate.SelectedValue) : (int?)null;

        public ShipperNameEditForm(ShipperName shipper, List<model.Shipping> shippings,
                                   List<Shipping.DeliveryType> templates, int currierId, int shippingId, int templateId)
        {
            // A null shipper is rejected because every load and save step dereferences it; null
            // lists become empty lists instead.
            _shipper = shipper ?? throw new ArgumentNullException(nameof(shipper));
            _shippings = shippings ?? new List<model.Shipping>();
            _templates = templates ?? new List<Shipping.DeliveryType>();
            _currierId = currierId;
            _shippingId = shippingId;
            _templateId = templateId;

            // The controls must exist before they are bound and filled, so this call runs first;
            // it also fills the country list.
            InitializeComponent();
            // Binds shippings before templates so that the template filter can read the shipping
            // selection.
            InitializeShippingControls();
            // Runs last so that the shipper's country replaces the PL default set by the earlier
            // steps.
            LoadFromModel();

            // Po Load ustaw selekty tak, by nie zniknęły przez przypadek
            Load += (s, e) =>
            {
                // The lambda captures the constructor arguments, not the fields, so the caller's
                // original selections are re-applied once the form loads.
                if (shippingId > 0)
                {
                    // The shipping is set before the template because, when shippings exist, this
                    // can fire DdlShipping_SelectedValueChanged, which rebinds the list the next
                    // line selects from.
                    ddlShipping.SelectedValue = shippingId;
                }
                // A template is assigned when either argument is positive; for example, shippingId
                // 5 with templateId 0 assigns 0 as the template value.
                if (shippingId > 0 || templateId > 0)
                    ddlTemplate.SelectedValue = templateId;
            };
        }

        /// <summary>
        /// Builds a two-column table of 12 rows, with labels in a fixed 160-pixel column and
        /// editors filling the rest. Local helpers place one label and one editor per row, and the
        /// row counter sets the order: country, shipping, template, then the text fields. Adding a
        /// field means raising RowCount and the row-style loop beyond 12. The buttons sit in a
        /// right-to-left flow panel, so Save, added first, appears rightmost. AcceptButton and
        /// CancelButton map Enter and Escape to Save and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            Icon = ixraLio.Properties.Resources.address;
            Text = "Edycja nadawcy";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(600, 460);
            MaximizeBox = false;
            MinimizeBox = false;

            var table = new TableLayoutPanel
            {
                Dock = DockStyle.Top,
                ColumnCount = 2,
                RowCount = 12,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Padding = new Padding(10)
            };

            RadTextBox AddRowText(string labelText, int rowIndex)
            {
                var label = new Telerik.WinControls.UI.RadLabel
                {
                    Text = labelText,
                    Dock = DockStyle.Fill,
                    TextAlignment = ContentAlignment.MiddleLeft,
                    Margin = new Padding(3, 6, 3, 3)
                };
                var txt = new RadTextBox
                {
                    Dock = DockStyle.Fill,
                    Margin = new Padding(3),
                };

                table.Controls.Add(label, 0, rowIndex);
                table.Controls.Add(txt, 1, rowIndex);
                return txt;
            }


            RadDropDownList AddRowDropDown(string labelText, int rowIndex)
            {
                var label = new Telerik.WinControls.UI.RadLabel
                {
                    Text = labelText,
                    Dock = DockStyle.Fill,
                    TextAlignment = ContentAlignment.MiddleLeft,
                    Margin = new Padding(3, 6, 3, 3)
                };

                var combo = new RadDropDownList
                {
                    Dock = DockStyle.Fill,
                    Margin = new Padding(3),
                    DropDownStyle = RadDropDownStyle.DropDownList
                };

                table.Controls.Add(label, 0, rowIndex);
                table.Controls.Add(combo, 1, rowIndex);
                return combo;
            }


            // Zdefiniuj kolumny
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

            // Stwórz 12 wierszy dla danych (zgodnie z poniższymi wywołaniami Add.. po 1 sztukę)
            for (int i = 0; i < 12; i++)
            {
                table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            }

            int row = 0;
            ddlCountry = AddRowDropDown("Kraj (ISO2):", row++);
            ddlShipping = AddRowDropDown("Spedytor:", row++);
            ddlTemplate = AddRowDropDown("Szablon wysyłki:", row++);
            txtName = AddRowText("Nazwa nadawcy:", row++);
            txtPostalCode = AddRowText("Kod pocztowy:", row++);
            txtCity = AddRowText("Miasto:", row++);
            txtStreet = AddRowText("Ulica:", row++);
            txtHouseNumber = AddRowText("Nr domu:", row++);
            txtApartmentNumber = AddRowText("Nr mieszkania (opcjonalne):", row++);
            txtContactPerson = AddRowText("Osoba kontaktowa:", row++);
            txtContactPhone = AddRowText("Telefon kontaktowy:", row++);
            txtContactEmail = AddRowText("E-mail kontaktowy:", row++);

            FillCountryList();

            btnOk = new RadButton
            {
                Text = "Zapisz",
                AutoSize = true,
                Margin = new Padding(5)
            };
            btnOk.Click += BtnOk_Click;

            btnCancel = new RadButton
            {
                Text = "Anuluj",
                DialogResult = DialogResult.Cancel,
                AutoSize = true,
                Margin = new Padding(5)
            };
            btnCancel.Click += BtnCancel_Click;

            var bottomPanel = new FlowLayoutPanel
            {
                Dock = DockStyle.Bottom,
                FlowDirection = FlowDirection.RightToLeft,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Padding = new Padding(10)
            };
            bottomPanel.Controls.Add(btnOk);
            bottomPanel.Controls.Add(btnCancel);

            AcceptButton = btnOk;
            CancelButton = btnCancel;

            var container = new Panel
            {
                Dock = DockStyle.Fill
            };
            container.Controls.Add(table);
            container.Controls.Add(bottomPanel);

            Controls.Add(container);
        }
        


        // Ustawienia Combo
        private void InitializeShippingControls()
        {


            // Kraj: domyślnie PL
            ddlCountry.SelectedValue = "PL";

            // Spedytorzy
            if (_shippings != null && _shippings.Count > 0)
            {
                // Items show Name and carry Id as their value, which GetCurrentShipping matches
                // back to an entry.
                ddlShipping.DataSource = _shippings;
                ddlShipping.DisplayMember = "Name";
                ddlShipping.ValueMember = "Id";

                // Jeśli znamy konkretny shipping, ustaw go, inaczej po domyślnym currierze
                if (_shippingId > 0)
                {
                    // An explicit shipping Id takes precedence over the courier default.
                    ddlShipping.SelectedValue = _shippingId;
                }
                else if (_currierId > 0)
                {
                    // Otherwise, the first shipping whose TypeShipping equals the courier type is
                    // preselected; if none matches, nothing is preselected here.
                    var defaultShipping = _shippings.FirstOrDefault(s => s.TypeShipping == _currierId);
                    if (defaultShipping != null)
                        ddlShipping.SelectedValue = defaultShipping.Id;
                }

                // Attached after the initial selection, so the setup above cannot trigger a
                // reload; the explicit reload below covers that case.
                ddlShipping.SelectedValueChanged += DdlShipping_SelectedValueChanged;
                ddlShipping.Enabled = true;
            }
            else
            {
                // With no shippings, the list stays empty and disabled, and templates are filtered
                // by _currierId alone.
                ddlShipping.Enabled = false;
            }

            // Pierwsze załadowanie templates pod aktualnego spedytora
            ReloadTemplatesForCurrentShipping();
        }

        /// <summary>
        /// Maps the selected value back to a Shipping. It returns null when there are no entries,
        /// no selection, a value that cannot convert to int, or no entry with that Id.
        /// </summary>
        private model.Shipping GetCurrentShipping()
        {
            if (_shippings == null || _shippings.Count == 0)
                return null;

            if (ddlShipping.SelectedValue == null)
                return null;

            int selId;
            try
            {
                selId = Convert.ToInt32(ddlShipping.SelectedValue);
            }
            catch
            {
                return null;
            }

            return _shippings.FirstOrDefault(s => s.Id == selId);
        }

        /// <summary>
        /// Ignores selections that do not resolve to an entry, leaving the previous ids and
        /// template list in place.
        /// </summary>
        private void DdlShipping_SelectedValueChanged(object sender, EventArgs e)
        {
            var shipping = GetCurrentShipping();
            if (shipping == null)
                return;

            // Domyślny currier dla templates i zapamiętanie wybranego shipping
            _shippingId = shipping.Id;

            // A shipping without a type sets the courier to 0, and the reload then lists every
            // template unfiltered.
            _currierId = shipping.TypeShipping ?? 0;

            ReloadTemplatesForCurrentShipping();
        }

        /// <summary>
        /// Rebinds ddlTemplate to the templates whose Currier equals the effective courier: the
        /// selected shipping's TypeShipping, else _currierId, else no filter. For example, a
        /// shipping with TypeShipping 3 leaves only templates whose (int)Currier is 3.
        /// </summary>
        private void ReloadTemplatesForCurrentShipping()
        {
            if (_templates == null || _templates.Count == 0)
            {
                // With no templates at all, the list is unbound and disabled.
                ddlTemplate.DataSource = null;
                ddlTemplate.Enabled = false;
                return;
            }

            IEnumerable<Shipping.DeliveryType> filtered = _templates;

            // Dopasuj template po currierze
            int effCurrier = 0;

            var shipping = GetCurrentShipping();
            if (shipping?.TypeShipping != null)
                effCurrier = shipping.TypeShipping.Value;
            else if (_currierId > 0)
                effCurrier = _currierId;

            if (effCurrier > 0)
            {
                // Currier is cast to int, so the comparison uses its numeric value.
                filtered = filtered.Where(a => (int)a.Currier == effCurrier);
            }

            // Materialised so that the binding and the count check below see the same items.
            var list = filtered.ToList();
            ddlTemplate.DataSource = list;
            ddlTemplate.DisplayMember = "Name";
            ddlTemplate.ValueMember = "Id";

            ddlTemplate.Enabled = list.Count > 0;
        }

        // Słownik krajów
        private void FillCountryList()
        {
            // Cleared first so that repeated calls do not duplicate entries.
            ddlCountry.Items.Clear();

            AddCountry("AL", "Albania");
            AddCountry("AD", "Andora");
            AddCountry("AT", "Austria");
            AddCountry("BY", "Białoruś");
            AddCountry("BE", "Belgia");
            AddCountry("BA", "Bośnia i Hercegowina");
            AddCountry("BG", "Bułgaria");
            AddCountry("HR", "Chorwacja");
            AddCountry("CY", "Cypr");
            AddCountry("CZ", "Czechy");
            AddCountry("DK", "Dania");
            AddCountry("EE", "Estonia");
            AddCountry("FI", "Finlandia");
            AddCountry("FR", "Francja");
            AddCountry("DE", "Niemcy");
            AddCountry("GR", "Grecja");
            AddCountry("HU", "Węgry");
            AddCountry("IS", "Islandia");
            AddCountry("IE", "Irlandia");
            AddCountry("IT", "Włochy");
            AddCountry("LV", "Łotwa");
            AddCountry("LI", "Liechtenstein");
            AddCountry("LT", "Litwa");
            AddCountry("LU", "Luksemburg");
            AddCountry("MT", "Malta");
            AddCountry("MD", "Mołdawia");
            AddCountry("MC", "Monako");
            AddCountry("ME", "Czarnogóra");
            AddCountry("NL", "Holandia");
            AddCountry("MK", "Macedonia Północna");
            AddCountry("NO", "Norwegia");
            AddCountry("PL", "Polska");
            AddCountry("PT", "Portugalia");
            AddCountry("RO", "Rumunia");
            AddCountry("RU", "Rosja");
            AddCountry("SM", "San Marino");
            AddCountry("RS", "Serbia");
            AddCountry("SK", "Słowacja");
            AddCountry("SI", "Słowenia");
            AddCountry("ES", "Hiszpania");
            AddCountry("SE", "Szwecja");
            AddCountry("CH", "Szwajcaria");
            AddCountry("TR", "Turcja");
            AddCountry("UA", "Ukraina");
            AddCountry("GB", "Wielka Brytania");
            AddCountry("VA", "Watykan");

            // PL is the default; LoadFromModel later replaces it when the shipper has a non-blank
            // country.
            ddlCountry.SelectedValue = "PL";
        }

        /// <summary>
        /// The country is applied only when non-blank, so a blank one keeps PL; text fields are
        /// copied as they are.
        /// </summary>
        private void LoadFromModel()
        {
            if (!string.IsNullOrWhiteSpace(_shipper.country))
                ddlCountry.SelectedValue = _shipper.country;

            txtName.Text = _shipper.name;
            txtPostalCode.Text = _shipper.postalCode;
            txtCity.Text = _shipper.city;
            txtStreet.Text = _shipper.street;
            txtHouseNumber.Text = _shipper.houseNumber;
            txtApartmentNumber.Text = _shipper.apartmentNumber;
            txtContactPerson.Text = _shipper.contactPerson;
            txtContactPhone.Text = _shipper.contactPhone;
            txtContactEmail.Text = _shipper.contactEmail;
        }

        /// <summary>
        /// Checks the country first, then the required fields in listed order. The first failure
        /// shows a message, focuses that control and returns false, so each attempt reports only
        /// one error. The apartment number is not required. The e-mail check asks only for an @, so
        /// "a@b" passes.
        /// </summary>
        private bool ValidateForm()
        {
            var kraj = ddlCountry.SelectedValue;
            if (ddlCountry.SelectedItem == null || kraj == null || string.IsNullOrWhiteSpace(kraj.ToString()))
            {
                RadMessageBox.Show("Pole \"Kraj\" jest wymagane.", "Błąd walidacji",
                    MessageBoxButtons.OK, RadMessageIcon.Error);
                ddlCountry.Focus();
                return false;
            }

            // Each control is cast to Control so that all anonymous entries share one type and
            // form a single array.
            var required = new[]
            {
                new { Control = (System.Windows.Forms.Control)txtName,         Label = "Nazwa nadawcy" },
                new { Control = (System.Windows.Forms.Control)txtPostalCode,   Label = "Kod pocztowy" },
                new { Control = (System.Windows.Forms.Control)txtCity,         Label = "Miasto" },
                new { Control = (System.Windows.Forms.Control)txtStreet,       Label = "Ulica" },
                new { Control = (System.Windows.Forms.Control)txtHouseNumber,  Label = "Nr domu" },
                new { Control = (System.Windows.Forms.Control)txtContactPerson,Label = "Osoba kontaktowa" },
                new { Control = (System.Windows.Forms.Control)txtContactPhone, Label = "Telefon kontaktowy" },
                new { Control = (System.Windows.Forms.Control)txtContactEmail, Label = "E-mail kontaktowy" },
            };

            foreach (var item in required)
            {
                if (string.IsNullOrWhiteSpace(item.Control.Text))
                {
                    RadMessageBox.Show($"Pole \"{item.Label}\" jest wymagane.", "Błąd walidacji",
                        MessageBoxButtons.OK, RadMessageIcon.Error);
                    item.Control.Focus();
                    return false;
                }
            }

            if (!string.IsNullOrWhiteSpace(txtContactEmail.Text) &&
                !txtContactEmail.Text.Contains("@"))
            {
                RadMessageBox.Show("Adres e-mail wygląda na nieprawidłowy.", "Błąd walidacji",
                    MessageBoxButtons.OK, RadMessageIcon.Error);
                txtContactEmail.Focus();
                return false;
            }

            return true;
        }

        private void SaveToModel()
        {
            // Stores the selected country code, falling back to the trimmed visible text when no
            // value is selected.
            _shipper.country = (ddlCountry.SelectedValue as string) ?? ddlCountry.Text?.Trim();
            // Values are trimmed, so surrounding spaces are not saved.
            _shipper.name = txtName.Text?.Trim();
            _shipper.postalCode = txtPostalCode.Text?.Trim();
            _shipper.city = txtCity.Text?.Trim();
            _shipper.street = txtStreet.Text?.Trim();
            _shipper.houseNumber = txtHouseNumber.Text?.Trim();
            _shipper.apartmentNumber = txtApartmentNumber.Text?.Trim();
            _shipper.contactPerson = txtContactPerson.Text?.Trim();
            _shipper.contactPhone = txtContactPhone.Text?.Trim();
            _shipper.contactEmail = txtContactEmail.Text?.Trim();

            _templateId = ddlTemplate.SelectedValue != null ? _templateId : 0;
        }

        /// <summary>
        /// Saving runs only after validation passes, so an invalid form neither changes the shipper
        /// nor closes.
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (!ValidateForm())
                return;

            SaveToModel();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Closes without calling SaveToModel, so the shipper keeps its original values.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Each item displays "name (code)" and holds the code as its value, which the
        /// SelectedValue assignments and SaveToModel rely on.
        /// </summary>
        void AddCountry(string code, string namePl)
        {
            ddlCountry.Items.Add(
                new RadListDataItem(
                    $"{namePl} ({code})",
                    code));
        }

    }
}
