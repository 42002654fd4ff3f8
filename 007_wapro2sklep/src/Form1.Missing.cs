using System;
using System.Windows.Forms;
using wapro2sklep.model;

namespace wapro2sklep
{
    /// <summary>
    /// Members the other pieces of Form1 use and do not hold.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// The name the program gives itself to the web service and to Allegro.
        /// </summary>
        private const string ProgramName = "wapro2sklep";

        /// <summary>
        /// The ERP's name of the payment the Allegro windows book orders under; none is set, so
        /// they use their own.
        /// </summary>
        private readonly string erpNazwaPlatnosci = string.Empty;

        /// <summary>
        /// The web address the version window's "WWW" link opens: the service address the
        /// messages of Form1.10 name.
        /// </summary>
        public static string domena = "https://bezpieczna-nazwa-sklepu.pl";

        /// <summary>
        /// Checks the licence of a module (the licence entry named by module, program number
        /// software) the way CheckLicense checks the main one: the stored date must reach the date
        /// the licence service gives. Any failure, an unreachable service included, means no
        /// licence.
        /// </summary>
        public static ResultLicense SprawdzLicencjeModule(string module, int software)
        {
            var result = new ResultLicense();
            try
            {
                bralaVik.Rejestry.Helpers.Licencja licencja = uLicencjaModule(module);
                DateTime date = ParseLicenseDate(licencja.Data);
                DateTime data = ixraLio.objekty.licencje.GetDate(software, licencja);
                if (date >= data.Date)
                {
                    result.IsLicense = true;
                    result.Url = licencja.Webserwis;
                }
            }
            catch (Exception)
            {
                result.IsLicense = false;
            }
            return result;
        }

        /// <summary>
        /// Matches a stored menu entry against the top-level menu item whose name hashes to SK
        /// (MakeMenu).
        /// </summary>
        private sealed class cc
        {
            public string SK;

            public bool zb(ViewModelAppMenuCheck entry)
            {
                return entry.Id == SK;
            }
        }

        /// <summary>
        /// Matches a stored menu entry against the drop-down item whose name hashes to SK2
        /// (MakeMenu).
        /// </summary>
        private sealed class cd
        {
            public string SK2;

            public bool zc(ViewModelAppMenuCheck entry)
            {
                return entry.Id == SK2;
            }
        }
    }
}
