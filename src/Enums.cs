/// <summary>
/// Three plain enumerations whose members carry explicit integer values counting up from zero.
/// </summary>
public enum ItemId
{
    item1 = 0,
    item2 = 1,
    item3 = 2,
    item4 = 3,
}

public enum MouseCodeEnum
{
    None = 0,
    ScrollWheel = 1,
    X = 2,
    Y = 3,
}

public enum TargetEnum
{
    Height = 0,
    Distance = 1,
    PanX = 2,
    PanY = 3,
    Pivot = 4,
}
