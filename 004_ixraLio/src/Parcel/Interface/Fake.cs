/*
 * Implements IParcel without calling any carrier. Every method ignores its input and configuration
 * and returns a new OutputParcel with Result false and a fixed Polish message, so callers get a
 * failure they can report instead of an exception. SendTheParcel returns a different message from
 * the other four methods.
 */
using ixraLio.Eksport;
using ixraLio.Parcel.Connection;
using System.Data.SqlClient;
namespace ixraLio.Parcel.Interface
{
    //***********************************************************

    internal class Fake : IParcel
       
    {
        #region *********** metody *********


        public OutputParcel CheckConnection(AuthParcel input,ConfigParcel conf)
        {
            // Result false and Message make up the whole response here; Auth, waybills and ErrMsg
            // are left unset, as in the other methods of this class.
            OutputParcel output = new OutputParcel() {  Message = "Nie zaimplementowano." ,Result=false};
            return output;
        }


        /// <summary>
        /// sprawdzenie statusu paczki spedytora
        /// </summary>

        public OutputParcel CheckPackage(InputLabel input, ConfigParcel conf)
        {
            OutputParcel output = new OutputParcel() { Message = "Nie zaimplementowano.", Result = false };
            return output;
        }

        /// <summary>
        /// usunięcie paczki
        /// </summary>
        public OutputParcel DeletePackage(InputLabel input, ConfigParcel conf)
        {
            OutputParcel output = new OutputParcel() { Message = "Nie zaimplementowano.", Result = false };
            return output;

        }

        public OutputParcel PrintLabel(InputLabel input, ConfigParcel conf)
        {
            OutputParcel output = new OutputParcel() { Message = "Nie zaimplementowano.", Result = false };
            return output;
        }

        /// <summary>
        /// nadawanie paczki
        /// </summary>
        public OutputParcel SendTheParcel(InputParcel input, ConfigParcel conf)
        {
           
            // The message differs from the one used by the other methods, so a caller showing
            // Message can tell a send attempt apart from the other calls.
            OutputParcel output = new OutputParcel() { Message = "Nie znaleziono spedytora.", Result=false};

            return output;
        }



        #endregion


    }
}
