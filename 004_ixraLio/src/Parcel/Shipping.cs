/*
 * Holds the shipping catalogs (couriers, label formats, delivery types, package sizes and
 * additional services) plus helpers for choosing a courier and building a return parcel. Most
 * catalogs are lists built in code on every call. DeliveryTypes adds extra rows from the
 * ModelPackage database, and GetPackageTypes adds package rows to the shared static list from that
 * result. The catalogs are linked by integer Ids: PackageType.DeliveryTypeID points to
 * DeliveryType.Id, a courier's enum value is the carrier id, and printer label rows point to
 * PrintType.Id. CreateReturnPackage shallow-clones a parcel and swaps its sender and receiver.
 */
using ixraLio.Parcel.model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ixraLio.Parcel
{
    public class Shipping
    {
        /// <summary>
        /// The numeric values follow declaration order, None = 0 up to Furgonetka = 11. They are
        /// used as plain ints elsewhere in this class: GetCurriers exposes them as Ids,
        /// GetCurrierImage tests for 6, GetLabelType compares them with CarrierId, and
        /// DeliveryTypes casts database integers to this enum. Inserting or reordering members
        /// changes all of those numbers.
        /// </summary>
        public enum Curriers
        {
            None,
            DHL,
            DPD,
            MELLERA,
            POCZTA,
            GLS,
            CYVANO,
            OrlenPaczka,
            GEIS,
            Fedex,
            Apaczka,
            Furgonetka
        }

        /// <summary>
        /// Each PackageType belongs to one delivery type through DeliveryTypeID, which refers to
        /// the Ids in DeliveryTypes. For example, 9 is the MelleRa locker and 15 is Pocztex. The
        /// Automat and Manual rows are pseudo-sizes that GetPackageTypesID filters out. This list
        /// grows at runtime through GetPackageTypes.
        /// </summary>
        private static System.Collections.Generic.List<PackageType> lPackageTypes = new System.Collections.Generic.List<PackageType> {
                new PackageType{Id=1, DeliveryTypeID=0,Name="Nie dotyczy",SKU=string.Empty},
                new PackageType{Id=2, DeliveryTypeID=9,Name="Automatycznie",SKU="Automat"},
                new PackageType{Id=3, DeliveryTypeID=9,Name="Manualnie",SKU="Manual"},
                new PackageType{Id=4, DeliveryTypeID=9,Name="A", SKU="small"},
                new PackageType{Id=5, DeliveryTypeID=9,Name="B", SKU="medium"},
                new PackageType{Id=6, DeliveryTypeID=9,Name="C", SKU="large"},
                new PackageType{Id=7, DeliveryTypeID=10,Name="Automatycznie",SKU="Automat"},
                new PackageType{Id=8, DeliveryTypeID=10,Name="Manualnie",SKU="Manual"},
                new PackageType{Id=9, DeliveryTypeID=10,Name="A", SKU="small"},
                new PackageType{Id=10, DeliveryTypeID=10,Name="B", SKU="medium"},
                new PackageType{Id=11, DeliveryTypeID=10,Name="C", SKU="large"},
                new PackageType{Id=12, DeliveryTypeID=13,Name="Automatycznie",SKU="Automat"},
                new PackageType{Id=13, DeliveryTypeID=13,Name="Manualnie",SKU="Manual"},
                new PackageType{Id=14, DeliveryTypeID=13,Name="Gabaryt A",SKU="A"},
                new PackageType{Id=15, DeliveryTypeID=13,Name="Gabaryt B",SKU="B"},
                new PackageType{Id=16, DeliveryTypeID=14,Name="Automatycznie",SKU="Automat"},
                new PackageType{Id=17, DeliveryTypeID=14,Name="Manualnie",SKU="Manual"},
                new PackageType{Id=18, DeliveryTypeID=14,Name="Gabaryt A",SKU="A"},
                new PackageType{Id=19, DeliveryTypeID=14,Name="Gabaryt B",SKU="B"},
                new PackageType{Id=20, DeliveryTypeID=15,Name="Automatycznie",SKU="Automat"},
                new PackageType{Id=21, DeliveryTypeID=15,Name="Manualnie",SKU="Manual"},
                new PackageType{Id=22, DeliveryTypeID=15,Name="S", SKU="S"},
                new PackageType{Id=23, DeliveryTypeID=15,Name="M", SKU="M"},
                new PackageType{Id=24, DeliveryTypeID=15,Name="L", SKU="L"},
                new PackageType{Id=25, DeliveryTypeID=15,Name="XL", SKU="XL"},
                new PackageType{Id=26, DeliveryTypeID=15,Name="2XL", SKU="2XL"},
                new PackageType{Id=27, DeliveryTypeID=44,Name="Manualnie",SKU="Manual"},
                new PackageType{Id=28, DeliveryTypeID=44,Name="S", SKU="S"},
                new PackageType{Id=29, DeliveryTypeID=44,Name="M", SKU="M"},
                new PackageType{Id=30, DeliveryTypeID=44,Name="L", SKU="L"},
                new PackageType{Id=31, DeliveryTypeID=45,Name="Automatycznie", SKU="Automat"},
                new PackageType{Id=32, DeliveryTypeID=45,Name="Manualnie",SKU="Manual"},
                new PackageType{Id=33, DeliveryTypeID=46,Name="Automatycznie", SKU="Automat"},
                new PackageType{Id=34, DeliveryTypeID=46,Name="Manualnie",SKU="Manual"},
                new PackageType{Id=35, DeliveryTypeID=47,Name="Automatycznie", SKU="Automat"},
                new PackageType{Id=36, DeliveryTypeID=47,Name="Manualnie",SKU="Manual"}
            };





        /// <summary>
        /// Id/Name pair produced by GetCurriers, one per enum member. Id is the enum's int value
        /// and Name is its identifier text.
        /// </summary>
        public class CurrierList
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }

        /// <summary>
        /// Result of ChooseCurrier. When the name was not recognised, Currier keeps its default
        /// None and Prefix stays null.
        /// </summary>
        public class CurrierPrefix
        {
            public Curriers Currier { get; set; }
            public string Prefix { get; set; }
        }

        /// <summary>
        /// Template and Carrier are nullable, so "not set" is kept apart from the value 0.
        /// </summary>
        public class SavePackage
        {
            public InputParcel Package { get; set; }
            public int Id { get; set; }
            public int? Template { get; set; }
            public int? Carrier { get; set; }
        }

        /// <summary>
        /// Weight, amount, dimensions and the chosen package type of one package. SKUPackage,
        /// TypePackage and IdPackage are plain values, and nothing here checks them against the
        /// PackageType catalog.
        /// </summary>
        public class PackagePack
        {
            public bool IsSplit { get; set; }
            public int SplitId { get; set; }
            public int OrderID { get; set; }
            public decimal Weight { get; set; }
            public decimal Amount { get; set; }
            public decimal Height { get; set; }
            public decimal Width { get; set; }
            public decimal Length { get; set; }
            public string Description { get; set; }
            public string SKUPackage { get; set; }
            public string TypePackage { get; set; }
            public int IdPackage { get; set; }
        }

        /// <summary>
        /// DeliveryTypeID refers to DeliveryType.Id. Rows added by GetPackageTypes carry a negative
        /// Id equal to minus that delivery type's Id.
        /// </summary>
        public class PackageType
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public string SKU { get; set; }
            public int DeliveryTypeID { get; set; }
        }

        /// <summary>
        /// Also used by GetAdditionalServices for service options. In that list Id is only the
        /// row's position, and COD, Insurance and IsSystem keep their false defaults.
        /// </summary>
        public class DeliveryType
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public string SKU { get; set; }
            public bool COD { get; set; }
            public bool Insurance { get; set; }
            public Curriers Currier { get; set; }
            public bool IsSystem { get; set; }
        }

        /// <summary>
        /// GetLabelType compares a printer label's TypeLabel with this class's Id, not with this
        /// class's TypeLabel, so the global Id is the value that links printers to formats.
        /// </summary>
        public class PrintType
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public string SKU { get; set; }
            public int TypePrint { get; set; }

            public Curriers Currier { get; set; }
            /// <summary>
            /// The default of 1 applies only when an initializer leaves TypeLabel out. Every row in
            /// GetLabels sets it explicitly.
            /// </summary>
            public int TypeLabel { get; set; } = 1;
        }

        public static System.Drawing.Image GetCurrierImage(int id)
        {
            System.Drawing.Image img = null;
            // Id 6 is Curriers.CYVANO in the enum order, and it is the only courier with an image.
            // Every other id returns null, so callers must handle a missing image.
            switch (id)
            {
                case 6:
                    // Each call converts the resource into a new Bitmap. The caller receives its
                    // own image object and is responsible for disposing it.
                    img = (System.Drawing.Bitmap)new System.Drawing.ImageConverter().ConvertFrom(Properties.Resources.cyvano_small);
                    break;
            }
            return img;
        }

        /// <summary>
        /// Enum.GetValues yields the members sorted by value, so the list runs from None (0) to
        /// Furgonetka (11) and includes None. Name is the identifier as written, for example
        /// "OrlenPaczka", not the spaced form that ChooseCurrier also accepts.
        /// </summary>
        public static System.Collections.Generic.List<CurrierList> GetCurriers()
        {
            System.Collections.Generic.List<CurrierList> curriersList = new System.Collections.Generic.List<CurrierList>();
            foreach (Curriers curr in Enum.GetValues(typeof(Curriers)))
            {
                CurrierList curriers = new CurrierList()
                {
                    Id = (int)curr,
                    Name = curr.ToString()
                };
                curriersList.Add(curriers);
            }
            return curriersList;
        }

        /// <summary>
        /// Enum.GetName returns null for a value with no member, for example (Curriers)99. That
        /// null then appears as empty text in the label names built by GetLabelsWithCurriers.
        /// </summary>
        public static string GetCurrierName(Curriers deliveryService)
        {
            return Enum.GetName(typeof(Curriers), deliveryService);
        }

        /// <summary>
        /// Matching is exact after upper-casing, and surrounding spaces are not trimmed. For
        /// example, "Poczta Polska" becomes "POCZTA POLSKA" and maps to POCZTA with prefix
        /// "Poczta_", but " DHL" matches no case and gives None.
        /// </summary>
        public static CurrierPrefix ChooseCurrier(string deliveryName)
        {
            CurrierPrefix currierPrefix = new CurrierPrefix();

            // ToUpper uses the current culture, and a null deliveryName throws here. Names outside
            // the cases below return Currier None (0) with a null Prefix, so callers must check
            // for None before using the prefix.
            switch (deliveryName.ToUpper())
            {
                case "APACZKA":
                    currierPrefix.Currier = Curriers.Apaczka;
                    currierPrefix.Prefix = "Apaczka_";
                    break;
                case "FEDEX":
                    currierPrefix.Currier = Curriers.Fedex;
                    currierPrefix.Prefix = "Fedex_";
                    break;
                case "DPD":
                    currierPrefix.Currier = Curriers.DPD;
                    currierPrefix.Prefix = "DPD_";
                    break;
                case "DHL":
                    currierPrefix.Currier = Curriers.DHL;
                    currierPrefix.Prefix = "DHL_";
                    break;
                case "MELLERA":
                    currierPrefix.Currier = Curriers.MELLERA;
                    currierPrefix.Prefix = "Mellera_";
                    break;
                case "CYVANO":
                    currierPrefix.Currier = Curriers.CYVANO;
                    currierPrefix.Prefix = "CYVANO_";
                    break;
                case "GLS":
                    currierPrefix.Currier = Curriers.GLS;
                    currierPrefix.Prefix = "GLS_";
                    break;
                // Both the spaced and the joined spelling map to the same courier. The prefix
                // casing differs between couriers ("Mellera_", "CYVANO_"), so it has to be copied
                // exactly rather than derived from the enum name.
                case "ORLEN PACZKA":
                case "ORLENPACZKA":
                    currierPrefix.Currier = Curriers.OrlenPaczka;
                    currierPrefix.Prefix = "OrlenPaczka_";
                    break;
                case "POCZTA":
                case "POCZTA POLSKA":
                    currierPrefix.Currier = Curriers.POCZTA;
                    currierPrefix.Prefix = "Poczta_";
                    break;
                case "GEIS":
                    currierPrefix.Currier = Curriers.GEIS;
                    currierPrefix.Prefix = "GEIS_";
                    break;
                case "FURGONETKA":
                    currierPrefix.Currier = Curriers.Furgonetka;
                    currierPrefix.Prefix = "Furgonetka_";
                    break;
            }

            return currierPrefix;
        }

        /// <summary>
        /// Returns every label format except the None row, each renamed to "&lt;courier&gt; -
        /// &lt;format&gt;". For example, Id 12 becomes "DHL - Etykieta PDF na A4". Furgonetka has
        /// no formats, so it contributes nothing.
        /// </summary>
        public static System.Collections.Generic.List<PrintType> GetLabelsWithCurriers()
        {
            System.Collections.Generic.List<PrintType> lwc = new System.Collections.Generic.List<PrintType>();
            // GetLabels builds a new list on each call, so renaming p.Name here does not change
            // the names seen by any other caller of GetLabels.
            foreach (PrintType p in GetLabels().Where(a=>a.Currier!= Curriers.None))
            {
                p.Name = string.Format("{0} - {1}", GetCurrierName(p.Currier), p.Name);
                lwc.Add(p);
            }

            return lwc;
        }
        /// <summary>
        /// Picks the label format a printer is configured to use for one courier. It finds the
        /// printer row by printer key and Setting, loads that printer's label rows, and returns the
        /// first row whose TypeLabel equals the Id of one of this courier's formats. A null result
        /// with an empty errMsg means nothing matched. A non-empty errMsg means an exception was
        /// caught.
        /// </summary>
        public static PrintType GetLabelType(int? CarrierId, int Setting, string drukarka, string ConnStrEmo, out string errMsg)
        {
            PrintType printType = null;
            errMsg = string.Empty;
            try
            {
                using (ModelPackage dbo = new ModelPackage(ConnStrEmo))
                {
                    // A null CarrierId makes the lifted comparison false. A null CarrierId, a
                    // carrier of 0 (None), or an empty or "0" printer key all skip the database
                    // lookup and return null without an error message.
                    if (CarrierId > 0 && !string.IsNullOrEmpty(drukarka) && drukarka != "0")
                    {
                        // When several printer rows share the same PrintId and Setting, only the
                        // first one returned is used.
                        var printer = dbo.Printers.Where(a => a.PrintId == drukarka && a.Setting == Setting).FirstOrDefault();
                        if (printer != null)
                        {
                            // The label rows are fetched through the printer's numeric Id, not
                            // through the drukarka string that was used to find the printer.
                            var labels = dbo.Printer_Labels.Where(a => a.PrintId == printer.Id).ToList();
                            if (labels != null)
                            {
                                // The courier's formats come from the in-code catalog, so their
                                // Ids have to match the values stored in Printer_Labels.TypeLabel.
                                var ltp = GetLabelsWithCurriers().Where(a => (int)a.Currier == CarrierId).ToList();
                                if (ltp != null)
                                {
                                    // The query has no OrderBy, so if a printer has several labels
                                    // that match this courier, the one chosen depends on the order
                                    // in which the database returns the rows. For example, with
                                    // CarrierId 1 (DHL) and label rows 7 then 14, row 7 is a
                                    // CYVANO format and is skipped, and 14 returns "DHL - Etykieta
                                    // ZPL na A6".
                                    foreach (var p in labels)
                                    {
                                        var lt = ltp.Where(a => a.Id == p.TypeLabel).FirstOrDefault();
                                        if (lt != null)
                                        {
                                            printType = lt;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a failure opening the connection, is turned into a
                // message and a null result instead of being rethrown.
                errMsg = "Błąd: " + ex.Message;
                printType = null;
            }

            return printType;
        }

        public static System.Collections.Generic.List<PrintType> GetLabels()
        {
            // Ids are unique across all couriers and are the values stored and matched in
            // GetLabelType. TypeLabel is only unique within one courier; GLS, CYVANO, DPD and others
            // all reuse 1 and 2. TypePrint 0 marks PDF formats and 2 marks ZPL formats.
            System.Collections.Generic.List<PrintType> Labels = new System.Collections.Generic.List<PrintType>
            {
                new PrintType{Id = 0, Currier = Curriers.None, TypePrint = 0 ,Name = string.Format("Brak ustawienia"), SKU="None", TypeLabel=0},
                new PrintType{Id = 1, Currier = Curriers.GLS, TypePrint = 0 ,Name = string.Format("Etykieta PDF na A4, lewy, górny narożnik"), SKU="one_label_on_a4_lt_pdf", TypeLabel=1},
                new PrintType{Id = 2, Currier = Curriers.GLS, TypePrint = 0 ,Name = string.Format("Etykieta PDF na A4"), SKU="one_label_on_a4_pdf", TypeLabel=2},
                new PrintType{Id = 3, Currier = Curriers.GLS, TypePrint = 0 ,Name = string.Format("Etykieta PDF poziomo (160x100)"), SKU="roll_160x100_pdf",TypeLabel=3},
                new PrintType{Id = 4, Currier = Curriers.GLS, TypePrint = 0 ,Name = string.Format("Etykieta PDF pionowo (160x100)"), SKU="roll_160x100_vertical_pdf",TypeLabel=4},
                new PrintType{Id = 5, Currier = Curriers.GLS, TypePrint = 2, Name = string.Format("Etykieta ZPL (160x100)"), SKU="roll_160x100_zebra",TypeLabel=5},
                new PrintType{Id = 6, Currier = Curriers.GLS, TypePrint = 2, Name = string.Format("Etykieta ZPL 300 dpi (160x100) "), SKU="roll_160x100_zebra_300",TypeLabel=6},

                new PrintType{Id = 7, Currier = Curriers.CYVANO, TypePrint = 0, Name = string.Format("Etykieta PDF na A4"), SKU="PDF A4",TypeLabel=1},
                new PrintType{Id = 8, Currier = Curriers.CYVANO, TypePrint = 0, Name = string.Format("Etykieta PDF na A6"), SKU="PDF A6",TypeLabel=2},

                new PrintType{Id = 9, Currier = Curriers.DPD, TypeLabel = 1, TypePrint = 0, Name = string.Format("Etykieta PDF na A4"), SKU="A4"},
                new PrintType{Id = 10, Currier = Curriers.DPD, TypeLabel = 2, TypePrint = 0, Name = string.Format("Etykieta PDF na A6"), SKU="LBL_PRINTER"},
                new PrintType{Id = 11, Currier = Curriers.DPD, TypeLabel = 3, TypePrint = 2, Name = string.Format("Etykieta ZPL na A6"), SKU="ZEBRA"},

                new PrintType{Id = 12, Currier = Curriers.DHL, TypeLabel = 1, TypePrint = 0, Name = string.Format("Etykieta PDF na A4"), SKU="LBLP"},
                new PrintType{Id = 13, Currier = Curriers.DHL, TypeLabel = 2, TypePrint = 0, Name = string.Format("Etykieta PDF na A6"), SKU="BLP"},
                new PrintType{Id = 14, Currier = Curriers.DHL, TypeLabel = 3, TypePrint = 2, Name = string.Format("Etykieta ZPL na A6"), SKU="ZBLP"},
                new PrintType{Id = 15, Currier = Curriers.DHL, TypeLabel = 4, TypePrint = 2, Name = string.Format("Etykieta ZPL na A6 (300dpi)"), SKU="ZBLP300"},

                new PrintType{Id = 16, Currier = Curriers.MELLERA, TypePrint = 0, Name = string.Format("Etykieta PDF na A4"), SKU="label",TypeLabel=1},
                new PrintType{Id = 17, Currier = Curriers.MELLERA, TypePrint = 0, Name = string.Format("Etykieta PDF na A6"), SKU="LabelA6",TypeLabel=2},

                new PrintType{Id = 18, Currier = Curriers.POCZTA, TypePrint = 0, Name = string.Format("Etykieta PDF na A6"), SKU="LabelA6",TypeLabel=1},

                new PrintType{Id = 19, Currier = Curriers.OrlenPaczka, TypePrint = 0, Name = string.Format("Etykieta PDF na A6"), SKU="LabelA6",TypeLabel=1},

                new PrintType{Id = 20, Currier = Curriers.GEIS, TypePrint = 0, Name = string.Format("Etykieta PDF na A6"), SKU="1",TypeLabel=1},
                new PrintType{Id = 21, Currier = Curriers.GEIS, TypePrint = 2, Name = string.Format("Etykieta ZPL na A6"), SKU="3",TypeLabel=3},

                new PrintType{Id = 22, Currier = Curriers.Fedex, TypePrint = 0, Name = string.Format("Etykieta PDF na A4"), SKU="fedex_pdf_a4",TypeLabel=1},
                new PrintType{Id = 23, Currier = Curriers.Fedex, TypePrint = 0, Name = string.Format("Etykieta PDF 4x6 (A6)"), SKU="fedex_pdf_4x6",TypeLabel=2},
                new PrintType{Id = 24, Currier = Curriers.Fedex, TypePrint = 2, Name = string.Format("Etykieta ZPL 4x6 (203dpi)"), SKU="fedex_zpl_4x6_203",TypeLabel=3},
                new PrintType{Id = 25, Currier = Curriers.Fedex, TypePrint = 2, Name = string.Format("Etykieta ZPL 4x6 (300dpi)"), SKU="fedex_zpl_4x6_300",TypeLabel=4},

                new PrintType{Id = 26, Currier = Curriers.Apaczka, TypePrint = 0, Name = string.Format("Etykieta PDF na A6"), SKU="1",TypeLabel=1},
                new PrintType{Id = 27, Currier = Curriers.Apaczka, TypePrint = 2, Name = string.Format("Etykieta ZPL na A6"), SKU="3",TypeLabel=3}
            };

            // A new list is returned on every call. Callers can rename or change its entries
            // without affecting later calls, which GetLabelsWithCurriers relies on.
            return Labels;

        }

        /// <summary>
        /// Returns the built-in delivery types plus any database rows whose Id is not already used
        /// by them. This method opens a database connection on every call, and unlike GetLabelType
        /// it does not catch exceptions, so connection or query failures reach the caller.
        /// </summary>
        public static System.Collections.Generic.List<DeliveryType> DeliveryTypes(string ConnStrEmo)
        {
            // The built-in Ids run from 0 to 55 without gaps. Id 45 is the only built-in row
            // marked IsSystem = false, and no built-in row sets Insurance, so it stays false.
            System.Collections.Generic.List<DeliveryType> DeliveriesTypes = new System.Collections.Generic.List<DeliveryType>
            {
                new DeliveryType{Id = 0, Currier = Curriers.None, Name = string.Format("Brak ustawienia"), SKU="None", IsSystem = true},
                new DeliveryType{Id = 1, Currier = Curriers.DHL, Name = string.Format("DHL przesyłka krajowa"), SKU="AH", IsSystem = true},
                new DeliveryType{Id = 2, Currier = Curriers.DHL, Name = string.Format("DHL przesyłka Premium "), SKU="PR", IsSystem = true},
                new DeliveryType{Id = 3, Currier = Curriers.DHL, Name = string.Format("DHL przesyłka Connect"), SKU="EK", IsSystem = true},
                new DeliveryType{Id = 4, Currier = Curriers.DHL, Name = string.Format("DHL przesyłka International"), SKU="PI", IsSystem = true},
                new DeliveryType{Id = 5, Currier = Curriers.DHL, Name = string.Format("DHL przesyłka Connect Plus"), SKU="CP", IsSystem = true},
                new DeliveryType{Id = 6, Currier = Curriers.DHL, Name = string.Format("DHL przesyłka Connect Plus Pallet"), SKU="CM", IsSystem = true},

                new DeliveryType{Id = 7, Currier = Curriers.DPD, Name = string.Format("DPD przesyłka krajowa"), SKU="", IsSystem = true},
                new DeliveryType{Id = 8, Currier = Curriers.DPD, Name = string.Format("DPD przesyłka zagraniczna"), SKU="", IsSystem = true},

                new DeliveryType{Id = 9, Currier = Curriers.MELLERA, Name = string.Format("Przesyłka Paczkomat® - standardowa"), SKU="mellera_locker_standard", COD=false, IsSystem = true},
                new DeliveryType{Id = 10, Currier = Curriers.MELLERA, Name = string.Format("Przesyłka Paczkomat® - Allegro Paczkomat® MelleRa"), SKU="mellera_locker_allegro", COD=false, IsSystem = true},
                new DeliveryType{Id = 11, Currier = Curriers.MELLERA, Name = string.Format("Przesyłka kurierska - Allegro MiniKurier24 MelleRa"), SKU="mellera_letter_allegro", COD=false, IsSystem = true},
                new DeliveryType{Id = 12, Currier = Curriers.MELLERA, Name = string.Format("Przesyłka kurierska - Allegro Kurier24 MelleRa"), SKU="mellera_courier_allegro", COD=false, IsSystem = true},

                new DeliveryType{Id = 13, Currier = Curriers.POCZTA, Name = string.Format("Poczta Polska - Paczka Ekonomiczna"), SKU="ekonomiczna", COD=false, IsSystem = true },
                new DeliveryType{Id = 14, Currier = Curriers.POCZTA, Name = string.Format("Poczta Polska - Paczka Priorytetowa"), SKU="priorytetowa", COD=false, IsSystem = true },
                new DeliveryType{Id = 15, Currier = Curriers.POCZTA, Name = string.Format("Poczta Polska - Pocztex 2.0"), SKU="pocztex", COD=false, IsSystem = true },

                new DeliveryType{Id = 16, Currier = Curriers.GLS, Name = string.Format("GLS - Standard"), SKU="Standart", COD=false, IsSystem = true },
                new DeliveryType{Id = 17, Currier = Curriers.GLS, Name = string.Format("GLS - dostawa do 10"), SKU="10:00", COD=false, IsSystem = true },
                new DeliveryType{Id = 18, Currier = Curriers.GLS, Name = string.Format("GLS - dostawa do 12"), SKU="12:00", COD=false, IsSystem = true },
                new DeliveryType{Id = 19, Currier = Curriers.GLS, Name = string.Format("GLS - dostawa w soboty"), SKU="SAT", COD=false, IsSystem = true },
                new DeliveryType{Id = 20, Currier = Curriers.GLS, Name = string.Format("GLS - odbiór w punkcie"), SKU="SDS", COD=false, IsSystem = true },

                new DeliveryType{Id = 21, Currier = Curriers.CYVANO, Name = string.Format("CYVANO - beczka"), SKU="BEC", COD=false, IsSystem = true },
                new DeliveryType{Id = 22, Currier = Curriers.CYVANO, Name = string.Format("CYVANO - bela"), SKU="BEL", COD=false, IsSystem = true },
                new DeliveryType{Id = 23, Currier = Curriers.CYVANO, Name = string.Format("CYVANO - big bag"), SKU="BIG", COD=false, IsSystem = true },
                new DeliveryType{Id = 24, Currier = Curriers.CYVANO, Name = string.Format("CYVANO - paleta chep 1/2"), SKU="CH1", COD=false, IsSystem = true },
                new DeliveryType{Id = 25, Currier = Curriers.CYVANO, Name = string.Format("CYVANO - paleta chep 1/4"), SKU="CH2", COD=false, IsSystem = true },
                new DeliveryType{Id = 26, Currier = Curriers.CYVANO, Name = string.Format("CYVANO - paleta chep CHP"), SKU="CHP", COD=false, IsSystem = true },
                new DeliveryType{Id = 27, Currier = Curriers.CYVANO, Name = string.Format("CYVANO - colli"), SKU="COL", COD=false, IsSystem = true },
                new DeliveryType{Id = 28, Currier = Curriers.CYVANO, Name = string.Format("CYVANO - paleta DHPP"), SKU="DHP", COD=false, IsSystem = true },
                new DeliveryType{Id = 29, Currier = Curriers.CYVANO, Name = string.Format("CYVANO - kontenerek DOK"), SKU="DOK", COD=false, IsSystem = true },
                new DeliveryType{Id = 30, Currier = Curriers.CYVANO, Name = string.Format("CYVANO - pojemnik DPPL"), SKU="DPL", COD=false, IsSystem = true },
                new DeliveryType{Id = 31, Currier = Curriers.CYVANO, Name = string.Format("CYVANO - paleta EURO"), SKU="EUR", COD=false, IsSystem = true },
                new DeliveryType{Id = 32, Currier = Curriers.CYVANO, Name = string.Format("CYVANO - hobok"), SKU="HB", COD=false, IsSystem = true },
                new DeliveryType{Id = 33, Currier = Curriers.CYVANO, Name = string.Format("CYVANO - paleta jednorazowa"), SKU="JED", COD=false, IsSystem = true },
                new DeliveryType{Id = 34, Currier = Curriers.CYVANO, Name = string.Format("CYVANO - karton"), SKU="KAR", COD=false, IsSystem = true },
                new DeliveryType{Id = 35, Currier = Curriers.CYVANO, Name = string.Format("CYVANO - towar luzem"), SKU="LUZ", COD=false, IsSystem = true },
                new DeliveryType{Id = 36, Currier = Curriers.CYVANO, Name = string.Format("CYVANO - paleta inna "), SKU="PAL", COD=false, IsSystem = true },
                new DeliveryType{Id = 37, Currier = Curriers.CYVANO, Name = string.Format("CYVANO - paleta przemysłowa "), SKU="PLT", COD=false, IsSystem = true },
                new DeliveryType{Id = 38, Currier = Curriers.CYVANO, Name = string.Format("CYVANO - rolka"), SKU="ROL", COD=false, IsSystem = true },
                new DeliveryType{Id = 39, Currier = Curriers.CYVANO, Name = string.Format("CYVANO - ciężka skrzynia"), SKU="SKC", COD=false, IsSystem = true },
                new DeliveryType{Id = 40, Currier = Curriers.CYVANO, Name = string.Format("CYVANO - skrzynia"), SKU="SKR", COD=false, IsSystem = true },
                new DeliveryType{Id = 41, Currier = Curriers.CYVANO, Name = string.Format("CYVANO - wózek kwiatowy"), SKU="WCC", COD=false, IsSystem = true },
                new DeliveryType{Id = 42, Currier = Curriers.CYVANO, Name = string.Format("CYVANO - wiązka"), SKU="WIA", COD=false, IsSystem = true },
                new DeliveryType{Id = 43, Currier = Curriers.CYVANO, Name = string.Format("CYVANO - worek"), SKU="WOR", COD=false, IsSystem = true },

                new DeliveryType{Id = 44, Currier = Curriers.OrlenPaczka, Name = string.Format("Orlen Paczka"), SKU="orlen_paczka", COD=false, IsSystem = true },

                new DeliveryType{Id = 45, Currier = Curriers.DPD, Name = string.Format("DPD przesyłka krajowa (punkt odbioru)"), SKU="", IsSystem = false},

                new DeliveryType{Id = 46, Currier = Curriers.MELLERA, Name = string.Format("Przesyłka kurierska standardowa - MelleRa"), SKU="mellera_courier_standard", COD=false, IsSystem = true },
                new DeliveryType{Id = 47, Currier = Curriers.MELLERA, Name = string.Format("Przesyłka kurierska Paleta Standard - Mellera"), SKU="mellera_courier_palette", COD=false, IsSystem = true },

                new DeliveryType{Id = 48, Currier = Curriers.Fedex, Name = string.Format("FedEx paczka krajowa (Ground)"), SKU="FEDEX_GROUND", COD=false, IsSystem = true },
                new DeliveryType{Id = 49, Currier = Curriers.Fedex, Name = string.Format("FedEx paczka krajowa (Priority Overnight)"), SKU="PRIORITY_OVERNIGHT", COD=false, IsSystem = true },
                new DeliveryType{Id = 50, Currier = Curriers.Fedex, Name = string.Format("FedEx paczka międzynarodowa (International Priority)"), SKU="INTERNATIONAL_PRIORITY", COD=false, IsSystem = true },
                new DeliveryType{Id = 51, Currier = Curriers.Fedex, Name = string.Format("FedEx paczka międzynarodowa (International Economy)"), SKU="INTERNATIONAL_ECONOMY", COD=false, IsSystem = true },
                new DeliveryType{Id = 52, Currier = Curriers.Fedex, Name = string.Format("FedEx paleta krajowa (1 Day Freight)"), SKU="FEDEX_1_DAY_FREIGHT", COD=false, IsSystem = true },
                new DeliveryType{Id = 53, Currier = Curriers.Fedex, Name = string.Format("FedEx paleta krajowa (2 Day Freight)"), SKU="FEDEX_2_DAY_FREIGHT", COD=false, IsSystem = true },
                new DeliveryType{Id = 54, Currier = Curriers.Fedex, Name = string.Format("FedEx paleta międzynarodowa (International Priority Freight)"), SKU="INTERNATIONAL_PRIORITY_FREIGHT", COD=false, IsSystem = true },
                new DeliveryType{Id = 55, Currier = Curriers.Fedex, Name = string.Format("FedEx paleta międzynarodowa (International Economy Freight)"), SKU="INTERNATIONAL_ECONOMY_FREIGHT", COD=false, IsSystem = true },

            };

            // The context is disposed when the block ends, after the rows have been copied into
            // new DeliveryType objects, so the returned list does not depend on the open context.
            using (ModelPackage dbo = new ModelPackage(ConnStrEmo))
            {

                var tmp = dbo.DeliveryTypes.ToList();

                if (tmp != null && tmp.Count() > 0)
                {
                    foreach (var item in tmp)
                    {
                        // A built-in row always takes precedence. For example, a database row with
                        // Id 16 is ignored in favour of "GLS - Standard", while a database row
                        // with Id 60 is appended. Each lookup scans the whole list, so the cost
                        // grows with both list sizes.
                        var tt = DeliveriesTypes.Where(a => a.Id == item.Id).FirstOrDefault();
                        if (tt == null)
                        {
                            // The database integer is cast straight to Curriers. A number with no
                            // matching member is kept as a bare value and later prints as a
                            // number, or as null through GetCurrierName.
                            DeliveriesTypes.Add(new DeliveryType() { Id = item.Id, Currier = (Shipping.Curriers)item.Currier, Name = item.Name, SKU = item.SKU, COD = item.COD, Insurance = item.Insurance, IsSystem = item.IsSystem });
                        }
                    }
                }
            }
            // The built-in rows come first, in Id order, followed by the database rows in the
            // order the query returned them.
            return DeliveriesTypes;
        }

        /// <summary>
        /// Additional service options per courier. Nothing is read from the database, and a new
        /// list is built on every call.
        /// </summary>
        public static System.Collections.Generic.List<DeliveryType> GetAdditionalServices()
        {
            // Ids come from i++ in initializer order, so the rows are numbered 0 to 21 by
            // position. Inserting a row in the middle renumbers every row after it.
            int i = 0;
            var tmp = new System.Collections.Generic.List<DeliveryType> 
            {
                new DeliveryType{Id = i++, Currier = Curriers.None, Name = string.Format("Brak ustawienia"), SKU="None"},

                new DeliveryType{Id = i++, Currier = Curriers.CYVANO, Name = string.Format("Wniesienie"), SKU="StdWniesienie2"},
                new DeliveryType{Id = i++, Currier = Curriers.CYVANO, Name = string.Format("Awizacja sms do odbiorcy"), SKU="StdAwizacjaSms"},
                new DeliveryType{Id = i++, Currier = Curriers.CYVANO, Name = string.Format("Preawizacja - email do nadawcy lub/i odbiorcy"), SKU="RohligZatwierdzeniePowiadomienie"},
                new DeliveryType{Id = i++, Currier = Curriers.CYVANO, Name = string.Format("Przedział czasowy: 08:00 – 11:00"), SKU="NGD01"},
                new DeliveryType{Id = i++, Currier = Curriers.CYVANO, Name = string.Format("Przedział czasowy: 16:00 – 18:00"), SKU="NGD02"},
                new DeliveryType{Id = i++, Currier = Curriers.CYVANO, Name = string.Format("Przedział czasowy: 18:00 – 21:00"), SKU="NGD03"},
                new DeliveryType{Id = i++, Currier = Curriers.CYVANO, Name = string.Format("Paleciak"), SKU="StdPaleciak"},
                new DeliveryType{Id = i++, Currier = Curriers.CYVANO, Name = string.Format("Winda"), SKU="RohligWinda"},

                new DeliveryType{Id = i++, Currier = Curriers.MELLERA, Name = string.Format("Powiadomienie o przesyłce via SMS"), SKU="sms"},
                new DeliveryType{Id = i++, Currier = Curriers.MELLERA, Name = string.Format("Powiadomienie o przesyłce via e-mail"), SKU="email"},
                new DeliveryType{Id = i++, Currier = Curriers.MELLERA, Name = string.Format("Doręczenie sobota"), SKU="saturday"},
                new DeliveryType{Id = i++, Currier = Curriers.MELLERA, Name = string.Format("Doręczenie od 17"), SKU="dor1720"},

                new DeliveryType{Id = i++, Currier = Curriers.DHL, Name = string.Format("Paleta"), SKU="PALLET"},
                new DeliveryType{Id = i++, Currier = Curriers.DHL, Name = string.Format("Paczka niestandardowa"), SKU="NONSTANDARD"},

                new DeliveryType{Id = i++, Currier = Curriers.GEIS, Name = string.Format("Awizacja telefoniczna"), SKU="PHO"},
                new DeliveryType{Id = i++, Currier = Curriers.GEIS, Name = string.Format("Awizacja sms"), SKU="SMS"},

                new DeliveryType{Id = i++, Currier = Curriers.Apaczka, Name = string.Format("Powiadomienie SMS (opcja 31)"), SKU="31"},
                new DeliveryType{Id = i++, Currier = Curriers.Apaczka, Name = string.Format("ROD - zwrot dokumentów (opcja 11)"), SKU="11"},
                new DeliveryType{Id = i++, Currier = Curriers.Apaczka, Name = string.Format("Dostawa w sobotę (opcja 19)"), SKU="19"},
                new DeliveryType{Id = i++, Currier = Curriers.Apaczka, Name = string.Format("Dostawa w godzinach (opcja 25)"), SKU="25"},
                new DeliveryType{Id = i++, Currier = Curriers.Apaczka, Name = string.Format("Ostrożnie (opcja 58)"), SKU="58"},
            };

            // Apaczka options use the option number as their SKU, for example "31" for SMS
            // notification.
            return tmp;
        }

        /// <summary>
        /// Makes sure every delivery type has at least one package row. A delivery type with no row
        /// gets a "Manualnie"/"Manual" row whose Id is minus its delivery type Id. For example, GLS
        /// Standard (16) gets PackageType Id -16. A second call finds that row and adds nothing
        /// more.
        /// </summary>
        public static System.Collections.Generic.List<PackageType> GetPackageTypes(string ConnStrEmo)
        {
            // The local variable has the same name as the static field and refers to the same
            // list. The Add below therefore changes the shared catalog, and added rows remain for
            // the life of the process, whichever connection string supplied them.
            System.Collections.Generic.List<PackageType> lPackageTypes = Shipping.lPackageTypes;
            var listDeliveryTypes = DeliveryTypes(ConnStrEmo);
            foreach (var item in listDeliveryTypes)
            {
                // Delivery type 0 already has the "Nie dotyczy" row (Id 1), so no row with Id 0 is
                // ever generated.
                var tt = lPackageTypes.Where(a => a.DeliveryTypeID == item.Id).FirstOrDefault();
                if (tt == null)
                {
                    lPackageTypes.Add(new PackageType() { Id = -1 * item.Id, DeliveryTypeID = item.Id, Name = "Manualnie", SKU = "Manual" });
                }
            }
            // The live static list is returned, not a copy, so a caller that changes it changes
            // the catalog for every other caller too.
            return lPackageTypes;
        }

        /// <summary>
        /// Returns the real sizes for one delivery type by removing the Automat and Manual rows.
        /// For example, 9 gives Ids 4, 5 and 6 (A, B, C), and 44 gives 28, 29 and 30. Types 45, 46
        /// and 47, and any type that only has a generated row such as 16, give an empty list.
        /// </summary>
        public static System.Collections.Generic.List<PackageType> GetPackageTypesID(int DeliveryTypeID, string ConnStr)
        {
            // GetPackageTypes runs first, so every call also queries the database and may add rows
            // to the static list before the filter is applied.
            return GetPackageTypes(ConnStr).Where(a => a.DeliveryTypeID == DeliveryTypeID && (a.SKU.ToUpper() != "MANUAL" && a.SKU.ToUpper() != "AUTOMAT")).ToList();
        }




        /// <summary>
        /// Copies only public instance properties that have both a getter and a setter, and copies
        /// no fields. Reference-typed properties end up pointing to the same objects as in source.
        /// Properties without a setter keep whatever value T's parameterless constructor gives
        /// them.
        /// </summary>
        public static T ShallowClone<T>(T source) where T : new()
        {
            // For a reference type this returns null. For a value type the comparison is never
            // true, so this line has no effect.
            if (source == null) return default(T);

            var type = typeof(T);
            var clone = new T();

            // Properties are found through typeof(T), the compile-time type. If source is really a
            // derived type, properties declared only on that derived type are not copied, and the
            // clone is always a plain T.
            foreach (var prop in type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                                     .Where(p => p.CanRead && p.CanWrite))
            {
                var value = prop.GetValue(source, null);
                prop.SetValue(clone, value, null);
            }

            return clone;
        }


        /// <summary>
        /// Builds a return shipment: a shallow copy of original with the sender and receiver
        /// swapped and "/RET" added to the reference. Every other property refers to the same
        /// objects as in original, so changing a nested object through the return package also
        /// changes it in original.
        /// </summary>
        public static InputParcel CreateReturnPackage(InputParcel original)
        {
            if (original == null) return null;

            // The clone is made first so that only the three properties assigned below differ.
            // Those assignments put new address objects on the clone and leave the original's
            // Shipper and Receiver untouched.
            InputParcel returnPackage = Shipping.ShallowClone(original);
            // The new sender is built from the old receiver but keeps the old sender's AccountNr,
            // which becomes null when original has no Shipper. A null Receiver gives a null
            // Shipper.
            returnPackage.Shipper = MapReceiverToShipper(original.Receiver, original.Shipper?.AccountNr);
            returnPackage.Receiver = MapShipperToReceiver(original.Shipper);
            // For example, "ZAM123" becomes "ZAM123/RET". A null Reference concatenates as empty
            // and gives "/RET".
            returnPackage.Reference = original.Reference + "/RET";
            return returnPackage;
        }


        /// <summary>
        /// TaxID falls back to an empty string when it is null. The company name is used unless it
        /// is null or whitespace, in which case the person's name is used. Receiver-only fields
        /// such as IsCompany, addressType and the packstation fields are dropped.
        /// </summary>
        public static ShipperName MapReceiverToShipper(ReceiverAddress r, string accountNr)
        {
            if (r == null) return null;

            return new ShipperName
            {
                TaxID = r.TaxID ?? string.Empty,
                country = r.country,
                name = string.IsNullOrWhiteSpace(r.CompanyName) ? r.name : r.CompanyName,
                postalCode = r.postalCode,
                city = r.city,
                street = r.street,
                houseNumber = r.houseNumber,
                apartmentNumber = r.apartmentNumber,
                contactPerson = r.contactPerson,
                contactPhone = r.contactPhone,
                contactEmail = r.contactEmail,
                AccountNr = accountNr
            };
        }

        /// <summary>
        /// The result is always marked as a company of address type "DEFAULT", with the packstation
        /// fields cleared. AccountNr is not carried over. name joins the sender's name and contact
        /// person with a space, for example "Sklep" and "Biuro" give "Sklep Biuro". A null
        /// contactPerson leaves a trailing space.
        /// </summary>
        public static ReceiverAddress MapShipperToReceiver(ShipperName s)
        {
            if (s == null) return null;

            return new ReceiverAddress
            {
                TaxID = s.TaxID ?? string.Empty,
                IsCompany = true,
                CompanyName = s.name,
                addressType = "DEFAULT",
                country = s.country,
                isPackstation = null,
                isPostfiliale = null,
                postnummer = null,
                name = s.name + " " + s.contactPerson,
                postalCode = s.postalCode,
                city = s.city,
                street = s.street,
                houseNumber = s.houseNumber,
                apartmentNumber = s.apartmentNumber,
                contactPerson = s.contactPerson,
                contactPhone = s.contactPhone,
                contactEmail = s.contactEmail
            };
        }
    }
}
