/*
 * Models category JSON as a root whose Property1 array holds top-level nodes, each with a name, a
 * code and a list of children two typed levels deep.
 */
using System.Collections.Generic;

namespace ixraLio.objekty.online.ELKO.KategorieJSON
{
    public class Rootobject
    {
        public Class1[] Property1 { get; set; }
    }

    public class Class1
    {
        public List<Child> childs { get; set; }
        public string name { get; set; }
        public string code { get; set; }
    }

    public class Child
    {
        public List<Child1> childs { get; set; }
        public string name { get; set; }
        public string code { get; set; }
    }

    public class Child1
    {
        /// <summary>
        /// Deepest level keeps its children untyped.
        /// </summary>
        public object[] childs { get; set; }
        public string name { get; set; }
        public string code { get; set; }
    }
}
