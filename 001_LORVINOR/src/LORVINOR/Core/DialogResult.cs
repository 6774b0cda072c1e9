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

        public static DialogResult Affirmative { get; } = new(GenericDialogResult.Positive);

        public static DialogResult Negative { get; } = new(GenericDialogResult.Negative);

        /// <summary>
        /// The dialog was closed without being submitted.
        /// </summary>
        public static DialogResult Canceled { get; } = new(GenericDialogResult.None);

        /// <summary>
        /// The first button of an alert: the affirmative one.
        /// </summary>
        public static DialogResult Primary => Affirmative;

        public static DialogResult Secondary => Negative;

        public static DialogResult Positive { get; } = new(GenericDialogResult.Positive);

        public static DialogResult Accepted => Affirmative;

        public static DialogResult Accept => Affirmative;

        /// <summary>
        /// The left button of a snackbar: its first one.
        /// </summary>
        public static DialogResult Left => Affirmative;

        public static bool operator ==(DialogResult left, DialogResult right) => left?.GenericResult == right?.GenericResult;

        public static bool operator !=(DialogResult left, DialogResult right) => !(left == right);

        public override bool Equals(object obj) => obj is DialogResult other && other.GenericResult == GenericResult;

        public override int GetHashCode() => GenericResult.GetHashCode();
    }

    public enum GenericDialogResult
    {
        None,
        Positive,
        Negative
    }
}
