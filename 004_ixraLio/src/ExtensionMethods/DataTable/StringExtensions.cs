/*
 * Escapes text for a LIKE pattern inside a single-quoted filter expression, so that wildcard and
 * bracket characters match literally and quotes do not end the string.
 */
using System.Linq;
using System.Text;

namespace ixraLio.ExtensionMethods.DataTable
{
    public static class StringExtensions
    {
        public static string EscapeLikeValue(this string value)
        {
            var sb = new StringBuilder(value.Length);
            for (int i = 0; i < value.Length; i++)
            {
                var c = value[i];
                switch (c)
                {
                    case ']':
                    case '[':
                    case '%':
                    case '*':
                        // Examples: "50%" becomes "50[%]", "a*b" becomes "a[*]b", and "O'Neil"
                        // becomes "O''Neil".
                        sb.Append("[").Append(c).Append("]");
                        break;
                    case '\'':
                        sb.Append("''");
                        break; 
                    default: sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }
       
    }
}
