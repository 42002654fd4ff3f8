using System.Windows.Forms;

namespace ixraLio.formatki.ListaPlikow
{
    /// <summary>
    /// Tworzy formatkę danych dystrybutorów otwieraną z listy plików (ac_pliki).
    /// </summary>
    public interface IDystrybutorzyFormCreator
    {
        Form CreateDystrybutorzyForm(string connStr, int sklep, bralaVik.Helpers.New.EventLogHelper evLog);
    }
}
