namespace ixraLio.objekty.online.AB
{
    /// <summary>
    /// The dictionaries the gateway serves (its "req" parameter: groups, producers, params2,
    /// qnts2, pclasses2, metagroups).
    /// </summary>
    internal enum FileType
    {
        Groups,
        Producers,
        Params2,
        Qnts2,
        PClasses2,
        Metagroups
    }
}
