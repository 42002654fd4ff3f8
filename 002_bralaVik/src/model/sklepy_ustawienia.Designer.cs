namespace bralaVik.model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;

    // ================================================================
    // ENCJE
    // ================================================================
    public class sklepy_ustawienia
    {
        [Key] public int su_Id { get; set; }
        [ForeignKey("Sklepy")] public int? su_Sklep { get; set; }
        [StringLength(255)] public string su_Name { get; set; }
        [StringLength(255)] public string su_Path { get; set; }
        public string su_Value { get; set; }
        [StringLength(200)] public string su_DisplayName { get; set; }

        public virtual sklepy Sklepy { get; set; }
    }
}
