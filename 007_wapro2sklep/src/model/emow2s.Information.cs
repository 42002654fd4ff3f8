namespace wapro2sklep.model
{
    public partial class emow2s
    {
        /// <summary>
        /// The progress texts the features screen (w_cechy) reports while sending, by number:
        /// 8 the start of the sending, 17 and 18 how many of all were sent ({0} of {1}, 17 with
        /// the time of the last send as {2}). An unknown number gives an empty text.
        /// </summary>
        public static string GetInformation(int number)
        {
            switch (number)
            {
                case 8:
                    return "Wysyłanie cech produktów do sklepu...";
                case 17:
                    return "Wysłano {0} z {1}. {2}";
                case 18:
                    return "Wysłano {0} z {1}";
                default:
                    return string.Empty;
            }
        }
    }
}
