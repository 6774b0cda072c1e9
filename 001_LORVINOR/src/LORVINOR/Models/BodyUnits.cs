namespace LORVINOR.Models
{
    /// <summary>
    /// The units a member's body weight is given in.
    /// </summary>
    public enum WeightUnits
    {
        Lbs,
        Kg,
        Undefined
    }

    /// <summary>
    /// The units a member's height is given in.
    /// </summary>
    public enum HeightUnits
    {
        Ft,
        Cm
    }
}
