/*
 * Gives each file type a fixed integer code through the nested FileTypes enum, and the codes have
 * gaps.
 */
using System;

namespace ixraLio.Data.Processing.Objects
{
    public class File
    {
        public enum FileTypes
        {
            Large = 1, Small = 2, Descriptions = 3, Images = 4, Prices = 5, Availability = 6, Parameters = 7, Categories = 8, Manufacturers = 14, Update = 15, Classes = 16, Sizes = 17, Ceneo = 25,
            [Obsolete("Deprecated, use Ceneo instead, not wildly used")]
            CeneoOld = 26,
            /// <summary>
            /// IAI_Full and CeneoWithSizes have no explicit value, so they become 36 and 39, one
            /// above Skapiec = 35 and Anstel = 38.
            /// </summary>
            [Obsolete("Deprecated, use Nokaut instead, not wildly used")]
            NokautOld = 27, Nokaut = 28, Skapiec = 35, IAI_Full, Anstel = 38, CeneoWithSizes, abStore = 41, IAI_Light = 48, IAI_Sizes = 49, Preloaded = 50, IAI30_Full = 51, IAI30_Light = 52, IAI30_Sizes = 53
        }
    }
}
