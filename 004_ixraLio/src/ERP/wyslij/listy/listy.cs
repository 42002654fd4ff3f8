/*
 * Wraps a Listy array of list items for XML; the setter appends the assigned value as one item
 * rather than replacing the collection, which starts empty.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.ERP.wyslij.listy
{
    [Serializable]
    public class listy
    {
        private System.Collections.ArrayList list_przewozowy = new System.Collections.ArrayList();

        [System.Xml.Serialization.XmlArray("Listy")]
        [System.Xml.Serialization.XmlArrayItem("List", typeof(ixraLio.ERP.wyslij.listy.list))]
        public System.Collections.ArrayList Listy_przewozowe
        {
            get
            {
                return this.list_przewozowy;
            }
            set
            {
                this.list_przewozowy.Add(value);
            }
        }
    }
}
