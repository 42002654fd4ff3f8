using bralaVik.web;
using static ixraLio.Parcel.Formatki.UniversalControl;
using HtmlAgilityPack;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Web.Services;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using System.Reflection;

namespace ixraLio.formatki
{
    public class sklep_zamowienia : RadForm
    {
        public dok Order { get; set; }
        private List<ParcelControl> ParcelControls = new List<ParcelControl>();
        private Windows11Theme windows11Theme1;
        private Windows8Theme windows8Theme1;
        private Windows11DarkTheme windows11DarkTheme1;
        private System.ComponentModel.IContainer components = null;
        public sklep_zamowienia()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Tworzy kontrolki z listą parametrów z przesłanego parametru dok.
        /// </summary>
        public List<ParcelControl> getProperties()
        {
            List<ParcelControl> Parameters = new List<ParcelControl>();
            dok Dok = new dok();
            Panel panel = new Panel();
            panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel.AutoScroll = true;
            panel.AutoSize = true;
            panel.Dock = DockStyle.Fill;
            panel.Width = this.Width - 50;
            int top = 30;
            int left = 30;

            foreach (PropertyInfo prop in Dok.GetType().GetProperties())
            {
                ParcelControl parameter = new ParcelControl();
                object usedParameter = prop.GetValue(Order);
                bool hasValue = false;
                bool isNumeric = false;


                if (prop.Name == "Linie" || prop.Name == "Adresy" || prop.Name == "CustomFields")
                    continue;

                if (prop.Name == "Payments")
                {
                    List<dok.Payment> payments = usedParameter as List<dok.Payment> ?? new List<dok.Payment>();
                    foreach (dok.Payment P in payments)
                    {
                        RadLabel LP = new RadLabel { Top = top, Text = "Płatność :", Width = 200 };


                        RadTextBox TP = new RadTextBox
                        {
                            Name = parameter.Name,
                            ReadOnly = true,
                            Top = top,
                            Width = panel.Width - LP.Width - 10
                        };
                        TP.Left = LP.Left + LP.Width + 10;

                        if (!string.IsNullOrEmpty(P.ID))
                        {
                            TP.Text = P.ID;
                        }
                        else
                        {
                            TP.Text = P.Comment;
                        }

                        panel.Controls.Add(TP);
                        panel.Controls.Add(LP);
                        top += 30;
                    }
                }
                else if (prop.Name == "AdditionalFields")
                {
                    List<dok.Fields> additionall = usedParameter as List<dok.Fields> ?? new List<dok.Fields>();
                    foreach (dok.Fields P in additionall)
                    {
                        RadLabel LP = new RadLabel { Top = top, Text = P.SKU + ":", Width = 200 };


                        RadTextBox TP = new RadTextBox
                        {
                            Name = parameter.Name,
                            ReadOnly = true,
                            Top = top,
                            Width = panel.Width - LP.Width - 10
                        };
                        TP.Left = LP.Left + LP.Width + 10;

                        if (!string.IsNullOrEmpty(P.ValueField))
                        {
                            TP.Text = P.ValueField;
                        }
                        else
                        {
                            TP.Text = string.Empty;
                        }

                        panel.Controls.Add(TP);
                        panel.Controls.Add(LP);

                        top += 30;
                    }
                }
                else
                {
                    IList<CustomAttributeData> list = prop.GetCustomAttributesData();
                    parameter.Name = prop.Name;
                    Type t = prop.PropertyType;
                    if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>))
                        t = Nullable.GetUnderlyingType(t);

                    switch (t?.Name)
                    {
                        case "Boolean":
                            if (usedParameter != null)
                                hasValue = true;
                            parameter.Rodzaj = DaneDystrybutorow.RodzajKontrolki.Check;
                            hasValue = true;
                            break;
                        case "Int32":
                        case "Int64":
                        case "long":
                            if (usedParameter != null)
                                hasValue = true;
                            parameter.Rodzaj = DaneDystrybutorow.RodzajKontrolki.NumericUpDown;
                            break;
                        case "Decimal":
                            parameter.Rodzaj = DaneDystrybutorow.RodzajKontrolki.NumericUpDown;
                            isNumeric = true;
                            if (usedParameter != null)
                                hasValue = true;
                            break;
                        case "DateTime":
                            parameter.Rodzaj = DaneDystrybutorow.RodzajKontrolki.Text;
                            if (usedParameter != null)
                                hasValue = true;
                            break;
                        default:
                            parameter.Rodzaj = DaneDystrybutorow.RodzajKontrolki.Text;
                            if (usedParameter is string && !string.IsNullOrEmpty(usedParameter.ToString()))
                                hasValue = true;
                            break;
                    }

                    if (list.Count > 0)
                    {
                        foreach (var item in list)
                        {
                            if (item.AttributeType.Name == "DisplayNameAttribute")
                            {
                                string opis = item.ConstructorArguments[0].Value.ToString();
                                parameter.Decription = opis;
                            }
                        }
                    }
                }

