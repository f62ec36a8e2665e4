/*
 * Callback signatures: generic data result, plain success, failure message, and auth outcome.
 */
using LormeVio.Model;

namespace LormeVio
{
    public delegate void OnResult<T>(T data);

    public delegate void OnResultSuccessDelegate();
    public delegate void OnResultFailureDelegate(string error);

    public delegate void OnAuthCallback(User user, string error);
}
