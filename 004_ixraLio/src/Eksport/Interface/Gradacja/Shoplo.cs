/*
 * Gradation export adapter for the Shoplo shop engine, combining the inherited Shoplo connection
 * and input handling with the IGradacja contract.
 */
namespace ixraLio.Eksport.Interface.Gradacja
{
    class Shoplo : objekty.ShopEngines.Shoplo.ShoploConnectableWithInput, IGradacja
    {
        private output wyjscie;
        private string errMsg;
        public output Wyjscie { get { return wyjscie; } set { wyjscie = value; } }
        public string ErrMsg { get { return errMsg; } set { errMsg = value; } }
        public System.Collections.Generic.List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }

        public Shoplo()
            : base()
        {
            // The input and output objects are both created up front, so callers can fill Wejscie
            // and read Wyjscie without null checks.
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Dokladnie()
        {
            ErrMsg = "NOT IMPLEMENTED";
            return false;
        }

        public bool Szybko(string xml)
        {
            ErrMsg = "NOT IMPLEMENTED";
            return false;
        }
    }
}
