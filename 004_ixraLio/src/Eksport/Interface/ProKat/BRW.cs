using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.ProKat
{
    partial class BRW : IProKat
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
    }
}
