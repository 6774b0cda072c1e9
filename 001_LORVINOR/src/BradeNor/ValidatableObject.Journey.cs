namespace BradeNor;

public partial class ValidatableObject<T>
{
    /// <summary>
    /// Whether the member is still typing the value (its errors wait until they leave the entry).
    /// </summary>
    public bool IsTyping { get; set; }
}
