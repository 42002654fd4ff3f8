/*
 * Holds a fixed, process-wide list of pack states, each pairing a PackState enum value with a
 * display name. The static constructor fills PackStates once, before the class is first used, so
 * readers get six entries in enum order without calling anything first. State is the plain
 * id-and-name holder stored in that list. Its StateId carries the enum's integer value rather than
 * the enum itself.
 */
namespace wapro2sklep.model
{
    using System.Collections.Generic;

    public class HelperPack
    {
        /// <summary>
        /// Public and writable, so any caller can replace or change the shared list. The static
        /// constructor only sets it once.
        /// </summary>
        public static List<State> PackStates;
        public HelperPack()
        {
            j3AmrhgkCleVTGdEwA.TKW1L3mlUyvXmg29jA.BZ0I8Rqb4();
        }

        static HelperPack()
        {
            j3AmrhgkCleVTGdEwA.TKW1L3mlUyvXmg29jA.BZ0I8Rqb4();
            // Entries follow the enum's values 0 to 5 in order, so PackStates[i].StateId equals i;
            // for example, PackStates[3] is the Red entry. Reordering this list breaks any lookup
            // that indexes it by (int)PackState.
            PackStates = new System.Collections.Generic.List<HelperPack.State>() { 
                new State() { StateId = (int)PackState.Start, Name = (SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-555612307 ^ -555571033)) }, 
                new State() { StateId = (int)PackState.Green, Name = (SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(1083950369 - -468976713) ^ 1552901810)) }, 
                new State() { StateId = (int)PackState.Yellow, Name = (SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1898491507 ^ -1898447257)) }, 
                new State() { StateId = (int)PackState.Red, Name = (SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1615984289 ^ -1615944025)) }, 
                new State() { StateId = (int)PackState.Repetition, Name = (SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1898491507 ^ -1898454655)) }, 
                new State() { StateId = (int)PackState.End, Name = (SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-756362682 ^ -756391328)) }
             };
        }

        /// <summary>
        /// A mutable holder with no checks in its setters. Two State objects with the same StateId
        /// are not merged or rejected.
        /// </summary>
        public class State
        {
            private int stateId;
            private string name;

            public int StateId
            {
                get
                {
                    return stateId;
                }
                set
                {
                    stateId = value;
                }
            }

            public string Name
            {
                get
                {
                    return name;
                }
                set
                {
                    name = value;
                }
            }

            public State()
            {
                j3AmrhgkCleVTGdEwA.TKW1L3mlUyvXmg29jA.BZ0I8Rqb4();
            }
        }

        /// <summary>
        /// Values are cast to int for State.StateId, so renumbering a member changes the id stored
        /// for it in PackStates.
        /// </summary>
        public enum PackState
        {
            Start = 0,
            Green = 1,
            Yellow = 2,
            Red = 3,
            Repetition = 4,
            End = 5
        }
    }
}
