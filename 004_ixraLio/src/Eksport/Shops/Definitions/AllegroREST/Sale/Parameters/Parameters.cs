/*
 * Reads category parameter definitions. Rootobject lists Parameter entries. Each entry has a type,
 * required flags, Options, a Dictionary of id–value pairs, numeric Restrictions and two RequiredIf
 * conditions. Nullable members tell "not sent" apart from false or zero, which the plain bool
 * required cannot do.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.Sale.Parameters
{
    [System.Reflection.Obfuscation]
    public class Rootobject
    {
        public Parameter[] parameters { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Parameter
    {
        public string id { get; set; }
        public string name { get; set; }
        public string type { get; set; }
        public bool required { get; set; }

        public bool? requiredForProduct { get; set; }

        public object unit { get; set; }
        public Options options { get; set; }
        public Dictionary[] dictionary { get; set; }
        public Restrictions restrictions { get; set; }

        public RequiredIf requiredIf { get; set; }

        /// <summary>
        /// displayedIf reuses the RequiredIf shape, so both conditions are read the same way.
        /// </summary>
        public RequiredIf displayedIf { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class RequiredIf
    {
        public ParametersWithoutValue[] parametersWithoutValue { get; set; }
        /// <summary>
        /// Reuses the ParametersWithoutValue type: each entry is an id plus its oneOfValueIds.
        /// </summary>
        public ParametersWithoutValue[] parametersWithValue { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class ParametersWithoutValue
    {
        public string id { get; set; }
        public string[] oneOfValueIds { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Options
    {
        public string ambiguousValueId { get; set; }
        public bool? customValuesEnabled { get; set; }
        public string dependsOnParameterId { get; set; }
        public bool? describesProduct { get; set; }
        /// <summary>
        /// Both are object, so any JSON shape is accepted, and reading them needs a cast.
        /// </summary>
        public object displayDependsOnValueIds { get; set; }
        public object requiredDependsOnValueIds { get; set; }
        public bool? variantsAllowed { get; set; }
        public bool? variantsEqual { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Restrictions
    {
        public bool? multipleChoices { get; set; }
        /// <summary>
        /// The limits are decimal?, so an absent limit is null, not 0. Check HasValue before
        /// comparing.
        /// </summary>
        public decimal? min { get; set; }
        public decimal? max { get; set; }
        public bool? range { get; set; }
        public decimal? minLength { get; set; }
        public decimal? maxLength { get; set; }
        public decimal? allowedNumberOfValues { get; set; }        
        public decimal? precision { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Dictionary
    {
        public string id { get; set; }
        public string value { get; set; }
    }
}
