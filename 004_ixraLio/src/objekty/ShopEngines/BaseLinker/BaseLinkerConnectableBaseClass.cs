/*
 * Gives derived classes a BaseLinkerConnector built from their Webserwis token. The connector is
 * created on first access and reused after that, so a later change of Webserwis does not reach it.
 */
using ixraLio.Eksport.Interface;

namespace ixraLio.objekty.ShopEngines.BaseLinker
{
  public abstract class BaseLinkerConnectableBaseClass
  {
    private BaseLinkerConnector baseLinkerConnector = null;

    protected BaseLinkerConnector BaseLinkerConnector
    {
      get
      {
        if (baseLinkerConnector == null)
        {
          baseLinkerConnector = new BaseLinkerConnector(this.Webserwis);
        }

        return baseLinkerConnector;
      }
    }

    protected abstract string Webserwis { get; }
  }

  public class BaseLinkerConnectableWithInput : BaseLinkerConnectableBaseClass
  {
    public input Wejscie { get; set; }

    protected override string Webserwis
    {
      get
      {
        // An empty value here makes the connector constructor throw.
        return Wejscie == null ? string.Empty : Wejscie.Url;
      }
    }

    public BaseLinkerConnectableWithInput()
    {

    }
  }
}
