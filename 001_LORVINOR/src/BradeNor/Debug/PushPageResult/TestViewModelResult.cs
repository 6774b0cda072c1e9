/*
 * A test view model built on ViewModelBase<string>; setting Text stores it and raises a change
 * notice.
 */
using System.Windows.Input;
using LORVINOR.Forms;
using LORVINOR.Forms.Commands;

namespace BradeNor.Debug.PushPageResult
{
	public class TestViewModelResult : ViewModelBase<string>
	{
		string _text;

		public ICommand CompleteCommand { get; }

		public string Text
		{
			set
			{
				_text = value;

				OnPropertyChanged();
			}
		}
	}
}
