/*
 * Collects Digitland data from a local directory named in the registry settings. GetFile copies
 * the most recently written file in that directory to the given path, and GetCheck reports whether
 * the directory has any files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ixraLio.Helpers;
using Chilkat;

namespace ixraLio.objekty.online.Digitland {
    public class online {
        public string ErrMsg { get; private set; }

        private string filesDirectory;

        public online( string _registry_Logowanie, string app, string Conn, string idUstawienia ) {
            filesDirectory = rejestry.GetRejestry( idUstawienia, _registry_Logowanie, "DigitlandDir", true, Conn );
        }
        
        private FileInfo[] GetFiles() {
            var dirInfo = new DirectoryInfo( filesDirectory );
            return dirInfo.GetFiles();
        }

        public bool GetFile( string fileOut ) {
            bool isTrue = true;
            try {
                var files = GetFiles();
                if ( files.Length > 0 ) {
                    // The newest file by UTC last-write time wins. CopyTo without overwrite throws
                    // if fileOut already exists, and that message ends up in ErrMsg.
                    files.OrderByDescending( x => x.LastWriteTimeUtc ).First().CopyTo( fileOut );
                }
                else {
                    isTrue = false;
                    ErrMsg = string.Format( "Katalog '{0}' jest pusty", filesDirectory );
                }
            }
            catch ( Exception ex ) {
                isTrue = false;
                ErrMsg = ex.Message;
            }
            return isTrue;
        }

        public bool GetCheck() {
            // Unlike GetFile, this has no try block, so a missing or unreadable directory throws
            // instead of returning false.
            return GetFiles().Count() > 0;
        }
    }
}
