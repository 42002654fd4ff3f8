/*
 * Declares two internal sealed attribute classes with no logic of their own; the second can be
 * applied only once per module and stores the integer given to its constructor in Version.
 */
namespace Microsoft.CodeAnalysis
{
    internal sealed class EmbeddedAttribute : System.Attribute
    {
    }
} 

namespace System.Runtime.CompilerServices
{
    [AttributeUsageAttribute(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed partial class RefSafetyRulesAttribute : Attribute
    {
        public RefSafetyRulesAttribute(int a)
        {
            Version = a;
        }
    }
}
