/*
 * Holds the catalogue of automatic rules and applies configured rules to downloaded invoices and
 * orders. The static lists describe events, actions, option choices and editor controls.
 * Connections ties each event or action Id to the control Ids it uses, and GetChildrenReplaceName
 * sets which helper controls show for each handling choice. ShopInvoicesProcess keeps the invoices
 * that no matching rule blocks. ShopOrderProcess runs every rule over every order in list order,
 * editing header fields through reflection and editing, adding or removing lines. Both first test
 * a rule's filter controls against the document and skip the rule when any filter fails.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.formatki;
using ixraLio.formatki.DaneDystrybutorow;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace ixraLio.AutomaticAction
{
    /// <summary>
    /// Every member that holds data or does work is static, so the lists are shared by all callers
    /// in the process and a change made to one of them at run time is seen by every later call.
    /// </summary>
    public class Automat
    {
        #region Zdarzenia akcje

        public Automat()
        {
        }

        /// <summary>
        /// Event Ids are the Parent values of the TypeConn.Event entries in Connections. Id 1 has
        /// filter controls listed there (sources, statuses, cash on delivery, marketplace, payment,
        /// delivery, document type) and Id 2 has none. Id 0 is the unset choice and carries an
        /// empty group.
        /// </summary>
        public static List<EventId> Events = new List<EventId>()
        {
            new EventId(){Id = 0, Name = "Brak ustawienia", Group = string.Empty},
            new EventId(){Id = 1, Name = "Pobrano zamówienie", Group = "Zamówienia", When = "Before"},
            new EventId(){Id = 2, Name = "Pobrano fakturę", Group = "Faktury", When = "Before"},
        };

        /// <summary>
        /// Choices for control 17, which filters on the CzyDostawaPobranie property. The order
        /// filter lowercases both sides before comparing, so the choice "Tak" counts for an order
        /// whose value is "TAK", such as the value that action 5 writes.
        /// </summary>
        public static List<State> GetCOD = new List<State>()
        {
            new State() { SKU = "Tak", Name = "Za pobraniem"},
            new State() { SKU = "Nie", Name = "Bez pobrania"}
        };

        #endregion

        #region Akcje

        public static List<ActionId> Actions = new List<ActionId>()
        {
            new ActionId(){Id = 0, Name = "Brak ustawienia", Group = string.Empty},
            new ActionId(){Id = 1, Name = "Podmień linie zamówienia na podstawie nazwy", Group = "Zamówienia", Place = "Line"},
            new ActionId(){Id = 2, Name = "Podmień linie zamówienia na podstawie symbolu", Group = "Zamówienia", Place = "Line"},
            new ActionId(){Id = 3, Name = "Blokuj fakturę", Group = "Faktura", Place = "Line"},
            new ActionId(){Id = 4, Name = "Podmień nazwę dostawy", Group = "Zamówienia", Place = "Head", Prop = "Dok_DostawaTekst"},
            new ActionId(){Id = 5, Name = "Dodaje pobranie na podstawie płatności", Group = "Zamówienia", Place = "Head", Prop = "PlatnoscTekst",
            AlternativeFields = new List<AlternativeField>()
            {
                new AlternativeField(){AlternativeProp ="CzyDostawaPobranie", AlternativeValue = "TAK"},
                new AlternativeField(){AlternativeProp ="Dok_Zaplacono", AlternativeValue = 0m},
                new AlternativeField(){AlternativeProp ="Dok_KwotaPobrania", AlternativeValue = null, GetValue = "Suma"}
            }
            },
            new ActionId(){Id = 6, Name = "Podmień numer wewnętrzny z pola własnego", Group = "Zamówienia", Place = "Fields", Prop = "NumerReplace"},
            new ActionId(){Id = 7, Name = "Podmień nazwę płatności", Group = "Zamówienia", Place = "Head", Prop = "PlatnoscTekst"},
            new ActionId(){Id = 8, Name = "Podmień transkacje płatności z pola własnego", Group = "Zamówienia", Place = "Fields", Prop = "PlatnoscTransakcja"},
            new ActionId(){Id = 9, Name = "Podmień źródło", Group = "Zamówienia", Place = "Head", Prop = "ZrodloDokumentu"},
            new ActionId(){Id = 10, Name = "Podmień jaki dokument ma być wystawiony", Group = "Zamówienia", Place = "Head", Prop = "Dok_Dokument"},
            new ActionId(){Id = 11, Name = "Oznaczaj zamówienie flagą, jeśli pole „Uwagi” zawiera wskazaną frazę", Group = "Zamówienia", Place = "Head", Prop = "Uwaga"},
            new ActionId(){Id = 12, Name = "Dodaj opis do linii zamówienia", Group = "Zamówienia", Place = "Line"},
            new ActionId(){Id = 13, Name = "Podmień linie zamówienia na podstawie EANu", Group = "Zamówienia", Place = "Line"},
        };

        /// <summary>
        /// Recognition modes for control 5. Each SKU is used as a literal case label in the
        /// switches of ShopOrderProcess, with "Constains" spelled as it is here, so a key changed
        /// here must also be changed in every one of those switches. Name is the display text only.
        /// GetCOD, GetRecognizeProducts, GetProcessAs, GetWhatFields and GetReplaceProducts are the
        /// Method values of controls in Childrens.
        /// </summary>
        public static List<State> GetRecognizeProducts = new List<State>()
        {
            new State(){ SKU = "StartWith", Name = "Zaczynają się od"},
            new State(){SKU = "EndWith", Name = "Kończą się na"},
            new State(){SKU = "Constains", Name = "Zawierają"},
            new State(){SKU = "Equal", Name = "Są równe"},
            new State(){SKU = "IsEmpty", Name = "Jest pusta"},
            new State(){SKU = "IsNotEmpty", Name = "Nie jest pusta"},
            new State(){SKU = "Always", Name = "Zawsze"}
        };

        /// <summary>
        /// Choices for control 12, whose ReplaceProp is Dok_Dokument. For action 10 the Replace
        /// branch of ShopOrderProcess passes the chosen text, for example "Paragon", to
        /// PropValueParser.ConvertFromString with the type of Dok_Dokument and writes the result.
        /// </summary>
        public static List<State> GetProcessAs = new List<State>()
        {
            new State(){ SKU = "Faktura", Name = "Faktura" },
            new State(){ SKU = "Paragon", Name = "Paragon" }
        };

        /// <summary>
        /// Choices for control 22, used by action 12. "Number" appends the order's Numer and "ID"
        /// appends its Id to the Opis of every matched line.
        /// </summary>
        public static List<State> GetWhatFields = new List<State>()
        {
            new State(){ SKU = "ID", Name = "Identyfikator zamówienia" },
            new State(){ SKU = "Number", Name = "Numer zamówienia" }
        };

        /// <summary>
        /// Handling choices for control 6. Each SKU is a case label in the line-procedure switch of
        /// ShopOrderProcess and a ControlValue in GetChildrenReplaceName. "Remove", "Discount" and
        /// "PayGitfCard" take matched lines out of the order and change its totals, "Voucher" only
        /// copies names into Uwaga, and "AddLine" appends one new line.
        /// </summary>
        public static List<State> GetReplaceProducts = new List<State>()
        {
            new State(){SKU = "Remove", Name = "Usuń linie"},
            new State(){SKU = "Discount", Name = "Dolicz linie do rabatu"},
            new State(){SKU = "Voucher", Name = "Przepisz linie do uwag"},
            new State(){SKU = "PayGitfCard", Name = "Zamień linie na płatność kartą podarunkową"},
            new State(){SKU = "ReplaceWarehouse", Name = "Zamień wartosć linii ujemnej na dodatnią."},
            new State(){SKU = "WriteToFieldFromName", Name = "Uzupełnij Pole z nazwy"},
            new State(){SKU = "RemoveChars", Name = "Usuń znaki"},
            new State(){SKU = "SetFlag", Name = "Ustaw flagę"},
            new State(){SKU = "AddLine", Name = "Dodaj nową linie do zamówienia"},
            new State(){SKU = "ReplaceChars", Name = "Zamień wartość"}
        };

        #endregion

        /// <summary>
        /// One configured rule, as passed to both processing methods. Rules are applied in list
        /// order.
        /// </summary>
        public class ToDo
        {
            public int Id { get; set; }
            public int Event { get; set; }
            /// <summary>
            /// Holds an Id from Actions. The processing methods look the Id up in Actions, and
            /// hard-coded values such as 3, 1, 2, 12 and 13 choose the branch taken.
            /// </summary>
            public int Action { get; set; }
            /// <summary>
            /// Filter conditions of the rule. Entries of Type Filtr with a non-null PropValue are
            /// tested, each against the document property named in Field, and every one of them has
            /// to match for the rule to apply.
            /// </summary>
            public List<Control> EventControl { get; set; }
            /// <summary>
            /// Parameters of the action. The methods find entries by Type, combined with Related or
            /// ControlName, and take the first match, so the order of this list decides which entry
            /// is used when several fit.
            /// </summary>
            public List<Control> ActionControl { get; set; }
        }

        /// <summary>
        /// Visibility and label of one helper control for one handling choice.
        /// </summary>
        public class ChildrenControl
        {
            /// <summary>
            /// Holds a Childrens Id; the entries here use 11, 13, 14 and 16.
            /// </summary>
            public int ChildrenId { get; set; }
            /// <summary>
            /// Defaults to false, so every entry that omits it hides its control.
            /// </summary>
            public bool Visible { get; set; }
            public string ChildrenName { get; set; }
            /// <summary>
            /// Empty by default. The AddLine and ReplaceChars entries set a label for control 11.
            /// </summary>
            public string Title { get; set; } = string.Empty;
        }

        /// <summary>
        /// Pairs a value of control 6 with the list of helper controls it shows or hides.
        /// </summary>
        public class ReadonlyControl
        {
            /// <summary>
            /// Repeats a SKU from GetReplaceProducts verbatim.
            /// </summary>
            public string ControlValue { get; set; }
            /// <summary>
            /// Initialised here, so an object initialiser that omits it still yields an empty list
            /// and never null.
            /// </summary>
            public List<ChildrenControl> Childrens { get; set; } = new List<ChildrenControl>();
        }

        #region Kontrolki pomocnicze

        /// <summary>
        /// Control catalogue. Type gives the role ShopOrderProcess looks for: Filtr with a Field
        /// compares a document property, Filtr without one (Id 5) holds a recognition mode, Data
        /// holds text to compare or an amount, Procedure holds a handling choice or new value, and
        /// Replace holds a value to write, into ReplaceProp when set. Related gives the Id of the
        /// filter a control pairs with; every Related value here is 5. ControlName repeats
        /// (txtName, txtSKU, txtReplace), so lookups by name also check Type: "txtReplace" with
        /// Replace picks Id 11, not 9.
        /// </summary>
        public static List<Control> Childrens = new List<Control>()
        {
            new Control() { Id = 1, Name = "Źródła", ControlName = "ddlSources", Controls = RodzajKontrolki.Combo, Method = "GetSources", Type = TypeControl.Filtr, Field = "ZrodloDokumentu" },
            new Control() { Id = 2, Name = "Statusy", ControlName = "ddlShopStatuses", Controls = RodzajKontrolki.Combo, Method = "GetStatuses", Type = TypeControl.Filtr, Field = "Status" },
            new Control() { Id = 3, Name = "Nazwa", ControlName = "txtName", Controls = RodzajKontrolki.Text, Type = TypeControl.Data, Related = 5 },
            new Control() { Id = 4, Name = "Symbol", ControlName = "txtSKU", Controls = RodzajKontrolki.Text, Type = TypeControl.Data, Related = 5 },
            new Control() { Id = 5, Name = "Sposób rozpoznania", ControlName = "ddlRecognizeProduct", Controls = RodzajKontrolki.Combo, Method = "GetRecognizeProducts", Type = TypeControl.Filtr},
            new Control() { Id = 6, Name = "Sposób postępowania", ControlName = "ddlReplaceProduct", Controls = RodzajKontrolki.Combo, Method = "GetReplaceProducts", Type = TypeControl.Procedure, Related = 5},
            new Control() { Id = 7, Name = "Symbole (po przecinku)", ControlName = "txtSKU", Controls = RodzajKontrolki.Multi, Type = TypeControl.Data},
            new Control() { Id = 8, Name = "Stara wartość", ControlName = "txtName", Controls = RodzajKontrolki.Text, Type = TypeControl.Data, Related = 5},
            new Control() { Id = 9, Name = "Nowa wartość", ControlName = "txtReplace", Controls = RodzajKontrolki.Text, Type = TypeControl.Procedure},
            new Control() { Id = 10, Name = "Pole własne", ControlName = "ddlField", Controls = RodzajKontrolki.Combo, Method = "GetAdditionalFields", Type = TypeControl.Procedure},
            new Control() { Id = 11, Name = "Nowa wartość", ControlName = "txtReplace", Controls = RodzajKontrolki.Text, Type = TypeControl.Replace},
            new Control() { Id = 12, Name = "Realizuj jako", ControlName = "ddlProcessAs", ReplaceProp = "Dok_Dokument", Controls = RodzajKontrolki.Combo, Method = "GetProcessAs", Type = TypeControl.Replace},
            new Control() { Id = 13, Name = "Flaga", ControlName = "GetFlag", ReplaceProp = "FlagaWejscie", Controls = RodzajKontrolki.Combo, Method = "GetFlags", Type = TypeControl.Replace},
            new Control() { Id = 14, Name = "Priorytet flagi", ReplaceProp = "FlagaPriorytet", ControlName = "PriorityFlags", Controls = RodzajKontrolki.NumericUpDown, Increment = 1, From = 0, To = 10000, Type = TypeControl.Replace},
            new Control() { Id = 15, Name = "Uwaga", ControlName = "txtName", Controls = RodzajKontrolki.Text, Type = TypeControl.Data, Related = 5 },
            new Control() { Id = 16, Name = "Kwota", ControlName = "txtAmount", Controls = RodzajKontrolki.NumericUpDown, From = 0.01m, DecimalPlaces = 2, Increment = 0.01m, To = 1000, Type = TypeControl.Data, Related = 5 },
            new Control() { Id = 17, Name = "Pobranie", ControlName = "ddlCOD", Controls = RodzajKontrolki.Combo, Method = "GetCOD", Type = TypeControl.Filtr, Field = "CzyDostawaPobranie"},
            new Control() { Id = 18, Name = "Marketplace", ControlName = "ddlMarketplace", Controls = RodzajKontrolki.Combo, Method = "GetMarketPlace", Type = TypeControl.Filtr, Field = "MarketPlace"},
            new Control() { Id = 19, Name = "Sposób płatności", ControlName = "ddlPayments", Controls = RodzajKontrolki.Combo, Method = "GetPayments", Type = TypeControl.Filtr, Field = "PlatnoscTekst"},
            new Control() { Id = 20, Name = "Sposób dostawy", ControlName = "ddlDeliveries", Controls = RodzajKontrolki.Combo, Method = "GetDeliveries", Type = TypeControl.Filtr, Field = "Dok_DostawaTekst"},
            new Control() { Id = 21, Name = "Typ dokumentu", ControlName = "ddlTypeDoc", Controls = RodzajKontrolki.Combo, Method = "GetTypeDoc", Type = TypeControl.Filtr, Field = "Dok_Dokument"},
            new Control() { Id = 22, Name = "Dodajemy", ControlName = "ddlWhat", Controls = RodzajKontrolki.Combo, Method = "GetWhatFields", Type = TypeControl.Procedure, Related = 5},
            new Control() { Id = 23, Name = "EAN", ControlName = "txtEAN", Controls = RodzajKontrolki.Text, Type = TypeControl.Data, Related = 5},
        };

        /// <summary>
        /// Holds one entry for each of the ten GetReplaceProducts SKUs, saying which of controls
        /// 11, 13, 14 and 16 show for that choice. SetFlag shows the flag and its priority, AddLine
        /// shows a titled symbol field and the amount, WriteToFieldFromName shows control 11, and
        /// ReplaceChars shows control 11 titled "Zamień na"; the other choices hide all four.
        /// Connections attach this list to every link whose Children is 6.
        /// </summary>
        public static List<ReadonlyControl> GetChildrenReplaceName = new List<ReadonlyControl>()
        {
            new ReadonlyControl()
            {
                ControlValue = "Remove",
                Childrens = new List<ChildrenControl>()
                {
                    new ChildrenControl(){ ChildrenId = 11, ChildrenName = "txtReplace"},
                    new ChildrenControl(){ ChildrenId = 13, ChildrenName = "GetFlag" },
                    new ChildrenControl(){ ChildrenId = 14, ChildrenName = "PriorityFlags" },
                    new ChildrenControl(){ ChildrenId = 16, ChildrenName = "txtAmount"}
                }
            },
            new ReadonlyControl()
            {
                ControlValue = "Discount",
                 Childrens = new List<ChildrenControl>()
                {
                    new ChildrenControl(){ ChildrenId = 11, ChildrenName = "txtReplace"},
                    new ChildrenControl(){ ChildrenId = 13, ChildrenName = "GetFlag" },
                    new ChildrenControl(){ ChildrenId = 14, ChildrenName = "PriorityFlags" },
                    new ChildrenControl(){ ChildrenId = 16, ChildrenName = "txtAmount"}
                }
            },
            new ReadonlyControl()
            {
                ControlValue = "Voucher",
                 Childrens = new List<ChildrenControl>()
                {
                    new ChildrenControl(){ ChildrenId = 11, ChildrenName = "txtReplace"},
                    new ChildrenControl(){ ChildrenId = 13, ChildrenName = "GetFlag" },
                    new ChildrenControl(){ ChildrenId = 14, ChildrenName = "PriorityFlags" },
                    new ChildrenControl(){ ChildrenId = 16, ChildrenName = "txtAmount"}
                }
            },
            new ReadonlyControl()
            {
                ControlValue = "PayGitfCard",
                 Childrens = new List<ChildrenControl>()
                {
                    new ChildrenControl(){ ChildrenId = 11, ChildrenName = "txtReplace"},
                    new ChildrenControl(){ ChildrenId = 13, ChildrenName = "GetFlag" },
                    new ChildrenControl(){ ChildrenId = 14, ChildrenName = "PriorityFlags" },
                    new ChildrenControl(){ ChildrenId = 16, ChildrenName = "txtAmount"}
                }
            },
            new ReadonlyControl()
            {
                ControlValue = "ReplaceWarehouse",
                 Childrens = new List<ChildrenControl>()
                {
                    new ChildrenControl(){ ChildrenId = 11, ChildrenName = "txtReplace"},
                    new ChildrenControl(){ ChildrenId = 13, ChildrenName = "GetFlag" },
                    new ChildrenControl(){ ChildrenId = 14, ChildrenName = "PriorityFlags" },
                    new ChildrenControl(){ ChildrenId = 16, ChildrenName = "txtAmount"}
                }
            },
            new ReadonlyControl()
            {
                ControlValue = "WriteToFieldFromName",
                 Childrens = new List<ChildrenControl>()
                {
                    new ChildrenControl(){ ChildrenId = 11, ChildrenName = "txtReplace", Visible = true},
                    new ChildrenControl(){ ChildrenId = 13, ChildrenName = "GetFlag" },
                    new ChildrenControl(){ ChildrenId = 14, ChildrenName = "PriorityFlags" },
                    new ChildrenControl(){ ChildrenId = 16, ChildrenName = "txtAmount"}
                }
            },
            new ReadonlyControl()
            {
                ControlValue = "SetFlag",
                 Childrens = new List<ChildrenControl>()
                {
                    new ChildrenControl(){ ChildrenId = 11, ChildrenName = "txtReplace"},
                    new ChildrenControl(){ ChildrenId = 14, ChildrenName = "PriorityFlags", Visible = true },
                    new ChildrenControl(){ ChildrenId = 13, ChildrenName = "GetFlag", Visible = true },
                    new ChildrenControl(){ ChildrenId = 16, ChildrenName = "txtAmount"}
                }
            },
            new ReadonlyControl()
            {
                ControlValue = "AddLine",
                 Childrens = new List<ChildrenControl>()
                {
                    new ChildrenControl(){ ChildrenId = 11, ChildrenName = "txtReplace", Title = "Symbol dla nowej linii", Visible = true },
                    new ChildrenControl(){ ChildrenId = 13, ChildrenName = "GetFlag" },
                    new ChildrenControl(){ ChildrenId = 14, ChildrenName = "PriorityFlags" },
                    new ChildrenControl(){ ChildrenId = 16, ChildrenName = "txtAmount", Visible = true}
                }
            },
            new ReadonlyControl()
            {
                  ControlValue = "RemoveChars",
                 Childrens = new List<ChildrenControl>()
                {
                    new ChildrenControl(){ ChildrenId = 11, ChildrenName = "txtReplace"},
                    new ChildrenControl(){ ChildrenId = 13, ChildrenName = "GetFlag" },
                    new ChildrenControl(){ ChildrenId = 14, ChildrenName = "PriorityFlags" },
                    new ChildrenControl(){ ChildrenId = 16, ChildrenName = "txtAmount"}
                }
            },
            new ReadonlyControl()
            {
                  ControlValue = "ReplaceChars",
                 Childrens = new List<ChildrenControl>()
                {
                    new ChildrenControl(){ ChildrenId = 11, ChildrenName = "txtReplace", Title = "Zamień na", Visible = true},
                    new ChildrenControl(){ ChildrenId = 13, ChildrenName = "GetFlag" },
                    new ChildrenControl(){ ChildrenId = 14, ChildrenName = "PriorityFlags" },
                    new ChildrenControl(){ ChildrenId = 16, ChildrenName = "txtAmount"}
                }
            }
        };

        #endregion

        #region Połączenia

        /// <summary>
        /// For TypeConn.Event, Parent is an Events Id; for TypeConn.Action, Parent is an Actions
        /// Id; Children is always a Childrens Id. Action 4 lists 8, 5 and 9, the old value (Data),
        /// the mode (Filtr) and the new value (Procedure), which are the three controls the first
        /// header branch of ShopOrderProcess needs. Action 10 lists only 12, so it reaches the
        /// Replace branch with no mode and always writes. Only links to control 6 carry
        /// ChildrenControls.
        /// </summary>
        public static List<Connection> Connections = new List<Connection>()
        {
            new Connection(){TypeConnection = TypeConn.Event, Parent = 1, Children = 1},
            new Connection(){TypeConnection= TypeConn.Event, Parent = 1, Children = 2},
            new Connection(){TypeConnection = TypeConn.Event, Parent = 1, Children = 17},
            new Connection(){TypeConnection = TypeConn.Event, Parent = 1, Children = 18},
            new Connection(){TypeConnection = TypeConn.Event, Parent = 1, Children = 19},
            new Connection(){TypeConnection = TypeConn.Event, Parent = 1, Children = 20},
            new Connection(){TypeConnection = TypeConn.Event, Parent = 1, Children = 21},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 1, Children = 3},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 1, Children = 5},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 1, Children = 6, ChildrenControls = Automat.GetChildrenReplaceName},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 1, Children = 11},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 1, Children = 13},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 1, Children = 14},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 1, Children = 16},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 2, Children = 4},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 2, Children = 5},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 2, Children = 6, ChildrenControls = Automat.GetChildrenReplaceName},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 2, Children = 11},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 2, Children = 13},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 2, Children = 14},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 2, Children = 16},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 3, Children = 7},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 4, Children = 8},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 4, Children = 5},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 4, Children = 9},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 5, Children = 3},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 5, Children = 5},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 6, Children = 10},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 7, Children = 8},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 7, Children = 5},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 7, Children = 9},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 8, Children = 10},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 9, Children = 8},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 9, Children = 5},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 9, Children = 9},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 10, Children = 12},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 11, Children = 5},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 11, Children = 15},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 11, Children = 13},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 11, Children = 14},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 12, Children = 4},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 12, Children = 5},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 12, Children = 22},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 12, Children = 22},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 13, Children = 23},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 13, Children = 5},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 13, Children = 6, ChildrenControls = Automat.GetChildrenReplaceName},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 13, Children = 11},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 13, Children = 13},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 13, Children = 14},
            new Connection(){TypeConnection = TypeConn.Action, Parent = 13, Children = 16},
        };
        #endregion

        #region Obsługa akcji zamówień

        /// <summary>
        /// Returns the invoices that no rule excluded. Each invoice is checked against every rule;
        /// a rule whose filters all match and whose action is 3 excludes the invoice when any
        /// item's sku is in the rule's symbol list. Other actions leave invoices untouched. evLog
        /// may be null, in which case nothing is logged; addLog only gates the per-item entry.
        /// </summary>
        public static List<Invoice> ShopInvoicesProcess(List<ToDo> WhatToDo, List<Invoice> invoices, bralaVik.Helpers.New.EventLogHelper evLog, bool addLog)
        {
            // Filled only on the path where there are rules; the other paths return the input list
            // or what was gathered before an error.
            List<Eksport.Interface.Documents.Invoice> GoodInvoices = new List<Eksport.Interface.Documents.Invoice>();

            try
            {
                // With no rules the input list itself is returned, not a copy. A null WhatToDo
                // throws here, the handler below logs it, and an empty list is returned.
                if (WhatToDo.Count > 0)
                {
                    foreach (Invoice invoice in invoices)
                    {
                        // Starts true and is only ever set to false, so once one rule excludes the
                        // invoice no later rule can bring it back.
                        bool takeInvoice = true;

                        foreach (ToDo action in WhatToDo)
                        {
                            // Only supplies the Invoice type for the property lookup below; filter
                            // values are always read from the current invoice.
                            var properInvoice = new ixraLio.Eksport.Interface.Documents.Invoice();

                            // Filters with a null value are ignored. When none remain, counter
                            // stays 0, equals the count, and the rule applies to every invoice.
                            List<ixraLio.formatki.DaneDystrybutorow.Control> whereEventControls = action.EventControl.Where(a => a.Type == TypeControl.Filtr && a.PropValue != null).ToList();
                            int counter = 0;

                            if (whereEventControls.Count > 0)
                            {
                                foreach (ixraLio.formatki.DaneDystrybutorow.Control w in whereEventControls)
                                {
                                    // The property is found by an exact, case-sensitive name equal
                                    // to w.Field. When no Invoice property has that name the
                                    // filter never counts, so the rule can never match.
                                    PropertyInfo propInvoice = properInvoice.GetType().GetProperties().Where(a => a.Name == w.Field.ToString()).FirstOrDefault();
                                    if (propInvoice != null)
                                    {
                                        dynamic valueFromProp = propInvoice.GetValue(invoice);
                                        // Values are compared as strings, case and spaces
                                        // included. A status "Nowe" does not count against the
                                        // choice "nowe" here, though the order method, which
                                        // lowercases both, would count it.
                                        if (valueFromProp != null && w.PropValue != null && valueFromProp.ToString() == w.PropValue.ToString())
                                        {
                                            counter++;
                                        }
                                    }
                                }
                            }

                            // Every filter has to match. With two filters of which one matches,
                            // counter is 1 against a count of 2 and the rule is skipped.
                            if (whereEventControls.Count == counter)
                            {
                                // Header actions have no effect on invoices; only "Line" entries
                                // are looked at, and of those only action 3 does anything.
                                var actionHead = Actions.Where(a => a.Id == action.Action && a.Place == "Line").FirstOrDefault();
                                if (actionHead != null)
                                {
                                    // Cast throws if an element of items is not an Item; the outer
                                    // handler then ends the whole pass.
                                    var items = invoice.items.Cast<ixraLio.Eksport.Interface.Documents.Item>().ToList();
                                    if (action.Action == 3) //Blokuj Fakturę
                                    {
                                        // The first Data control holds the list; for action 3
                                        // Connections list control 7, a comma-separated symbol
                                        // field.
                                        var whereReplaceProp = action.ActionControl.Where(a => a.Type == TypeControl.Data).FirstOrDefault();
                                        if (whereReplaceProp != null)
                                        {
                                            foreach (var item in items)
                                            {
                                                // The configured text is split at commas and each
                                                // trimmed, non-empty entry is compared with the whole
                                                // SKU. With "A1,B2", the SKU "B2" excludes the
                                                // invoice, but "A" or an empty SKU does not.
                                                if (whereReplaceProp.PropValue.ToString().Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).Contains(item.sku))
                                                {
                                                    // This detailed entry needs addLog as well as a log;
                                                    // the summary entry for an excluded invoice below
                                                    // needs only the log.
                                                    if (addLog && evLog != null)
                                                    {
                                                        evLog.WriteEntry($"Faktura {invoice.number}. Wykluczenie. SKU: *{item.sku}*. Warunek: *{whereReplaceProp.PropValue.ToString()}*. ");
                                                    }
                                                    takeInvoice = false;
                                                    // Leaves the item loop only; the remaining rules are
                                                    // still tested against this invoice, though they
                                                    // cannot undo the exclusion.
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        if (takeInvoice)
                        {
                            GoodInvoices.Add(invoice);
                        }
                        else
                        {
                            if (evLog != null)
                            {
                                // Written whenever a log is given, whatever addLog holds.
                                evLog.WriteEntry($"Faktura {invoice.number} wykluczona przez automat. Zamówienie: {invoice.order_id} ");
                            }
                        }
                    }
                }
                else
                {
                    GoodInvoices = invoices;
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the whole pass. The invoices accepted before it are returned,
                // while the failing invoice and all later ones are left out.
                if (evLog != null)
                {
                    evLog.WriteEntry("Błąd przy akcjach automatycznych (faktury). Opis:" + ex.Message, bralaVik.Helpers.New.EventType.Error);
                }
            }

            return GoodInvoices;
        }

        /// <summary>
        /// Returns every order, with rules applied to it in place. For each order, each rule whose
        /// filters match either rewrites a header property through reflection or selects lines and
        /// applies the chosen handling, after which the working line list is written back. Rules
        /// run in list order and later rules see what earlier ones changed, so a rule that rewrites
        /// the source text can make a later rule's source filter match. No order is ever dropped
        /// from the result.
        /// </summary>
        public static List<bralaVik.web.dok> ShopOrderProcess(List<ToDo> WhatToDo, List<bralaVik.web.dok> orders, bralaVik.Helpers.New.EventLogHelper evLog, bool addLog)
        {
            List<bralaVik.web.dok> GoodOrders = new List<bralaVik.web.dok>();

            try
            {
                // With no rules the input list itself is returned. A null WhatToDo throws here and
                // the outer handler returns an empty list.
                if (WhatToDo.Count > 0)
                {
                    foreach (bralaVik.web.dok order in orders)
                    {
                        // Catches failures of one order so that the remaining orders are still
                        // processed.
                        try
                        {
                        foreach (ToDo action in WhatToDo)
                        {
                            // A fresh dok used for its type in property lookups and passed on to
                            // SetAlternativeValue; values are always read from and written to the
                            // order.
                            var xNew = new bralaVik.web.dok();

                            List<ixraLio.formatki.DaneDystrybutorow.Control> whereEventControls = action.EventControl.Where(a => a.Type == TypeControl.Filtr && a.PropValue != null).ToList();
                            int counter = 0;

                            if (whereEventControls.Count > 0)
                            {
                                foreach (ixraLio.formatki.DaneDystrybutorow.Control w in whereEventControls)
                                {
                                    // Property names must match Field exactly and with the same
                                    // case; a Field that names no dok property stops the rule from
                                    // ever applying.
                                    PropertyInfo propOrder = xNew.GetType().GetProperties().Where(a => a.Name == w.Field.ToString()).FirstOrDefault();
                                    if (propOrder != null)
                                    {
                                        dynamic valueFromProp = propOrder.GetValue(order);
                                        // Both sides are lowercased, so the GetCOD choice "Tak"
                                        // counts for an order value of "TAK", but surrounding
                                        // spaces still make values differ.
                                        if (valueFromProp != null && w.PropValue != null && valueFromProp.ToString().ToLower() == w.PropValue.ToString().ToLower())
                                        {
                                            counter++;
                                        }
                                    }
                                }
                            }

                            if (whereEventControls.Count == counter)
                            {
                                // Runs at most once, since each Id appears once in Actions. Prop
                                // is compared trimmed and lowercased, so "platnosctekst" would
                                // find PlatnoscTekst.
                                foreach (var headAction in Actions.Where(a => a.Id == action.Action && (a.Place == "Head" || a.Place == "Fields")))
                                {
                                    PropertyInfo propOrder = xNew.GetType().GetProperties().Where(a => a.Name.Trim().ToLower() == headAction.Prop.Trim().ToLower()).FirstOrDefault();
                                    // When Prop names no dok property, the whole header part of
                                    // the rule is skipped without a log entry.
                                    if (propOrder != null)
                                    {
                                        // Read before any change, so it is the value compared by
                                        // the modes and the old value shown in the Replace
                                        // branch's log entry.
                                        dynamic valueFromProp = propOrder.GetValue(order);
                                        // Fields actions copy a value from the order's own
                                        // additional fields: each action control holds the SKU of
                                        // a field, normally from control 10.
                                        if (headAction.Place == "Fields")
                                        {
                                            var fields = order.AdditionalFields;

                                            foreach (var ac in action.ActionControl)
                                            {
                                                // ac.PropValue must be set on every action control
                                                // of a Fields action. AdditionalFields must be
                                                // non-null. Any exception is caught by the
                                                // per-order handler, which logs it and goes on.
                                                var fieldValue = order.AdditionalFields.Where(a => a.SKU == ac.PropValue.ToString()).FirstOrDefault();

                                                if (fieldValue != null)
                                                {
                                                    // Written with no conversion, so ValueField must
                                                    // already fit the property's type. When several
                                                    // controls find a field, the last one written wins.
                                                    propOrder.SetValue(order, fieldValue.ValueField);
                                                }
                                            }
                                            // Fields actions never reach the comparison branches
                                            // below.
                                            continue;
                                        }

                                        // Roles by Type: Data is the text compared (old value),
                                        // Procedure is the new value, Replace is a value written
                                        // through ReplaceProp, and Filtr is the recognition mode.
                                        // Each takes the first control of its Type.
                                        var whereEventProp = action.ActionControl.Where(a => a.Type == TypeControl.Data).FirstOrDefault();
                                        var whereReplaceProp = action.ActionControl.Where(a => a.Type == TypeControl.Procedure).FirstOrDefault();
                                        var whereAdditionalField = action.ActionControl.Where(a => a.Type == TypeControl.Replace).FirstOrDefault();
                                        var concatControl = action.ActionControl.Where(a => a.Type == TypeControl.Filtr).FirstOrDefault();

                                        // The first branch needs both the text and the mode.
                                        // Action 10, with only control 12, never enters it.
                                        if (whereEventProp != null && concatControl != null)
                                        {
                                            // It also needs something to write. Action 11 lists
                                            // text, mode and Replace controls but no Procedure,
                                            // and no entry in Actions sets DefaultValue, so it
                                            // falls through to the Replace branch.
                                            if (whereReplaceProp != null || headAction.DefaultValue != null || headAction.AlternativeFields.Count() > 0)
                                            {
                                                // "Always" applies the replacement without testing
                                                // any text.
                                                switch (concatControl.PropValue as string)
                                                {
                                                    case "StartWith":
                                                        // StartsWith and EndsWith with a string argument
                                                        // compare with the current culture and respect case;
                                                        // Contains compares ordinally and also respects
                                                        // case.
                                                        if (valueFromProp.ToString().StartsWith(whereEventProp.PropValue.ToString()))
                                                        {
                                                            // AlternativeFields take precedence and Prop itself
                                                            // is then not written. For action 5 with mode
                                                            // "Constains" and text "odbior", a payment text
                                                            // "Płatność przy odbiorze" sets CzyDostawaPobranie
                                                            // to "TAK", Dok_Zaplacono to 0 and Dok_KwotaPobrania
                                                            // to the order's Suma.
                                                            if(headAction.AlternativeFields.Count > 0)
                                                            {
                                                                SetAlternativeValue(xNew, headAction, order);
                                                            }
                                                            else if (whereReplaceProp.PropValue == null)
                                                            {
                                                                // Used when the Procedure control exists but holds
                                                                // no value.
                                                                propOrder.SetValue(order, headAction.DefaultValue);
                                                            }
                                                            else
                                                            {
                                                                // Written as is, with no conversion, so the target
                                                                // must accept the control's value type; the targets
                                                                // of actions 4, 7 and 9 are the text properties
                                                                // named in Prop.
                                                                propOrder.SetValue(order, whereReplaceProp.PropValue);
                                                            }
                                                        }
                                                        break;
                                                    case "EndWith":
                                                        if (valueFromProp.ToString().EndsWith(whereEventProp.PropValue.ToString()))
                                                        {
                                                            if (headAction.AlternativeFields.Count > 0)
                                                            {
                                                                SetAlternativeValue(xNew, headAction, order);
                                                            }
                                                            else if (whereReplaceProp.PropValue == null)
                                                            {
                                                                propOrder.SetValue(order, headAction.DefaultValue);
                                                            }
                                                            else
                                                            {
                                                                propOrder.SetValue(order, whereReplaceProp.PropValue);
                                                            }
                                                        }
                                                        break;
                                                    case "Constains":
                                                        if (valueFromProp.ToString().Contains(whereEventProp.PropValue.ToString()))
                                                        {
                                                            if (headAction.AlternativeFields.Count > 0)
                                                            {
                                                                SetAlternativeValue(xNew, headAction, order);
                                                            }
                                                            else if (whereReplaceProp.PropValue == null)
                                                            {
                                                                propOrder.SetValue(order, headAction.DefaultValue);
                                                            }
                                                            else
                                                            {
                                                                propOrder.SetValue(order, whereReplaceProp.PropValue);
                                                            }
                                                        }
                                                        break;
                                                    case "Equal":
                                                        // Both sides are trimmed and lowercased. For action
                                                        // 4 with old value "kurier" and new value "Kurier
                                                        // DPD", a delivery text " Kurier " counts as equal
                                                        // and is replaced by "Kurier DPD".
                                                        if (valueFromProp.ToString().Trim().ToLower() == whereEventProp.PropValue.ToString().Trim().ToLower())
                                                        {
                                                            if (headAction.AlternativeFields.Count > 0)
                                                            {
                                                                SetAlternativeValue(xNew, headAction, order);
                                                            }
                                                            else if (whereReplaceProp.PropValue == null)
                                                            {
                                                                propOrder.SetValue(order, headAction.DefaultValue);
                                                            }
                                                            else
                                                            {
                                                                propOrder.SetValue(order, whereReplaceProp.PropValue);
                                                            }
                                                        }
                                                        break;
                                                    case "IsEmpty":
                                                        if (whereEventProp.PropValue == null || string.IsNullOrEmpty(whereEventProp.PropValue.ToString()))
                                                        {
                                                            if (headAction.AlternativeFields.Count > 0)
                                                            {
                                                                SetAlternativeValue(xNew, headAction, order);
                                                            }
                                                            else if (whereReplaceProp.PropValue == null)
                                                            {
                                                                propOrder.SetValue(order, headAction.DefaultValue);
                                                            }
                                                            else
                                                            {
                                                                propOrder.SetValue(order, whereReplaceProp.PropValue);
                                                            }
                                                        }
                                                        break;
                                                    case "IsNotEmpty":
                                                        if (whereEventProp.PropValue != null && !string.IsNullOrEmpty(whereEventProp.PropValue.ToString()))
                                                        {
                                                            if (headAction.AlternativeFields.Count > 0)
                                                            {
                                                                SetAlternativeValue(xNew, headAction, order);
                                                            }
                                                            else if (whereReplaceProp.PropValue == null)
                                                            {
                                                                propOrder.SetValue(order, headAction.DefaultValue);
                                                            }
                                                            else
                                                            {
                                                                propOrder.SetValue(order, whereReplaceProp.PropValue);
                                                            }
                                                        }
                                                        break;
                                                    case "Always":
                                                        if (headAction.AlternativeFields.Count > 0)
                                                        {
                                                            SetAlternativeValue(xNew, headAction, order);
                                                        }
                                                        else if (whereReplaceProp.PropValue == null)
                                                        {
                                                            propOrder.SetValue(order, headAction.DefaultValue);
                                                        }
                                                        else
                                                        {
                                                            propOrder.SetValue(order, whereReplaceProp.PropValue);
                                                        }
                                                        break;
                                                }
                                                // Reached whether the mode matched or not, so a rule
                                                // that entered this branch never uses its Replace
                                                // controls below.
                                                continue;
                                            }
                                        }

                                        // Runs for rules that have a Replace control and did not
                                        // take the first branch, such as actions 10 and 11.
                                        if (whereAdditionalField != null)
                                        {
                                            bool conditionMet = true;

                                            // With no mode control the write happens
                                            // unconditionally; with one, the write happens only
                                            // when one of the listed modes matches.
                                            if (concatControl != null)
                                            {
                                                // Mode values without a case below leave this false
                                                // and nothing is written.
                                                conditionMet = false;

                                                switch (concatControl.PropValue as string)
                                                {
                                                    case "StartWith":
                                                        // Reached with a mode but no Data control,
                                                        // whereEventProp is null and this throws; the
                                                        // per-order handler logs it and the order is kept
                                                        // unchanged from this point.
                                                        if (valueFromProp.ToString().StartsWith(whereEventProp.PropValue.ToString()))
                                                        {
                                                            conditionMet = true;
                                                        }
                                                        break;
                                                    case "EndWith":
                                                        if (valueFromProp.ToString().EndsWith(whereEventProp.PropValue.ToString()))
                                                        {
                                                            conditionMet = true;
                                                        }
                                                        break;
                                                    case "Constains":
                                                        if (valueFromProp.ToString().Contains(whereEventProp.PropValue.ToString()))
                                                        {
                                                            conditionMet = true;
                                                        }
                                                        break;
                                                    case "Equal":
                                                        if (valueFromProp.ToString().Trim().ToLower() == whereEventProp.PropValue.ToString().Trim().ToLower())
                                                        {
                                                            conditionMet = true;
                                                        }
                                                        break;
                                                    case "IsEmpty":
                                                        // Here the emptiness test is on the order's value
                                                        // itself, not on configured text.
                                                        if (valueFromProp == null || string.IsNullOrEmpty(valueFromProp.ToString()))
                                                        {
                                                            conditionMet = true;
                                                        }
                                                        break;
                                                    case "IsNotEmpty":
                                                        if (valueFromProp != null && !string.IsNullOrEmpty(valueFromProp.ToString()))
                                                        {
                                                            conditionMet = true;
                                                        }
                                                        break;
                                                }
                                            }

                                            if (conditionMet)
                                            {
                                                // For action 11 these are controls 13 and 14, which
                                                // write the flag and its priority. With "Uwaga" text
                                                // "pilne" and mode "Constains", an order whose Uwaga
                                                // contains "pilne" gets FlagaWejscie and
                                                // FlagaPriorytet from those controls.
                                                List<ixraLio.formatki.DaneDystrybutorow.Control> replaceControls = action.ActionControl.Where(a => a.Type == TypeControl.Replace).ToList();

                                                if (replaceControls != null && replaceControls.Count() > 0)
                                                {
                                                    foreach (var replaceControl in replaceControls)
                                                    {
                                                        // Found by an exact, case-sensitive ReplaceProp
                                                        // name. Control 11 has no ReplaceProp, matches
                                                        // nothing and is skipped.
                                                        PropertyInfo replaceProp = xNew.GetType().GetProperties().Where(a => a.Name == replaceControl.ReplaceProp).FirstOrDefault();
                                                        if (replaceProp != null)
                                                        {
                                                            // Kept only for the log entry below.
                                                            object oldValue = replaceProp.GetValue(order);
                                                            // The configured value is turned into text and
                                                            // handed to PropValueParser.ConvertFromString with
                                                            // the target's type, so the flag Id held as text in
                                                            // control 13 can be written into FlagaWejscie.
                                                            object newValue = PropValueParser.ConvertFromString(replaceControl.PropValue.ToString(), replaceProp.PropertyType);
                                                            replaceProp.SetValue(order, newValue, null);
                                                            // Marks the order as changed by a rule; every branch
                                                            // that changes an order sets it.
                                                            order.IsAutomatAction = true;
                                                            order.AutomatActions.Add($"Zmiana pola {replaceProp.Name} z wartości: *{oldValue}* na wartość *{replaceControl.PropValue}*.");
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    propOrder.SetValue(order, whereAdditionalField.PropValue);
                                                    order.IsAutomatAction = true;
                                                    order.AutomatActions.Add($"Zmiana pola {propOrder.Name} z wartości: *{valueFromProp}* na wartość *{whereAdditionalField.PropValue}*.");
                                                }
                                            }
                                        }
                                    }
                                }

                                // Runs after the header part for the same rule; actions 1, 2, 3,
                                // 12 and 13 are "Line" entries.
                                var actionLine = Actions.Where(a => a.Id == action.Action && a.Place == "Line").FirstOrDefault();
                                if (actionLine != null)
                                {
                                    // A working copy of the lines. Removals and the added line
                                    // happen on this copy and reach the order only when it is
                                    // written back below; edits to a line's fields act on the
                                    // shared line objects at once.
                                    List<bralaVik.web.dok_line> lines = order.Linie.Cast<bralaVik.web.dok_line>().ToList();
                                    List<bralaVik.web.dok_line> linesEdit = new List<bralaVik.web.dok_line>();

                                    // Each Filtr control, normally the mode control 5, chooses
                                    // linesEdit again; a later filter replaces the earlier choice
                                    // instead of narrowing it.
                                    foreach (var l in action.ActionControl.Where(a => a.Type == TypeControl.Filtr).ToList())
                                    {
                                        // The first Data control paired with this filter. Controls
                                        // 16 (amount) and the text controls all pair with 5, so
                                        // when ActionControl holds both, the one listed first is
                                        // the text compared.
                                        var checkData = action.ActionControl.Where(a => a.Type == TypeControl.Data && a.Related == l.Id).FirstOrDefault();
                                        var checkDataSku = action.ActionControl.Where(a => a.Type == TypeControl.Data && a.Related == l.Id).FirstOrDefault();
                                        var checkDataEAN = action.ActionControl.Where(a => a.Type == TypeControl.Data && a.Related == l.Id).FirstOrDefault();

                                        // The field compared depends on the action: 1 uses the
                                        // name, 2 and 12 the symbol, 13 the EAN. Action 3 has no
                                        // case, selects nothing, and its lines are written back
                                        // unchanged.
                                        switch (action.Action)
                                        {
                                            case 1:
                                                switch (l.PropValue as string)
                                                {
                                                    case "StartWith":
                                                        linesEdit = lines.Where(a => a.Nazwa.StartsWith(checkData.PropValue.ToString())).ToList();
                                                        break;
                                                    case "EndWith":
                                                        linesEdit = lines.Where(a => a.Nazwa.EndsWith(checkData.PropValue.ToString())).ToList();
                                                        break;
                                                    case "Constains":
                                                        linesEdit = lines.Where(a => a.Nazwa.Contains(checkData.PropValue.ToString())).ToList();
                                                        break;
                                                    case "Equal":
                                                        // Trimmed and lowercased on both sides, so text "
                                                        // kabel " selects the name "Kabel"; the other text
                                                        // modes respect case.
                                                        linesEdit = lines.Where(a => a.Nazwa.Trim().ToLower() == checkData.PropValue.ToString().Trim().ToLower()).ToList();
                                                        break;
                                                    case "IsEmpty":
                                                        linesEdit = lines.Where(a => a.Nazwa == null || string.IsNullOrEmpty(a.Nazwa)).ToList();
                                                        break;
                                                    case "IsNotEmpty":
                                                        linesEdit = lines.Where(a => !string.IsNullOrEmpty(a.Nazwa)).ToList();
                                                        break;
                                                    case "Always":
                                                        // Selects every line without reading the Data
                                                        // control.
                                                        linesEdit = lines.ToList();
                                                        break;
                                                }
                                                break;
                                            case 2:
                                            case 12:
                                                switch (l.PropValue as string)
                                                {
                                                    case "StartWith":
                                                        linesEdit = lines.Where(a => a.Symbol.StartsWith(checkDataSku.PropValue.ToString())).ToList();
                                                        break;
                                                    case "EndWith":
                                                        linesEdit = lines.Where(a => a.Symbol.EndsWith(checkDataSku.PropValue.ToString())).ToList();
                                                        break;
                                                    case "Constains":
                                                        linesEdit = lines.Where(a => a.Symbol.Contains(checkDataSku.PropValue.ToString())).ToList();
                                                        break;
                                                    case "Equal":
                                                        linesEdit = lines.Where(a => a.Symbol.Trim().ToLower() == checkDataSku.PropValue.ToString().Trim().ToLower()).ToList();
                                                        break;
                                                    case "IsEmpty":
                                                        linesEdit = lines.Where(a => string.IsNullOrEmpty(a.Symbol)).ToList();
                                                        break;
                                                    case "IsNotEmpty":
                                                        linesEdit = lines.Where(a => !string.IsNullOrEmpty(a.Symbol)).ToList();
                                                        break;
                                                    case "Always":
                                                        linesEdit = lines.ToList();
                                                        break;
                                                }
                                                break;
                                            case 13:
                                                switch (l.PropValue as string)
                                                {
                                                    case "StartWith":
                                                        linesEdit = lines.Where(a => a.EAN.StartsWith(checkDataEAN.PropValue.ToString())).ToList();
                                                        break;
                                                    case "EndWith":
                                                        linesEdit = lines.Where(a => a.EAN.EndsWith(checkDataEAN.PropValue.ToString())).ToList();
                                                        break;
                                                    case "Constains":
                                                        linesEdit = lines.Where(a => a.EAN.Contains(checkDataEAN.PropValue.ToString())).ToList();
                                                        break;
                                                    case "Equal":
                                                        linesEdit = lines.Where(a => a.EAN.Trim().ToLower() == checkDataEAN.PropValue.ToString().Trim().ToLower()).ToList();
                                                        break;
                                                    case "IsEmpty":
                                                        linesEdit = lines.Where(a => string.IsNullOrEmpty(a.EAN)).ToList();
                                                        break;
                                                    case "IsNotEmpty":
                                                        linesEdit = lines.Where(a => !string.IsNullOrEmpty(a.EAN)).ToList();
                                                        break;
                                                    case "Always":
                                                        linesEdit = lines.ToList();
                                                        break;
                                                }
                                                break;
                                        }

                                        // Nothing happens when no line matched; this also keeps
                                        // the FirstOrDefault reads of linesEdit below from
                                        // returning null.
                                        if (linesEdit.Count > 0)
                                        {
                                            // The Procedure control paired with this filter:
                                            // control 6 for the handling choice or control 22 for
                                            // the description choice of action 12.
                                            var replaceType = action.ActionControl.Where(a => a.Type == TypeControl.Procedure && a.Related == l.Id).FirstOrDefault();
                                            if (replaceType != null)
                                            {
                                                switch (replaceType.PropValue as string)
                                                {
                                                    // These keys come from GetWhatFields, which holds
                                                    // "ID" in capitals. Matching here is case-sensitive,
                                                    // so the second case uses the same "ID" text.
                                                    case "Number":

                                                        foreach (var ln in linesEdit)
                                                        {
                                                            if (string.IsNullOrEmpty(ln.Opis))
                                                            {
                                                                // Opis may be null or empty, so the text starts
                                                                // without a comma: an empty Opis with Numer "123"
                                                                // becomes "Zamówienie:123", while "Czerwony" becomes
                                                                // "Czerwony, Zamówienie:123".
                                                                ln.Opis = ln.Opis + "Zamówienie:" + order.Numer;
                                                            }
                                                            else
                                                            {
                                                                ln.Opis = ln.Opis + ", Zamówienie:" + order.Numer;
                                                            }
                                                        }
                                                        order.AutomatActions.Add("Dodano opis do linii zamówienia. Numer zamówienia: " + order.Numer);

                                                        break;
                                                    case "ID":

                                                        foreach (var ln in linesEdit)
                                                        {
                                                            if (string.IsNullOrEmpty(ln.Opis))
                                                            {
                                                                ln.Opis += $"Zamówienie:{order.Id}";
                                                            }
                                                            else
                                                            {
                                                                ln.Opis += $", Zamówienie:{order.Id}";
                                                            }
                                                        }
                                                        order.AutomatActions.Add($"Dodano opis do linii zamówienia. ID zamówienia: {order.Id}");
                                                        break;

                                                    // Works on the order, not on the matched lines,
                                                    // which only decide whether the flag is set.
                                                    // Controls are found by ControlName together with
                                                    // Type Replace: GetFlag is control 13, PriorityFlags
                                                    // is control 14.
                                                    case "SetFlag":
                                                        var flagValue = action.ActionControl.Where(a => a.ControlName == "GetFlag" && a.Type == TypeControl.Replace).FirstOrDefault();
                                                        var piorityValue = action.ActionControl.Where(a => a.ControlName == "PriorityFlags" && a.Type == TypeControl.Replace).FirstOrDefault();

                                                        if (flagValue != null)
                                                        {
                                                            int flagId = 0;
                                                            int pior = 0;

                                                            // When the flag text is not a whole number,
                                                            // FlagaWejscie keeps its old value and the log entry
                                                            // shows 0.
                                                            if (int.TryParse(flagValue.PropValue.ToString(), out flagId))
                                                            {
                                                                order.FlagaWejscie = flagId;
                                                                order.IsAutomatAction = true;
                                                            }

                                                            if (int.TryParse(piorityValue.PropValue.ToString(), out pior))
                                                            {
                                                                order.FlagaPriorytet = pior;
                                                            }

                                                            order.AutomatActions.Add($"Ustawiono flagę na wejściu: *{flagId} z priorytetem: *{pior}*.");
                                                        }

                                                        break;
                                                    // The symbol comes from control 11 (txtReplace with
                                                    // Type Replace) and the price from control 16
                                                    // (txtAmount with Type Data).
                                                    case "AddLine":
                                                        var sku = action.ActionControl.Where(a => a.ControlName == "txtReplace" && a.Type == TypeControl.Replace).FirstOrDefault();
                                                        var amount = action.ActionControl.Where(a => a.ControlName == "txtAmount" && a.Type == TypeControl.Data).FirstOrDefault();

                                                        if (sku != null)
                                                        {
                                                            // Stays 0.01 when there is no amount control or its
                                                            // value is null. A value that does not parse makes
                                                            // TryParse set it to 0.
                                                            decimal priceValue = 0.01m;

                                                            if (amount != null)
                                                            {
                                                                // The amount is read in the current culture, so
                                                                // under a culture with a comma separator "12,30"
                                                                // parses as 12.30.
                                                                var culture = System.Globalization.CultureInfo.CurrentCulture;
                                                                if (amount.PropValue != null)
                                                                {
                                                                    decimal.TryParse(Convert.ToString(amount.PropValue, culture), System.Globalization.NumberStyles.Number, culture, out priceValue);
                                                                }
                                                            }

                                                            // The old total is stored as the value after
                                                            // discount before the new price is added: Suma
                                                            // 100.00 with price 12.30 gives
                                                            // WartoscPoRabacieBrutto 100.00 and Suma 112.30.
                                                            order.WartoscPoRabacieBrutto = order.Suma;
                                                            order.Suma += priceValue;
                                                            // One line is added for each filter pass, however
                                                            // many lines matched. Name and symbol are both the
                                                            // configured symbol, quantity is 1 and VAT is fixed
                                                            // at 23%, so net price and net value are the gross
                                                            // price divided by 1.23 and rounded to 2 places:
                                                            // 12.30 gives 10.00. Dokument is copied from the
                                                            // first matched line.
                                                            lines.Add(new bralaVik.web.dok_line() {
                                                                Emo_source = 0,
                                                                CenaBrutto = priceValue,
                                                                Ilosc = 1,
                                                                JM = 0,
                                                                Jms = "szt.",
                                                                Nazwa = sku.PropValue.ToString(),
                                                                Opis = string.Empty,
                                                                Produkt = 0,
                                                                Rabat = "0",
                                                                Symbol = sku.PropValue.ToString(),
                                                                Vat = 0,
                                                                VatS = "23%",
                                                                VatW = 0.23m,
                                                                Aukcja = null,
                                                                CzyUsluga = false,
                                                                CzyUslugaJednorazowa = false,
                                                                EAN = string.Empty,
                                                                Id = 0,
                                                                Pomin = false,
                                                                ShortDescription = string.Empty,
                                                                CenaNetto = Math.Round((priceValue / 1.23m), 2),
                                                                CenaZakupu = 0,
                                                                Dokument = linesEdit.FirstOrDefault()?.Dokument ?? 0,
                                                                Dystrybutor = string.Empty,
                                                                DystrybutorId = 0,
                                                                ERP_ID = null,
                                                                Lokalizacja = string.Empty,
                                                                Producent = string.Empty,
                                                                RabatKwotowy = 0,
                                                                SymbolDystrybutor = string.Empty,
                                                                WartoscNetto = Math.Round((priceValue / 1.23m), 2),
                                                                SymbolRodzica = string.Empty,
                                                                Waga = 0,
                                                                Wartosc = priceValue
                                                            });
                                                            order.IsAutomatAction = true;
                                                            order.AutomatActions.Add($"Dodano nową linie do zamówienia. Nowe SKU: {sku.PropValue} z linii spełniającej warunek SKU: {linesEdit.FirstOrDefault().Symbol}. Nazwa: {linesEdit.FirstOrDefault().Nazwa}.");
                                                        }

                                                        break;
                                                    // The value written is the text of the first Replace
                                                    // control (control 11), not text read from a line
                                                    // name; the matched lines only appear in the log
                                                    // entry.
                                                    case "WriteToFieldFromName":
                                                        var writeToFieldFromName = action.ActionControl.Where(a => a.Type == TypeControl.Replace).FirstOrDefault();
                                                        if (writeToFieldFromName != null)
                                                        {
                                                            order.FieldFromName = writeToFieldFromName.PropValue.ToString();
                                                            order.IsAutomatAction = true;
                                                            order.AutomatActions.Add($"Ustawiono pole własne z nazwy: {writeToFieldFromName.PropValue} z linii. SKU: {linesEdit.FirstOrDefault().Symbol}. Nazwa: {linesEdit.FirstOrDefault().Nazwa}.");
                                                        }


                                                        break;
                                                    case "RemoveChars":
                                                        // The first Data control, usually the same text used
                                                        // to select the lines, so the matched text is the
                                                        // text removed.
                                                        var rep = action.ActionControl.Where(a => a.Type == TypeControl.Data).FirstOrDefault();

                                                        foreach (var ln in linesEdit)
                                                        {
                                                            if (rep != null)
                                                            {
                                                                // Every occurrence is removed. With action 2, mode
                                                                // StartWith and text "XX", the symbol "XX12XX" is
                                                                // selected and becomes "12". Action 12 has no case
                                                                // and changes nothing.
                                                                switch (action.Action)
                                                                {
                                                                    case 1:
                                                                        ln.Nazwa = ln.Nazwa.Replace(rep.PropValue.ToString(), string.Empty);
                                                                        order.AutomatActions.Add($"Usunięto znaki z nazwy: {rep.PropValue} z linii. Obecne dane nazwy: {ln.Nazwa}. SKU: {ln.Symbol}.");
                                                                        order.IsAutomatAction = true;
                                                                        break;
                                                                    case 2:
                                                                        ln.Symbol = ln.Symbol.Replace(rep.PropValue.ToString(), string.Empty);
                                                                        order.IsAutomatAction = true;
                                                                        order.AutomatActions.Add($"Usunięto znaki z symbolu: {rep.PropValue} z linii. Obecne dane SKU: {ln.Symbol}. Nazwa: {ln.Nazwa}.");
                                                                        break;
                                                                    case 13:
                                                                        ln.EAN = ln.EAN.Replace(rep.PropValue.ToString(), string.Empty);
                                                                        order.IsAutomatAction = true;
                                                                        order.AutomatActions.Add($"Usunięto znaki z EANu: {rep.PropValue} z linii. Obecne dane EAN: {ln.EAN}. Nazwa: {ln.Nazwa}.");
                                                                        break;
                                                                }
                                                            }
                                                        }

                                                        break;
                                                    // Replaces every occurrence of the first Data
                                                    // control's text with the text of control 11.
                                                    case "ReplaceChars":
                                                        var repC = action.ActionControl.Where(a => a.Type == TypeControl.Data).FirstOrDefault();
                                                        var newRep = action.ActionControl.Where(a => a.ControlName == "txtReplace" && a.Type == TypeControl.Replace).FirstOrDefault();
                                                        // Stays empty when control 11 is absent, so the
                                                        // change then removes the text as RemoveChars does.
                                                        var nRepC = string.Empty;

                                                        if (newRep != null)
                                                        {
                                                            nRepC = newRep.PropValue.ToString();
                                                        }

                                                        foreach (var ln in linesEdit)
                                                        {
                                                            if (repC != null)
                                                            {
                                                                switch (action.Action)
                                                                {
                                                                    case 1:
                                                                        // With text "2m" and control 11 holding "2 m", the
                                                                        // name "Kabel 2m" becomes "Kabel 2 m".
                                                                        ln.Nazwa = ln.Nazwa.Replace(repC.PropValue.ToString(), nRepC);
                                                                        order.AutomatActions.Add($"Zmieniono znaki z nazwy: {repC.PropValue}  na znaki: {nRepC} z linii. Obecne dane SKU: {ln.Symbol}. Nazwa: {ln.Nazwa}.");
                                                                        order.IsAutomatAction = true;
                                                                        break;
                                                                    case 2:
                                                                        ln.Symbol = ln.Symbol.Replace(repC.PropValue.ToString(), nRepC);
                                                                        order.IsAutomatAction = true;
                                                                        order.AutomatActions.Add($"Zmieniono znaki z symbolu: {repC.PropValue}  na znaki: {nRepC} z linii. Obecne dane SKU: {ln.Symbol}. Nazwa: {ln.Nazwa}.");
                                                                        break;
                                                                    case 13:
                                                                        ln.EAN = ln.EAN.Replace(repC.PropValue.ToString(), nRepC);
                                                                        order.IsAutomatAction = true;
                                                                        order.AutomatActions.Add($"Zmieniono znaki z EANu: {repC.PropValue}  na znaki: {nRepC} z linii. Obecne dane EAN: {ln.EAN}. Nazwa: {ln.Nazwa}.");
                                                                        break;
                                                                }
                                                            }
                                                        }

                                                        break;
                                                    case "Remove":
                                                        foreach (var ln in linesEdit)
                                                        {
                                                            decimal orderSumaNetto;
                                                            orderSumaNetto = 0.00m;
                                                            // SumaNetto is text, parsed in the current culture
                                                            // on every pass, so each removal starts from the
                                                            // value the previous removal wrote. A failed parse
                                                            // leaves 0 and net and VAT are then left as they
                                                            // are.
                                                            decimal.TryParse(order.SumaNetto, out orderSumaNetto);

                                                            decimal lineGrossValue = ln.Ilosc * ln.CenaBrutto;
                                                            decimal lineNetValue = ln.Ilosc * ln.CenaNetto;

                                                            // A line with positive gross value lowers the gross
                                                            // total by its gross value. A line of zero or
                                                            // negative value also lowers the total by its gross
                                                            // value, and first stores the old total as the
                                                            // value after discount. For example, with qty 1 and
                                                            // gross -12.30, the total rises by 12.30.
                                                            if (lineGrossValue > 0)
                                                            {
                                                                order.Suma -= lineGrossValue;
                                                            }
                                                            else
                                                            {
                                                                order.WartoscPoRabacieBrutto = order.Suma;
                                                                order.Suma -= lineGrossValue;
                                                            }


                                                            order.IsAutomatAction = true;
                                                            order.Uwaga += $"{Environment.NewLine}{"Usunięto:" + ln.Nazwa}";
                                                            order.AutomatActions.Add($"Usunięto linię. SKU: {ln.Symbol}. Nazwa: {ln.Nazwa}.");

                                                            // With SumaNetto "100", Suma 123.00 and a line of
                                                            // quantity 1, net 10.00 and gross 12.30, Suma
                                                            // becomes 110.70, SumaNetto 90.00 and SumaVat 20.70,
                                                            // both written as text in the current culture.
                                                            if (orderSumaNetto > 0)
                                                            {
                                                                order.SumaNetto = (orderSumaNetto - lineNetValue).ToString();
                                                                order.SumaVat = (order.Suma - (orderSumaNetto - lineNetValue)).ToString();
                                                            }

                                                            // The loop runs over linesEdit while removing from
                                                            // the separate working list, so the enumeration is
                                                            // not disturbed.
                                                            lines.Remove(ln);

                                                            if (addLog && evLog != null)
                                                            {
                                                                evLog.WriteEntry($"Zamówienie {order.Id}. Zmieniono linię na rabat. SKU: *{ln.Symbol}*. Nazwa: *{ln.Nazwa}*. ");
                                                            }
                                                        }
                                                        break;
                                                    // Moves each matched line's gross value from the
                                                    // total into the discount. WartoscPoRabacieBrutto of
                                                    // 0 counts as not yet set.
                                                    case "Discount":
                                                        foreach (var ln in linesEdit)
                                                        {
                                                            decimal lineValue = ln.Ilosc * ln.CenaBrutto;
                                                            if (order.WartoscPoRabacieBrutto == 0)
                                                            {
                                                                // With Suma 200 and a first line worth 20,
                                                                // WartoscPoRabacieBrutto becomes 200 and Suma 180; a
                                                                // second line worth 10 then gives Suma 170 and
                                                                // WartoscPoRabacieBrutto 190.
                                                                order.WartoscPoRabacieBrutto = order.Suma;
                                                                order.Suma -= lineValue;
                                                            }
                                                            else
                                                            {
                                                                order.Suma -= lineValue;
                                                                order.WartoscPoRabacieBrutto = order.WartoscPoRabacieBrutto - lineValue;
                                                            }

                                                            lines.Remove(ln);
                                                            order.IsAutomatAction = true;
                                                            order.AutomatActions.Add($"Zamieniono linię na rabat. SKU: {ln.Symbol}. Nazwa: {ln.Nazwa}.");
                                                            order.Uwaga += $"{Environment.NewLine}{ln.Nazwa}";

                                                            if (addLog && evLog != null)
                                                            {
                                                                evLog.WriteEntry($"Zamówienie {order.Id}. Zamieniono linię na rabat. SKU: *{ln.Symbol}*. Nazwa: *{ln.Nazwa}*. ");
                                                            }
                                                        }
                                                        break;
                                                    // PayGiftCard is overwritten for each matched line,
                                                    // so the last line's value is kept. A line of
                                                    // quantity 1 and price -50 sets PayGiftCard to 50
                                                    // and raises Suma by 50.
                                                    case "PayGitfCard":
                                                        foreach (var ln in linesEdit)
                                                        {
                                                            decimal lineValue = ln.Ilosc * ln.CenaBrutto;
                                                            order.PayGiftCard = Math.Abs(lineValue);
                                                            order.Suma -= lineValue;
                                                            lines.Remove(ln);
                                                            order.Uwaga += $"{Environment.NewLine}{ln.Nazwa}";
                                                            order.IsAutomatAction = true;
                                                            order.AutomatActions.Add($"Zamieniono linię na płatność kartą podarunkową. SKU: {ln.Symbol}. Nazwa: {ln.Nazwa}.");
                                                            if (addLog && evLog != null)
                                                            {
                                                                evLog.WriteEntry($"Zamówienie {order.Id}. Zamieniono linię na płatność (GiftCard). SKU: *{ln.Symbol}*. Nazwa: *{ln.Nazwa}*. ");
                                                            }
                                                        }
                                                        break;
                                                    case "ReplaceWarehouse":
                                                        foreach (var ln in linesEdit)
                                                        {
                                                            // Only negative prices change; the price becomes 1
                                                            // whatever its size. With quantity 2 and price -5
                                                            // the price becomes 1, Suma grows by 2, and the
                                                            // total before that is stored as the value after
                                                            // discount.
                                                            if (ln.CenaBrutto < 0)
                                                            {
                                                                ln.CenaBrutto = 1;
                                                                decimal lineValue = ln.Ilosc * ln.CenaBrutto;
                                                                order.WartoscPoRabacieBrutto = order.Suma;
                                                                order.Suma += lineValue;
                                                                order.IsAutomatAction = true;
                                                                order.AutomatActions.Add($"Zamieniono linię z wartości ujemnej na dodatnią. SKU: {ln.Symbol}. Nazwa: {ln.Nazwa}.");
                                                                if (addLog && evLog != null)
                                                                {
                                                                    evLog.WriteEntry($"Zamówienie {order.Id}. Zamieniono linię z wartości ujemnej na dodatnią (ReplaceWarehouse). SKU: *{ln.Symbol}*. Nazwa: *{ln.Nazwa}*. ");
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if(addLog && evLog != null)
                                                                {
                                                                    evLog.WriteEntry($"Zamówienie {order.Id}. Wymagana wartość ujemna na linii (ReplaceWarehouse). SKU: *{ln.Symbol}*. Nazwa: *{ln.Nazwa}*. ");
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    // Lines stay in the order; only their names are
                                                    // copied. When Uwaga is empty the first name is
                                                    // written without a leading line break.
                                                    case "Voucher":
                                                        foreach (var ln in linesEdit)
                                                        {
                                                            if (string.IsNullOrEmpty(order.Uwaga))
                                                            {
                                                                order.Uwaga += ln.Nazwa;
                                                            }
                                                            else
                                                            {
                                                                order.Uwaga += $"{Environment.NewLine}{ln.Nazwa}";
                                                            }

                                                            order.AutomatActions.Add($"Dodano linię do uwag. SKU: {ln.Symbol}. Nazwa: {ln.Nazwa}.");
                                                            order.IsAutomatAction = true;
                                                            if (addLog && evLog != null)
                                                            {
                                                                evLog.WriteEntry($"Zamówienie {order.Id}. Dodano linię do uwag. SKU: *{ln.Symbol}*. Nazwa: *{ln.Nazwa}*.");
                                                            }
                                                        }
                                                        break;
                                                }
                                            }
                                        }
                                    }

                                    // Replaces the order's lines with the working copy, which
                                    // carries the removals and any added line from every handling
                                    // choice above.
                                    order.Linie.Clear();
                                    order.Linie.AddRange(lines.ToArray());
                                }
                            }
                        }
                        }
                        catch (Exception ex)
                        {
                            // The order keeps the changes made before the failure and the
                            // remaining rules for it are skipped.
                            if (evLog != null)
                            {
                                evLog.WriteEntry($"Błąd przy akcjach automatycznych (zamówieniach). Zamówienie: {order.Id}. Opis:" + ex.Message, bralaVik.Helpers.New.EventType.Error);
                            }
                        }

                        // Added whether the rules for this order succeeded or failed.
                        GoodOrders.Add(order);                        
                    }
                }
                else
                {
                    GoodOrders = orders;
                }
            }
            catch (Exception ex)
            {
                // Reached only by failures outside the per-order handler, such as a null WhatToDo;
                // the orders gathered so far are then returned.
                if (evLog != null)
                {
                    evLog.WriteEntry("Błąd przu akcjach automatycznych (zamówieniach). Opis:" + ex.Message, bralaVik.Helpers.New.EventType.Error);
                }
            }

            // When a rule fails on an order, the error is logged and that order is still returned
            // with the changes already made to it. Later orders are processed as usual.
            return GoodOrders;
        }

        /// <summary>
        /// Writes the alternative fields of a header action into the order. xNew supplies the dok
        /// type used to find target properties, while order is read and written through its own
        /// runtime type.
        /// </summary>
        public static void SetAlternativeValue(bralaVik.web.dok xNew, ActionId headAction, object order)
        {
            foreach (var alt in headAction.AlternativeFields)
            {
                // Targets are matched trimmed and lowercased; a field naming no dok property is
                // skipped.
                var notThePropOrder = xNew.GetType().GetProperties().Where(a => a.Name.Trim().ToLower() == alt.AlternativeProp.Trim().ToLower()).FirstOrDefault();

                if (notThePropOrder != null)
                {
                    // GetValue takes precedence over AlternativeValue; an entry with neither set
                    // writes nothing.
                    if (alt.GetValue != null)
                    {
                        // The source property is found on the order's runtime type, so "Suma"
                        // copies the order's Suma into the target, as action 5 does for
                        // Dok_KwotaPobrania.
                        var getValueProp = order.GetType().GetProperties().Where(a => a.Name.Trim().ToLower() == alt.GetValue.ToString().Trim().ToLower()).FirstOrDefault();
                        
                        if (getValueProp != null)
                        {
                            var x = getValueProp.GetValue(order);
                            xNew.IsAutomatAction = true;
                            xNew.AutomatActions.Add($"Ustawiono wartość pola {alt.AlternativeProp} na wartość z pola {x}.");
                            // SetValue does not convert, so the source's type must fit the target;
                            // a mismatch throws, the per-order handler in ShopOrderProcess logs
                            // it, and fields written before it stay written.
                            notThePropOrder.SetValue(order, x);
                        }
                    }
                    else if (alt.AlternativeValue != null)
                    {
                        xNew.IsAutomatAction = true;
                        xNew.AutomatActions.Add($"Ustawiono wartość pola {alt.AlternativeProp} na wartość z pola {alt.AlternativeValue}.");
                        // Written as given, so a constant such as 0m needs a target of the same
                        // type.
                        notThePropOrder.SetValue(order, alt.AlternativeValue);
                    }
                }
            }
        }

        #endregion
    }
}
