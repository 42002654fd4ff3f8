/*
 * Holds a user's id, login, first name and last name, which XML serialization writes as the
 * elements u_Id, u_User, u_Imie and u_Nazwisko.
 */
namespace ixraLio.ERP
{
    public class usr
    {
        /// <summary>
        /// Strings start empty rather than null, so an unset value is still written as an empty
        /// element.
        /// </summary>
        private string u_User = string.Empty;
        private string u_Imie = string.Empty;
        private string u_Nazwisko = string.Empty;
        private int u_Id;

        [System.Xml.Serialization.XmlElement("u_Id")]
        public int Id {
            get { return u_Id; }
            set { u_Id = value; }
        }
        [System.Xml.Serialization.XmlElement("u_User")]
        public string User {
            get { return u_User; }
            set { u_User = value; }
        }
        [System.Xml.Serialization.XmlElement("u_Imie")]
        public string Imie {
            get { return u_Imie; }
            set { u_Imie = value; }
        }
        [System.Xml.Serialization.XmlElement("u_Nazwisko")]
        public string Nazwisko {
            get { return u_Nazwisko; }
            set { u_Nazwisko = value; }
        }
    }
}
