/*
 * Wraps a Magazyny array of magazyn items for XML; assigning Magi appends the value as one
 * element, and any non-magazyn item makes serialization throw.
 */
using System;

namespace ixraLio.ERP.wyslij.magazyn
{
    [Serializable]
    public class magazyny
    {
        private System.Collections.ArrayList magi = new System.Collections.ArrayList();
        [System.Xml.Serialization.XmlArray("Magazyny")]
        [System.Xml.Serialization.XmlArrayItem("Magazyn", typeof(ixraLio.ERP.wyslij.magazyn.magazyn))]
        public System.Collections.ArrayList Magi
        {
            get
            {
                return this.magi;
            }
            set
            {
                this.magi.Add(value);
            }
        }
    }
}
