namespace BradeNor
{
    /// <summary>
    /// A view that puts its keyboard away itself when asked.
    /// </summary>
    public interface IKeyboardHandling
    {
        void TriggerKeyboardOut();
    }
}
