namespace wapro2sklep.model
{
    /// <summary>
    /// A stored menu entry (AppMenus) as Form1.MakeMenu compares it with the items of the main
    /// menu: IsExist marks the entries whose item is still there.
    /// </summary>
    public class ViewModelAppMenuCheck
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Parent { get; set; }
        public bool IsExist { get; set; }
    }
}
