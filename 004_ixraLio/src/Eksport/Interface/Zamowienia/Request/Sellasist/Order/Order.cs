namespace ixraLio.Eksport.Interface.Zamowienia.Request.Sellasist.Order
{
    public class AdditionalField
    {
        public int field_id { get; set; }
        public string field_value { get; set; }
    }

    public class UpdatePDF
    {
        public int invoice { get; set; }
        public int status { get; set; }
        public AdditionalField[] additional_fields { get; set; }
    }
}
