namespace ixraLio.AutomaticAction
{
    /// <summary>
    /// Określa czy jest to połączenie zwracane czy zdarzenie
    /// </summary>
    public enum TypeConn
    {
        /// <summary>
        /// Po wykonaniu akcji wywowłano zdarzenie (nie wpływa na działanie akcji
        /// </summary>
        Event = 1,

        /// <summary>
        /// Po wykonaniu se akcji wywoływana jest następna akcja
        /// </summary> 
        Action = 2,
    }
}
