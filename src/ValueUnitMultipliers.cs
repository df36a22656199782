/// <summary>
/// Three enums: the two prefix enums store each SI prefix's power-of-ten exponent (k = 3 means
/// ×10³; NaN or none = 0 means ×1). EnumUnit numbers its units 0 to 11.
/// </summary>
internal enum EnumPrefix
{
    p = -12,
    n = -9,
    µ = -6,
    m = -3,
    d = -1,
    k = 3,
    M = 6,
    G = 9,
    T = 12,
    NaN=0
}

internal enum EnumPrefixStrings
{
    pico = -12,
    nano = -9,
    micro = -6,
    mili = -3,
    kilo = 3,
    mega = 6,
    giga = 9,
    tera = 12,
    none = 0
}

internal enum EnumUnit
{
    VA,
    A,
    V,
    m,
    s,
    Ω,
    W,
    Hz,
    var,
    lx,
    Lx,
    NaN
}
