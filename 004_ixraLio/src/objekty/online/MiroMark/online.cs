/*
 * Supplies the product CSV from a file path kept in settings instead of downloading it. The path
 * is read once at construction; GetCheck only confirms it is filled in, and GetDuzyCSV copies that
 * file's text to the caller's path.
 */
using System;
using System.IO;

namespace ixraLio.objekty.online.MiroMark
{
    class online
    {
        public string ErrMsg
        {
            get
            {
                return errMsg;
            }

            set
            {
                errMsg = value;
            }
        }

        private string errMsg = string.Empty;

        public string sciezkaProdukty = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            sciezkaProdukty = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MiroMarkSciezkaProdukty", true, Conn);

        }

        public bool GetDuzyCSV(string _file)
        {
            if (String.IsNullOrWhiteSpace(sciezkaProdukty))
            {
                ErrMsg = "Ścieżka do pliku z produktami nie jest uzupełniona. Uzupełnij w celu przetworzenia oferty.";
                return false;
            }
            // This step is not wrapped in try, so a missing or locked source file throws to the
            // caller instead of setting ErrMsg.
            File.WriteAllText(_file, File.ReadAllText(sciezkaProdukty));
            return true;
        }

        public bool GetCheck()
        {
            if (String.IsNullOrWhiteSpace(sciezkaProdukty))
            {
                ErrMsg = "Ścieżka do pliku z produktami nie jest uzupełniona. Uzupełnij w celu przetworzenia oferty.";
                return false;
            }
            // Checks only that a path is set, not that the file exists or can be read.
            return true;
        }
    }
}
