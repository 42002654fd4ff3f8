/*
 * Carries two strings, Source and Email, as plain settable properties with no validation or
 * mapping attributes; both stay null until assigned.
 */
namespace wapro2sklep.model
{
    public class CheckMargeViewModel
    {
        private string source;
        private string email;
        public string Source
        {
            get
            {
                return source;
            }
            set
            {
                source = value;
            }
        }
        public string Email
        {
            get
            {
                return email;
            }
            set
            {
                email = value;
            }
        }
    }
}
