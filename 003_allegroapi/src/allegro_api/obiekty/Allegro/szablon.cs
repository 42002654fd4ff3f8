namespace allegro_api.obiekty.Allegro
{
    /// <summary>
    /// An offer the listing window sends to Allegro, built from the shop's template, and what the
    /// last look-up of it found.
    /// </summary>
    public partial class szablon
    {
        /// <summary>
        /// The program's working modes for Allegro, chosen on the command line (--workModeUIT,
        /// --workModeBSL, --workModeBSP, --workModeID, --workModeFA, --workModeWZ, --workModePA);
        /// Produkcja when none is given.
        /// </summary>
        public enum TrybPracy
        {
            Produkcja,
            UIT_ROBOT,
            BSL_ZALACZNIK,
            BSP_NETTO,
            ID_OBIEKTU,
            FAKTURA,
            WZ,
            PARAGON
        }

        /// <summary>
        /// The last look-up of the offer found it missing on Allegro.
        /// </summary>
        public bool NotExists { get; set; }
    }
}
