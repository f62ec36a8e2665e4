/*
 * Base for the commands and queries; it holds one account id string, which stays null until
 * SetAccountIdInternal stores a value and which GetAccountIdInternal reads back.
 */
namespace Evrino.MadDogs.Server.Api
{
  public abstract class RequestBase
  {
    private string accountId;

    public void SetAccountIdInternal(string accountId)
    {
      this.accountId = accountId;
    }

    public string GetAccountIdInternal()
    {
      return this.accountId;
    }
  }
}
