/*
 * Lowercase member names such as sku and qty; IncludeInSchema = false keeps this enum out of
 * exported XML schemas.
 */
using System;
using System.Xml.Serialization;

namespace garravan
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema = false)]
    public enum ItemsChoiceType
    {

        category,

        cecha,

        description,

        id,

        images,

        name,

        producer,

        property,

        qty,

        sku,

        url,

        weight,
    }
}
