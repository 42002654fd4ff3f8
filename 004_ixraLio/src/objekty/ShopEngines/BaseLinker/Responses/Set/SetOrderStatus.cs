/*
 * Reply to an order status change, carrying only the shared status and error fields.
 */
namespace ixraLio.objekty.ShopEngines.BaseLinker.Responses.Set
{
  public class SetOrderStatus : BaseLinkerResponseBaseClass
  {
  }
}
