using System;
using System.Windows.Forms;

namespace wapro2sklep
{
    public partial class Form1 : Form
    {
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
    }
}
