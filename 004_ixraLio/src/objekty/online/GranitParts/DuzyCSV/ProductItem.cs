/*
 * Holds one row of a wide flat record as eighty string properties, with no logic, attributes or
 * map of its own. Column groups show up only as name prefixes. Values are kept as raw text, so any
 * parsing, trimming or type conversion falls to the code that reads the object. It shares its
 * class name with the ProductItem in the AttributesCSV namespace, so code that uses both must
 * qualify at least one of them.
 */
using System;

namespace ixraLio.objekty.online.GranitParts.DuzyCSV
{
    public class ProductItem
    {
        /// <summary>
        /// Sort values are strings, so ordinal ordering puts "10" before "9"; convert them to
        /// numbers before sorting if they hold numbers.
        /// </summary>
        public String DE_KAPITEL_KAP_SORT { get; set; }
        public String DE_KAPITEL_KAP_BEZ { get; set; }
        public String DE_KAPITEL_KAP_IMAGE { get; set; }
        public String DE_PRODUKTGRUPPE_PG_SORT { get; set; }
        public String DE_PRODUKTGRUPPE_PG_BEZ { get; set; }
        public String DE_PRODUKTGRUPPE_PG_IMAGE { get; set; }
        public String DE_ARTIKELGRUPPE_AG_SORT { get; set; }
        public String DE_ARTIKELGRUPPE_AG_BEZ { get; set; }
        public String DE_ARTIKELGRUPPE_AG_IMAGE { get; set; }
        public String DE_HAUPTARTIKEL_HA_SORT { get; set; }
        public String DE_HAUPTARTIKEL_HA_BEZ { get; set; }
        public String DE_HAUPTARTIKEL_HA_INTROHEAD { get; set; }
        public String DE_HAUPTARTIKEL_HA_INTROTEXT { get; set; }
        public String DE_HAUPTARTIKEL_HA_FOTO_Web { get; set; }
        public String DE_UNTERGRUPPE_UG_SORT { get; set; }
        public String DE_UNTERGRUPPE_UG_HEADLINE { get; set; }
        public String DE_UNTERGRUPPE_UG_TEXT { get; set; }
        public String DE_UNTERGRUPPE_UG_TYPEN { get; set; }
        /// <summary>
        /// HEAD01 to HEAD13 are thirteen separate slots, the same count as AP_V01 to AP_V13; a
        /// fourteenth needs a new property here, since there is no collection.
        /// </summary>
        public String DE_UNTERGRUPPE_UG_HEAD01 { get; set; }
        public String DE_UNTERGRUPPE_UG_HEAD02 { get; set; }
        public String DE_UNTERGRUPPE_UG_HEAD03 { get; set; }
        public String DE_UNTERGRUPPE_UG_HEAD04 { get; set; }
        public String DE_UNTERGRUPPE_UG_HEAD05 { get; set; }
        public String DE_UNTERGRUPPE_UG_HEAD06 { get; set; }
        public String DE_UNTERGRUPPE_UG_HEAD07 { get; set; }
        public String DE_UNTERGRUPPE_UG_HEAD08 { get; set; }
        public String DE_UNTERGRUPPE_UG_HEAD09 { get; set; }
        public String DE_UNTERGRUPPE_UG_HEAD10 { get; set; }
        public String DE_UNTERGRUPPE_UG_HEAD11 { get; set; }
        public String DE_UNTERGRUPPE_UG_HEAD12 { get; set; }
        public String DE_UNTERGRUPPE_UG_HEAD13 { get; set; }
        public String DE_UNTERGRUPPE_UG_IMAGE_WEB { get; set; }
        /// <summary>
        /// Each of the four prefix groups has its own _Ebene_ausblenden column; as strings, these
        /// carry no boolean meaning until the reader interprets them.
        /// </summary>
        public String DE_PRODUKTGRUPPE_PG_Ebene_ausblenden { get; set; }
        public String DE_ARTIKELGRUPPE_AG_Ebene_ausblenden { get; set; }
        public String DE_HAUPTARTIKEL_HA_Ebene_ausblenden { get; set; }
        public String DE_UNTERGRUPPE_UG_Ebene_ausblenden { get; set; }
        public String AP_SORT { get; set; }
        public String AP_BESTNR { get; set; }
        public String AP_ASW { get; set; }
        public String AP_BENENNUNG { get; set; }
        public String AS_BENENNUNG { get; set; }
        public String AP_VERGLEICHSNR { get; set; }
        public String AP_VPE { get; set; }
        public String AP_V01 { get; set; }
        public String AP_V02 { get; set; }
        public String AP_V03 { get; set; }
        public String AP_V04 { get; set; }
        public String AP_V05 { get; set; }
        public String AP_V06 { get; set; }
        public String AP_V07 { get; set; }
        public String AP_V08 { get; set; }
        public String AP_V09 { get; set; }
        public String AP_V10 { get; set; }
        public String AP_V11 { get; set; }
        public String AP_V12 { get; set; }
        public String AP_V13 { get; set; }
        public String AP_FOTO { get; set; }
        public String AP_ZEICHNUNG { get; set; }
        public String AP_Bildunterschrift1 { get; set; }
        public String AP_Bildunterschrift2 { get; set; }
        public String DE_ARTIKELSTAMM_AS_MARKE { get; set; }
        public String AP_Motortypen { get; set; }
        public String AP_Motor_Nr { get; set; }
        public String AP_Info { get; set; }
        public String AP_TYPEN { get; set; }
        public String AP_BILDNUMMER { get; set; }
        public String AP_STOERER { get; set; }
        /// <summary>
        /// Each of these holds one string, so the consumer must split out any entries packed into
        /// it.
        /// </summary>
        public String ALL_IMAGES { get; set; }
        public String ALL_DRAWINGS { get; set; }
        /// <summary>
        /// INDEX and CATALOGNUMBER also appear, under the same names, on the AttributesCSV row
        /// type.
        /// </summary>
        public String INDEX { get; set; }
        public String WARENGRP { get; set; }
        public String ZUBEHOR { get; set; }
        public String KAT_NAME { get; set; }
        public String DE_HAUPTARTIKEL_HA_PASSEND_FUER { get; set; }
        public String AP_Ausfuehrung { get; set; }
        public String CATALOGNUMBER { get; set; }
        public String ERP_EAN { get; set; }
        public String DE_ARTIKELSTAMM_AS_Spedition { get; set; }
        public String ASW_WARENART { get; set; }
        /// <summary>
        /// This value is text; parse it with an explicit culture, because "1,5" and "1.5" convert
        /// differently under comma-decimal and dot-decimal cultures.
        /// </summary>
        public String AP_GEWICHT { get; set; }
    }
}
