using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.ProKat
{
    partial class Hebe : IProKat
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public Hebe()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.ErrMsg = string.Empty;
        }
    }
}
