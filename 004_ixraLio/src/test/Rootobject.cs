/*
 * Root holder pairing an articles object with an update string.
 */
using API.Request;

namespace test
{
    public class Rootobject
    {        

         public Articles articles { get; set; }
        public string update { get; set; }
        

    }
}
