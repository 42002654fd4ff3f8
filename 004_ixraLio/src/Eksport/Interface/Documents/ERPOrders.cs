namespace ixraLio.Eksport.Interface.Documents
{
    /// <summary>
    /// ERPID to ERP NUMBER <br/>
    /// Zapamiętywana listy na której zachodzi zamiana ID na number
    /// </summary>
    public class ERPOrders
    {
        /// <summary>
        /// Numer ID ERP
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Numer zamówienia
        /// </summary>
        public string Number { get; set; }
        /// <summary>
        /// Numer faktury
        /// </summary>
        public string NumerFaktury { get; set; }
        /// <summary>
        /// Czy zamówienie zostało zamienioną w fakturę
        /// </summary>
        public bool? Czyfaktura { get; set; }


        
    }
}
