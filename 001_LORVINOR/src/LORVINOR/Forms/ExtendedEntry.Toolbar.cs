using LORVINOR.Utilities;

namespace LORVINOR.Forms
{
    /// <summary>
    /// The Done and Next buttons of the entry's keyboard toolbar, and its clear command.
    /// </summary>
    public partial class ExtendedEntry
    {
        bool _showDoneButton;
        bool _showNextButton;

        public bool ShowDoneButton
        {
            get => _showDoneButton;
            set { _showDoneButton = value; Handler?.UpdateValue(Constants.ToolbarButtons); }
        }

        public bool ShowNextButton
        {
            get => _showNextButton;
            set { _showNextButton = value; Handler?.UpdateValue(Constants.ToolbarButtons); }
        }

        public string DoneButtonText { get; set; } = "Done";

        public string NextButtonText { get; set; } = "Next";

        /// <summary>
        /// What clearing the entry runs.
        /// </summary>
        public System.Windows.Input.ICommand ClearCommand { get; set; }
    }
}
