/*
 * Holds one filter's settings as five plain properties: the flags All and WithoutKey, a Key, a
 * value exposed as wartosc, and a custom field exposed as PoleWlasne; no logic acts on them here.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace QueryFilters
{
    class QueryFilter
    {
        private bool all;
        public bool All
        {
            get { return this.all; }
            set { this.all = value; }
        }

        private bool withoutKey;
        public bool WithoutKey
        {
            get { return this.withoutKey; }
            set { this.withoutKey = value; }
        }

        private String key;
        public String Key
        {
            get { return this.key; }
            set { this.key = value; }
        }

        private String value;
        public String wartosc
        {
            get { return this.value; }
            // this.value is the field; the bare value is the setter's incoming argument.
            set { this.value = value; }
        }

        private String customField;
        public String PoleWlasne
        {
            get { return this.customField; }
            set { this.customField = value; }
        }
    }
}
