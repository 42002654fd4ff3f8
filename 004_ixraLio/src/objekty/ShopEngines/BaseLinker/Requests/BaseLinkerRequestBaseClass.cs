/*
 * Base for typed BaseLinker requests. The generic parameter fixes the response type that
 * SendRequest returns, and MethodName is sent as the method field, outside the JSON parameters.
 */
using Newtonsoft.Json;
using ixraLio.objekty.ShopEngines.BaseLinker.Responses;

namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests
{
  public abstract class BaseLinkerRequestBaseClass<TResponse> where TResponse : BaseLinkerResponseBaseClass
  {
    [JsonIgnore]
    public string MethodName
    {
      get;
      private set;
    }

    public BaseLinkerRequestBaseClass(string methodName)
    {
      this.MethodName = methodName;
    }
  }
}
