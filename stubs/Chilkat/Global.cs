// Stand-in for Chilkat.Global of the Chilkat .NET library (no registry serves it).
// UnlockBundle is the library's licence check: no key is made, so it unlocks nothing and always
// answers false, with the reason in LastErrorText/LastErrorXml.
namespace Chilkat
{
    public class Global
    {
        private readonly CkLog log = new CkLog();

        public bool UnlockBundle(string unlockCode)
        {
            log.Begin("UnlockBundle");
            log.Error("No licence: this build holds no Chilkat unlock code, the component stays locked.");
            return log.End(false);
        }

        public string LastErrorText => log.Text;
        public string LastErrorXml => log.Xml;
    }
}
