/*
 * Request and reply shapes keyed by SessionId. DataPhotoDto and DeletePhotoDto target a TowarId,
 * DataPWDto carries a Contener plus Ustawienia, and SearchDto holds search criteria. The replies
 * here are standalone Result and Msg pairs rather than ResponseDto subclasses.
 */
using InsERT.Moria.ModelDanych;
using System.Net.Http;
using InsERT.Moria.Asortymenty;
using calbetro.SharedCode.webAPI.B2B;

namespace calbetro.SharedCode.webAPI.Product
{
    public class DataPhotoDto
    {
        public string SessionId { get; set; } = string.Empty;
        public int TowarId { get; set; }
        /// <summary>
        /// Starts as a fresh DaneZdjecia, whose byte array is still null until set.
        /// </summary>
        public DaneZdjecia dane { get; set; } = new DaneZdjecia();
    }

    public class DeletePhotoDto
    {
        public string SessionId { get; set; } = string.Empty;
        public int TowarId { get; set; }
    }

    public class DataPWDto
    {
        public string SessionId { get; set; } = string.Empty;
        public Contener ds { get; set; } = new Contener();
        public Ustawienia Konfiguracja { get; set; } = new Ustawienia();
    }

    public class ResponsePhotoDto
    {
        public bool Result { get; set; }
        public string Msg { get; set; } = string.Empty;
    }

    public class CheckFieldDto
    {
        public string SessionId { get; set; } = string.Empty;
        public string FieldName { get; set; } = string.Empty;
    }

    public class ResponseCheckFieldDto
    {
        public bool Result { get; set; }
        public string Msg { get; set; } = string.Empty;
    }

    public class ResponsePWDto
    {
        public bool Result { get; set; }
        public string Msg { get; set; } = string.Empty;
    }

    public class SearchDto
    {
        public string SessionId { get; set; } = string.Empty;
        public string Symbol { get; set; } = string.Empty;
        public string EAN { get; set; } = string.Empty;
        public string PoCzymSzukac { get; set; } = string.Empty;
        public string Dostawca { get; set; } = string.Empty;
        public int Magazyn { get; set; } = 0;
        /// <summary>
        /// A separate flag from the EAN string; EAN, Symbol and the other strings default to empty
        /// and Magazyn to 0.
        /// </summary>
        public bool SearchEAN { get; set; }
    }


}
