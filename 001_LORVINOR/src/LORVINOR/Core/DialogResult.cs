namespace LORVINOR.Core
{
    /// <summary>
    /// How the member closed a dialog.
    /// </summary>
    public class DialogResult
    {
        public DialogResult(GenericDialogResult genericResult)
        {
            GenericResult = genericResult;
        }

        public GenericDialogResult GenericResult { get; }

        public static DialogResult None() => new(GenericDialogResult.None);
    }

    public enum GenericDialogResult
    {
        None,
        Positive,
        Negative
    }
}
