/*
 * Describes one product of the NatCom small feed, using the same element names and types as the
 * full-feed record but limited to identifiers, net price, VAT, stock and brand.
 * NatComConnector.PrzetworzMaly reads these and groups them into batches.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.NatCom.MalyXML;

[XmlTypeAttribute(AnonymousType = true)]
public class xmlProdukt {
    private string symbolField;
    private string symbol_dostawcyField;
    private string cena_nettoField;
    /// <summary>
    /// As in the full record, vat accepts only whole numbers from 0 to 255 and stan only an
    /// invariant decimal, and any other value fails the read.
    /// </summary>
    private byte vatField;
    private decimal stanField;
    private string ii_markaField;

    public string symbol {
        get {
            return this.symbolField;
        }
        set {
            this.symbolField = value;
        }
    }

    public string symbol_dostawcy {
        get {
            return this.symbol_dostawcyField;
        }
        set {
            this.symbol_dostawcyField = value;
        }
    }

    public string cena_netto {
        get {
            return this.cena_nettoField;
        }
        set {
            this.cena_nettoField = value;
        }
    }

    public byte vat {
        get {
            return this.vatField;
        }
        set {
            this.vatField = value;
        }
    }

    public decimal stan {
        get {
            return this.stanField;
        }
        set {
            this.stanField = value;
        }
    }

    public string ii_marka {
        get {
            return this.ii_markaField;
        }
        set {
            this.ii_markaField = value;
        }
    }
}
