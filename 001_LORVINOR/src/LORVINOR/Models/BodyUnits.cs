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
        Cm,
        // The height edit's names of the same units: an imperial height is given in inches.
        Inch = Ft,
        Centimeter = Cm
    }
}
