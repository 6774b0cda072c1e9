namespace BradeNor.DX.PersonalDetails.Details;

/// <summary>
/// The profile picture on the form: the stored one, a newly picked one, or one to remove.
/// </summary>
public enum ProfilePictureState
{
    Normal,
    Selected,
    Remove
}
