/*
 * Holds string names used as database identifiers.
 */
namespace ixraLio
{
    public class Databases
    {
        public const string emos2s = "emos2s";

        public const string emoe2sgt = "emoe2sgt";

        public const string emoa2sgt = "emoa2sgt";

        /// <summary>
        /// This is a static field, not a const, so it is read at run time and can be reassigned.
        /// </summary>
        public static string emoa2c = "emoa2c";

        public const string emow2s = "emow2s";

    }
}
