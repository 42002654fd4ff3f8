using System.Reflection;

namespace API.Object
{
    /// <summary>
    /// The reply of the error report call: the same flag and message as Response.MsgError.
    /// </summary>
    [Obfuscation]
    public class ErrorObject : API.Response.MsgError
    {
    }
}
