namespace LORVINOR.Forms;

using BradeNor;

public partial class DXEntryWithErrorViewModel<T>
{
    /// <summary>
    /// The validator the entry was made with, if any.
    /// </summary>
    public ValidatableObject<T> CustomValidator => _validatableObject;
}
