/*
 * An IParametr implementation whose members do no work. Each member, including Czysc, Export and
 * IsImplemented, sets ErrMsg to the same fixed message and returns false, except Pobierz, which
 * returns an empty list. The reason is reported only through ErrMsg; evLog is created but never
 * filled, so callers that check only evLog see an empty list.
 */
using bralaVik.Helpers.New;
using ixraLio.ERP.web;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Parametr
{
    class NotImplemented : IParametr
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        public NotImplemented()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
        }
        public bool Czysc()
        {
            ErrMsg = "Funkcja nie została jeszcze zaimplementowana.";
            return false;
        }

        public bool Dokladnie()
        {
            ErrMsg = "Funkcja nie została jeszcze zaimplementowana.";
            return false;
        }

        public bool Dokladnie(List<ParametrHelper> parametry)
        {
            ErrMsg = "Funkcja nie została jeszcze zaimplementowana.";
            return false;
        }

        /// <summary>
        /// The ref argument is left unchanged.
        /// </summary>
        public bool Export(ref parametry _raport)
        {
            ErrMsg = "Funkcja nie została jeszcze zaimplementowana.";
            return false;
        }

        /// <summary>
        /// Returns false for any webserwis value; the argument is not read.
        /// </summary>
        public bool IsImplemented(string webserwis)
        {
            ErrMsg = "Funkcja nie została jeszcze zaimplementowana.";
            return false;
        }

        public List<Parametr> Pobierz()
        {
            ErrMsg = "Funkcja nie została jeszcze zaimplementowana.";
            return new List<Parametr>();
        }

        public bool Szybko(string xmlString)
        {
            ErrMsg = "Funkcja nie została jeszcze zaimplementowana.";
            return false;
        }
    }
}
