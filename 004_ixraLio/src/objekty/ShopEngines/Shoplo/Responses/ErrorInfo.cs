/*
 * Carries a status, a numeric error code and a message, but ToString leaves out the status.
 */
namespace ixraLio.objekty.ShopEngines.Shoplo.Responses
{
    public class ErrorInfo
    {
        public string status
        {
            get;
            set;
        }
        public int error
        {
            get;
            set;
        }

        public string error_msg
        {
            get;
            set;
        }

        /// <summary>
        /// For error 404 and message "Not found" this returns "404 - Not found", and a null message
        /// yields "404 - ".
        /// </summary>
        public override string ToString()
        {
            return error.ToString() + " - " + error_msg;
        }
    }
}
