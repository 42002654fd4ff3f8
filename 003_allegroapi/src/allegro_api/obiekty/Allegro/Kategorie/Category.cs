namespace allegro_api.obiekty.Allegro.Kategorie
{
    /// <summary>
    /// An Allegro category as the shop has it stored: its local id, Allegro's id and its name.
    /// </summary>
    public class Category
    {
        public int Id { get; set; }
        public string AllegroID { get; set; }
        public string Name { get; set; }
    }
}
