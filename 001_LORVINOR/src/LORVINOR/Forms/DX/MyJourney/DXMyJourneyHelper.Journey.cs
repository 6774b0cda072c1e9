namespace LORVINOR.Forms.DX.MyJourney;

public static partial class DXMyJourneyHelper
{
    /// <summary>
    /// A figure and its unit: the value's trailing letters are its unit ("1 hrs 30mins" gives
    /// "1 hrs 30" and "mins"); a value without them ("1:30") takes the label as its unit.
    /// </summary>
    public static (string Text, string Unit) SplitSuffix(string label, string value)
    {
        var end = value.Length;
        while (end > 0 && char.IsLetter(value[end - 1]))
            end--;
        return end == value.Length ? (value, label) : (value[..end].TrimEnd(), value[end..]);
    }
}
