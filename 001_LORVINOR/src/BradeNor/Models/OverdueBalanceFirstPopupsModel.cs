/*
 * Holds two independent flags, each a plain get/set over its own backing field, recording whether
 * skip-and-check-in or unlock-guest was clicked; both start false.
 */
namespace BradeNor.Models
{
    public class OverdueBalanceFirstPopupsModel
    {
        private bool _isSkipAndCheckinClicked;
        private bool _isUnlockGuestClicked;

        public bool IsSkipAndCheckinClicked
        {
            get { return _isSkipAndCheckinClicked; }
            set { _isSkipAndCheckinClicked = value; }
        }

        public bool IsUnlockGuestClicked
        {
            get { return _isUnlockGuestClicked; }
            set { _isUnlockGuestClicked = value; }
        }
    }
}
