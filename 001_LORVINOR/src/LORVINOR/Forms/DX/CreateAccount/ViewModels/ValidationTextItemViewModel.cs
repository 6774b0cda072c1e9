
using BradeNor;

namespace LORVINOR.Forms.DX.CreateAccount.ViewModels
{
    /// <summary>
    /// One password rule line: its text and whether the current input meets it.
    /// </summary>
    public class ValidationTextItemViewModel : NotifyPropertyChanged
    {
        private bool _isValid;
        private string _validationRuleText;
        private bool _isVisible = true;
        private Color _color;

        public bool IsValid
        {
            get => _isValid;
            // SetProperty only notifies on a real change, so re-setting the same result does not
            // redraw the line.
            set => SetProperty(ref _isValid, value);
        }

        /// <summary>
        /// Gets or sets the login validation rule bound text.
        /// </summary>
        /// <value>The login validation rule bound text.</value>
        public string ValidationRuleText
        {
            get { return _validationRuleText; }
            set => SetProperty(ref _validationRuleText, value);
        }

        public bool IsVisible { get => _isVisible; set => SetProperty(ref _isVisible, value); }

        public Color Color { get => _color; set => SetProperty(ref _color, value); }

        public Color IconColor { get; set; }

        public FontAttributes FontAttributes { get; set; }

        public bool IsVisibltyIcon { get; set; }

        /// <summary>
        /// The check the rule line stands for.
        /// </summary>
        public IValidationRule<string> Rule { get; set; }
    }
}
