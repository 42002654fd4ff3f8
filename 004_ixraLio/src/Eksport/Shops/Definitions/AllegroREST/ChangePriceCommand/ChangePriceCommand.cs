/*
 * Plain data classes for a price change: the command carries an id and an Input, the Input holds a
 * BuyNowPrice with a decimal amount and a currency, and the response echoes id and input and adds
 * an Output with a status and an errors array.
 */
namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.ChangePriceCommand
{
    [System.Reflection.Obfuscation]
    public class ChangePriceCommand
    {
        public string id { get; set; }
        public Input input { get; set; }

        /// <summary>
        /// Building input here, and buyNowPrice in the Input constructor, lets a caller set
        /// input.buyNowPrice.amount right after new without null checks; amount stays 0 and
        /// currency null until assigned.
        /// </summary>
        public ChangePriceCommand()
        {
            input = new Input();
        }
    }

    [System.Reflection.Obfuscation]
    public class Input
    {
        public BuyNowPrice buyNowPrice { get; set; }

        public Input()
        {
            buyNowPrice = new BuyNowPrice();
        }
    }

    [System.Reflection.Obfuscation]
    public class BuyNowPrice
    {
        public decimal amount { get; set; }
        public string currency { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class ChangePriceCommandResponse
    {
        public string id { get; set; }
        /// <summary>
        /// The response reuses the same Input type as the command, so the echoed price reads
        /// through input.buyNowPrice.
        /// </summary>
        public Input input { get; set; }
        public Output output { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Output
    {
        public string status { get; set; }
        public Error[] errors { get; set; }
    }
}
