/*
 * Handles the Delta supplier feeds. DeltaConnector turns a downloaded XML feed into row lists in
 * one of two layouts. The online class downloads the product XML and the CSV price list over
 * Chilkat HTTP from links read from registry settings in its constructor. Its methods return false
 * and set ErrMsg on failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Chilkat;
using ixraLio.Helpers;

namespace ixraLio.objekty.online.Delta {
    internal class DeltaConnector {
        public List<DuzyXML.table_dataRow> PrzetworzDuzyXML( string file ) {
            return ConversionHelper.XMLToObject<DuzyXML.table_data>( file ).row;
        }

        public List<DuzyXMLNowy.table_dataRow> PrzetworzDuzyXMLNowy( string file ) {
            return ConversionHelper.XMLToObject<DuzyXMLNowy.table_data>( file ).row;
        }
    }

    public class online {
        /// <summary>
        /// Set only on failure paths, so it is meaningful only after a method returns false.
        /// </summary>
        public string ErrMsg { get; private set; }

        private string linkXml;
        private string linkCsvCennik;

        /// <summary>
        /// Both links are read once here, so later changes to the settings do not affect an
        /// existing instance.
        /// </summary>
        public online( string _registry_Logowanie, string app, string Conn, string idUstawienia ) {
            linkXml = rejestry.GetRejestry( idUstawienia, _registry_Logowanie, "DeltaXml", true, Conn );
            linkCsvCennik = rejestry.GetRejestry( idUstawienia, _registry_Logowanie, "DeltaCsvCennik", true, Conn );
        }

        /// <summary>
        /// Unlocks Chilkat on every call; an unlock failure returns false with a fixed message
        /// before any download starts. A failed download reports Chilkat's LastErrorText, and an
        /// exception reports its message.
        /// </summary>
        public bool GetXml( string _file ) {
            bool isTrue = true;

            try {
                using ( Chilkat.Http URLDownload = new Chilkat.Http() ) {
                    if ( !ChilkatUnlock.UnlockComponent( "CHILKAT_UNLOCK_CODE" ) ) {
                        this.ErrMsg = "Błąd Chilkat";
                        return false;
                    }

                    if ( URLDownload.Download( linkXml, _file ) )
                        return true;

                    this.ErrMsg = URLDownload.LastErrorText;
                    return false;
                }
            }
            catch ( Exception ex ) {
                ErrMsg = ex.Message;
                isTrue = false;
            }

            return isTrue;
        }

        /// <summary>
        /// Follows the same flow as GetXml, but downloads from the price-list link.
        /// </summary>
        public bool GetCsvCennik( string _file ) {
            bool isTrue = true;

            try {
                using ( Chilkat.Http URLDownload = new Chilkat.Http() ) {
                    if ( !ChilkatUnlock.UnlockComponent( "CHILKAT_UNLOCK_CODE" ) ) {
                        this.ErrMsg = "Błąd Chilkat";
                        return false;
                    }

                    if ( URLDownload.Download( linkCsvCennik, _file ) )
                        return true;

                    this.ErrMsg = URLDownload.LastErrorText;
                    return false;
                }
            }
            catch ( Exception ex ) {
                ErrMsg = ex.Message;
                isTrue = false;
            }

            return isTrue;
        }

        /// <summary>
        /// Tests connectivity by downloading the XML into a fresh temp file and then deleting it,
        /// so only the success flag remains.
        /// </summary>
        public bool GetCheck() {
            string tmp_plik = Path.GetTempFileName();

            bool isTrue = this.GetXml( tmp_plik );

            File.Delete( tmp_plik );

            return isTrue;
        }
    }
}
