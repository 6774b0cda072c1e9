namespace BradeNor
{
    /// <summary>
    /// One check of an entered value; ValidationMessage is the text shown when the check fails.
    /// </summary>
    public interface IValidationRule<T>
    {
        string ValidationMessage { get; set; }

        bool Check(T value);
    }
}
