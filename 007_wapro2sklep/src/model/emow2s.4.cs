using System.Data.Entity;

namespace wapro2sklep.model
{
    public partial class emow2s : DbContext
    {
    }
}
