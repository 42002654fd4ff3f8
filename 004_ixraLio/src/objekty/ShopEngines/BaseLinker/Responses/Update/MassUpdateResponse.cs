/*
 * Reply to a bulk update, adding an integer counter and warnings keyed by integer to the shared
 * status and error fields.
 */
using System.Collections.Generic;

namespace ixraLio.objekty.ShopEngines.BaseLinker.Responses.Update
{
  public class MassUpdateResponse : BaseLinkerResponseBaseClass
  {
    public int counter { get; set; }

    public Dictionary<int, string> warnings { get; set; }
  }
}
