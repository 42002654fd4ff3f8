/*
 * Rootobject holds one page of product results: page, limit and page count, an errors block with
 * fault code and text, and Result entries pairing productId with productDisplayedCode.
 */
namespace ixraLio.Eksport.Interface.Produkt.IAI.Product
{
    public class Rootobject
    {
        public int resultsPage { get; set; }
        public int resultsLimit { get; set; }
        public int resultsNumberPage { get; set; }
        public string resultsNumberAll { get; set; }
        public Errors errors { get; set; }
        public Result[] results { get; set; }
    }

    public class Errors
    {
        public int faultCode { get; set; }
        public string faultString { get; set; }
    }

    public class Result
    {
        public string productId { get; set; }
        public string productDisplayedCode { get; set; }
    }

}
