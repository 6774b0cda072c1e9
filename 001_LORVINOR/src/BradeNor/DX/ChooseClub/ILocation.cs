namespace BradeNor.DX.ChooseClub
{
    /// <summary>
    /// A position clubs are searched around.
    /// </summary>
    public interface ILocation
    {
        double Latitude { get; }

        double Longitude { get; }
    }
}
