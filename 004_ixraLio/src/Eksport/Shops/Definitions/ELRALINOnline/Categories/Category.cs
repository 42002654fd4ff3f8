/*
 * Describes one category with an Id, a Distributor number, a Name, a Parent and a Level; nothing
 * here checks that Parent matches another category's Id.
 */
namespace ixraLio.Eksport.Shops.Definitions.ELRALINOnline.Categories
{
    [System.Reflection.Obfuscation]
    public class Category
    {
        #region Constructors
        // Constructor
        public Category()
        { }
        #endregion

        #region Properties
        public int Id { get; set; }
        public int Distributor { get; set; }
        public string Name { get; set; }
        public int Parent { get; set; }
        public int Level { get; set; }
        #endregion
    }
}
