/*
 * Immutable pairing of a button's label and command, both fixed when it is built and read through
 * properties.
 */
using System.Windows.Input;

namespace LORVINOR.Forms.DX.LeftSideMenu.ViewModels
{
    public class OptionalButtonModel
    {
        private readonly string _text;
        private readonly ICommand _command;

        public OptionalButtonModel(string text, ICommand command)
        {
            _text = text;
            _command = command;
        }

        public string Text => _text;
        public ICommand Command => _command;
    }
}
