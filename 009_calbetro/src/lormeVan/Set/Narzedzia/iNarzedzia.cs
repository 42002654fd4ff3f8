namespace lormeVan.Set.Narzedzia
{
    /// <summary>
    /// Updates the structure of the program's database (its procedures and tables) on the
    /// caller's connection and transaction.
    /// </summary>
    public interface iNarzedzia
    {
        string ErrMsg { get; set; }

        object Conn { get; set; }

        object Trans { get; set; }

        /// <summary>
        /// When set, scripts that make triggers are left out.
        /// </summary>
        bool CzyTrigery { get; set; }

        bool Execute(Dane Struktura);
    }

    /// <summary>
    /// The structure to update; the update runs its own fixed scripts and reads nothing of it.
    /// </summary>
    public class Dane
    {
    }
}