                if (string.IsNullOrEmpty(parameter.Decription) == false && hasValue == true)
                {
                    bool multiline = parameter.Rodzaj == DaneDystrybutorow.RodzajKontrolki.Multi;

                    usedParameter = prop.GetValue(Order);

                    if (parameter.Rodzaj == DaneDystrybutorow.RodzajKontrolki.Check)
                    {
                        RadCheckBox Check = new RadCheckBox
                        {
                            Text = parameter.Decription,
                            Top = top,
                            Name = parameter.Name,
                            Width = panel.Width - 100,
                            Left = left,
                            ReadOnly = true
                        };

                        if (usedParameter != null)
                        {
                            Check.Checked = (bool)usedParameter;
                        }
                        else
                        {
                            Check.Checked = false;
                        }

                        panel.Controls.Add(Check);
                    }
                    else if (parameter.Rodzaj == DaneDystrybutorow.RodzajKontrolki.NumericUpDown)
                    {
                        RadLabel label = new RadLabel { Top = top, Text = parameter.Decription + ":", Width = 200 };

                        if (!string.IsNullOrEmpty(parameter.ToolTip))
                            label.LabelElement.ToolTipText = parameter.ToolTip;

                        RadSpinEditor spin = new RadSpinEditor
                        {
                            Name = parameter.Name,
                            Top = top,
                            Width = panel.Width - label.Width - 10,
                            DecimalPlaces = isNumeric ? 2 : 0,
                            Minimum = 1,
                            ReadOnly = true,
                            Increment = 1
                        };

                        spin.Left = label.Left + label.Width + 10;

                        if (multiline)
                            spin.Height = 5 * spin.Height;

                        int ile = 0;

                        if (usedParameter == null)
                        {
                            ile = 7;
                        }
                        else
                        {
                            if (isNumeric)
                            {
                                spin.Maximum = (decimal)usedParameter;
                                spin.Value = (decimal)usedParameter;
                            }
                            else
                            {
                                int.TryParse(usedParameter.ToString(), out ile);
                                spin.Maximum = ile;
                                spin.Value = ile;
                            }
                        }

                        panel.Controls.Add(spin);
                        panel.Controls.Add(label);
                    }
                    else
                    {
                        RadLabel Name = new RadLabel { Top = top, Text = parameter.Decription + ":", Width = 200 };

                        if (!string.IsNullOrEmpty(parameter.ToolTip))
                            Name.LabelElement.ToolTipText = parameter.ToolTip;

                        RadTextBox TBox = new RadTextBox
                        {
                            Name = parameter.Name,
                            ReadOnly = true,
                            Top = top,
                            Width = panel.Width - Name.Width - 10,
                            Multiline = multiline
                        };

                        TBox.Left = Name.Left + Name.Width + 10;

                        if (multiline)
                            TBox.Height = 5 * TBox.Height;

                        if (parameter.Maskuj) TBox.PasswordChar = '*';

                        if (usedParameter != null)
                        {
                            TBox.Text = usedParameter.ToString();
                        }
                        else
                        {
                            TBox.Text = string.Empty;
                        }

                        panel.Controls.Add(TBox);
                        panel.Controls.Add(Name);
                    }

                    top += multiline ? 120 : 30;
                }

            }
            Controls.Add(panel);
            return Parameters;
        }
        /// <summary>
        /// Wypełnia controlki danymi z początku ustawień.
        /// </summary>
        private void sklep_zamowienia_Load(object sender, EventArgs e)
        {
            ParcelControls = getProperties();
            Text = $"Zamówienie: {Order.Numer} [{Order.Id}]";
        }
        #region Dispose - zwalnia używane zasoby
        /// <summary>
        /// Uwalnia wszystkie wykorzystywane zasoby.
        /// </summary>
        /// <param name="disposing">prawda gdy managed dispose jest wymagany</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sklep_zamowienia));
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(697, 414);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "sklep_zamowienia";
            this.Text = "Zamówienie";
            this.ThemeName = "Windows8";
            this.Load += new System.EventHandler(this.sklep_zamowienia_Load);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
