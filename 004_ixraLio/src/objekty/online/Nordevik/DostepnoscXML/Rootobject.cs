/*
 * Wraps one Class1 array in Property1; the getter returns the stored array reference, so edits to
 * its items show here.
 */
using ixraLio.objekty.online.Nordevik.DostepnoscXML;

namespace ixraLio.objekty.online.Nordevik.DostepnoscXML {
    public class Rootobject {
        #region public Class1[] Property1   { get; set; }

        private Class1[] property1Field;
        public Class1[] Property1  
        {
            get { return property1Field; }
            set { property1Field = value; }
        }
		#endregion
    }
}
