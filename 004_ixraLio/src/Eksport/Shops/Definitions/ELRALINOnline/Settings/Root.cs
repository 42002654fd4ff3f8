/*
 * A Root wraps a list of Setting entries. Each entry has a Name, a non-nullable GUID and a Url
 * string, and there is no further logic.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ELRALINOnline.Settings
{
    [System.Reflection.Obfuscation(ApplyToMembers = false)]
    public class Root
    {
        public List<Setting> Settings { get; set; }
    }

    [System.Reflection.Obfuscation(ApplyToMembers = false)]
    public class Setting
    {
        public string Name { get; set; }
        public Guid GUID { get; set; }
        public string Url { get; set; }
    }
}
