/*
 * XmlSerializer mapping for the image feed, read by BossofToysConnector.PrzetworzZdjeciaXML: an
 * element named root holds repeated Towar entries, each with a kod code and a gallery of image
 * strings.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.BossofToys.Images {

  [Serializable]
  [DesignerCategory("code")]
  [XmlType(AnonymousType = true)]
  [XmlRoot(Namespace = "", IsNullable = false)]
  public class root {

    private RootTowar[] towarField;

    /// <summary>
    /// XmlElement flattens the array, so Towar elements sit directly under root with no wrapper
    /// element around them.
    /// </summary>
    [XmlElement("Towar")]
    public RootTowar[] Towar {
      get {
        return this.towarField;
      }
      set {
        this.towarField = value;
      }
    }
  }

  [Serializable]
  [DesignerCategory("code")]
  [XmlType(AnonymousType = true)]
  public class RootTowar {

    private string kodField;

    private System.Collections.Generic.List<string> galleryField;

    public string kod {
      get {
        return this.kodField;
      }
      set {
        this.kodField = value;
      }
    }

    [XmlArrayItem("image", IsNullable = false)]
    public System.Collections.Generic.List<string> gallery {
      get {
        return this.galleryField;
      }
      set {
        this.galleryField = value;
      }
    }
  }
}
