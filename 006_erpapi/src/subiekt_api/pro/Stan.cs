namespace subiekt_api.pro
{
    /// <summary>
    /// The stock of one product (St_towid) in one warehouse (St_magid).
    /// </summary>
    public partial class Stan
    {
        /// <summary>
        /// Sets to zero the stock of every article of the warehouse given as @MAG_ID.
        /// </summary>
        protected const string SQLZEROWANIESTANUARTYKULUDOSTAWCY2 = "UPDATE ARTYKUL SET STAN = 0 WHERE ID_MAGAZYNU = @MAG_ID";

        public int St_towid { get; set; }
        public int St_magid { get; set; }
        public decimal St_stan { get; set; }
    }
}
