/*
 * Binds nine CSV columns by position, 0 through 8, to Item's ID through IMAGE_URL, with
 * SHORT_DESCRIPTION at index 4, so only column order matters.
 */
using CsvHelper.Configuration;

namespace ixraLio.objekty.online.BigBuy.FTPProducenci
{
    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            Map(m => m.ID).Index(0);
            Map(m => m.ACTIVE).Index(1);
            Map(m => m.NAME).Index(2);
            Map(m => m.DESCRIPTION).Index(3);
            Map(m => m.SHORT_DESCRIPTION).Index(4);
            Map(m => m.META_TITLE).Index(5);
            Map(m => m.META_KEYWORDS).Index(6);
            Map(m => m.META_DESCRIPTION).Index(7);
            Map(m => m.IMAGE_URL).Index(8);
        }
    }
}
