namespace System.Runtime.CompilerServices
{
    internal sealed partial class RefSafetyRulesAttribute
    {
        /// <summary>
        /// The ref safety rules version that the constructor stores.
        /// </summary>
        public readonly int Version;
    }
}
