namespace BradeNor.DX.PersonalDetails.Details;

/// <summary>
/// What the personal details form is doing: showing the details, editing them, or adding new ones.
/// </summary>
public enum FormState
{
    Read,
    Edit,
    Create
}
