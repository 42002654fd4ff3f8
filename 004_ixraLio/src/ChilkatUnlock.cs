/*
 * Unlocks the Chilkat bundle through Chilkat.Global and caches success in static fields, so once
 * it succeeds, later calls skip the library.
 */
using Chilkat;
using System;

namespace ixraLio
{
    public class ChilkatUnlock
    {

        /// <summary>
        /// Set true only after UnlockBundle succeeds; while false, every call tries to unlock
        /// again.
        /// </summary>
        static Boolean Unlocked = false;
        /// <summary>
        /// Keeps LastErrorText from the latest failed unlock; success leaves it unchanged.
        /// </summary>
        static string ErrorMessage = String.Empty;
                 
        /// <summary>
        /// A call with no argument binds to the parameterless overload, because C# prefers the
        /// candidate without optional parameters.
        /// </summary>
        public static Boolean UnlockComponent(string unlockKey = "CHILKAT_UNLOCK_CODE_PLACEHOLDER")
        {
            if (!Unlocked)
            {
                Chilkat.Global glob = new Chilkat.Global();

                var success = glob.UnlockBundle(unlockKey);

                if (success != true)
                {
                    ErrorMessage = glob.LastErrorText;
                    Unlocked = false;
                }
                else
                {
                    Unlocked = true;
                }
            }

            return Unlocked;
        }

        public static Boolean UnlockComponent()
        {
            if (!Unlocked)
            {
                Chilkat.Global glob = new Chilkat.Global();

                var success = glob.UnlockBundle("CHILKAT_UNLOCK_CODE_PLACEHOLDER");

                if (success != true)
                {
                    ErrorMessage = glob.LastErrorText;
                    Unlocked = false;
                }
                else
                {
                    Unlocked = true;
                }
            }

            return Unlocked;
        }
    }
}
