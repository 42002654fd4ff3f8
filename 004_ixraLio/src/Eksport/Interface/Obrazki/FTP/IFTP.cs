using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Obrazki.FTP
{
    /// <summary>
    /// Interfejs wysyłania zdjęć przez FTP
    /// </summary>
    internal interface iFTP
    {
        /// <summary>
        /// Komunikat co poszło nie tak
        /// </summary>
        string ErrMsg { get; set; }

        /// <summary>
        /// FTP register settings used for the upload.
        /// </summary>
        bralaVik.Rejestry.Helpers.FTP uFTP { get; set; }

        /// <summary>
        /// Image attributes for the current transfer.
        /// </summary>
        ftpe atrybuty { get; set; }

        /// <summary>
        /// Database connection string used to read the images.
        /// </summary>
        string ConnStr { get; set; }

        /// <summary>
        /// Transfer counters and the image report are passed by reference so the caller sees the
        /// totals.
        /// </summary>
        bool Send(ref long transfer, ref ixraLio.ERP.RapImg rapImg);

        /// <summary>
        /// Removes the named files from the server. An empty list has nothing to remove.
        /// </summary>
        bool DeleteImages(List<string> listOfImages);
    }
}
