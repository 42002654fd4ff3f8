using System;

namespace bralaVik.web
{
    /// <summary>
    /// A row of the list of orders waiting for import: the order, its state in the ERP and what
    /// changed since it was last downloaded.
    /// </summary>
    public class OrderViewModel
    {
        public long Id { get; set; }
        public bool Import { get; set; }
        public bool Remove { get; set; }
        public bool Download { get; set; }
        public int IdERP { get; set; }
        public string Number { get; set; }
        public string NumberERP { get; set; }
        public decimal Total { get; set; }
        public string Currency { get; set; }
        public string Payment { get; set; }
        public string Delivery { get; set; }
        public string DeliveryPoint { get; set; }
        public string Status { get; set; }
        public DateTime Date { get; set; }
        public DateTime DateDownload { get; set; }
        public string Customer { get; set; }
        public string TaxNumber { get; set; }
        public string Email { get; set; }
        public bool ChangeData { get; set; }
        public bool ChangeStatus { get; set; }
        public bool ChangePaid { get; set; }
        public string PackageNumber { get; set; }
        public string Source { get; set; }
        public string OrderHash { get; set; }
        public bool IsCompleted { get; set; }
        public int? MarketPlace { get; set; }
        public string Magazyn { get; set; }

        // The orders grid's columns (s_zam.InitializeComponent.Designer.cs) are bound to these names.
        public bool wybrane { get => Import; set => Import = value; }
        public long IdZam => Id;
        public string SourceOrderId => Number;
        public string Id_Sklepu => Source;
        public int W_ERP_Numer => IdERP;
        public string Cus_Email => Email;
        public DateTime Date_Add => Date;
        public bool W_ERP_Import => Download;
        public string Buy_Name => Customer;

        /// <summary>The order's tick for import, as the export reads it.</summary>
        public GetUpdateStatus UpdateStatus => Import ? GetUpdateStatus.Polecenie : GetUpdateStatus.Brak;
    }
}
