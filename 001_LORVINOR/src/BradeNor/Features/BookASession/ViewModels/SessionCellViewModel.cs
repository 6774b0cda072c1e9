/*
 * Wraps one Session for display in a list cell. The constructor stores the session and then calls
 * Refresh, which copies the fields the cell shows into plain properties.
 */
using LORVINOR.Forms.DX;
using PF.Models;

namespace BradeNor.Features.BookASession.ViewModels
{
    public partial class SessionCellViewModel : NotifyPropertyChanged
    {
        #region Data Fields

        private bool _hasSpot;

        #endregion Data Fields

        #region Constructors

        public SessionCellViewModel(Session session)
        {
            // Session must be assigned before Refresh, because Refresh reads it and would throw on
            // a null session.
            Session = session;
            Refresh();
        }

        #endregion Constructors

		#region Public Properties

		Session _session;
		public Session Session
		{
			get => _session;
			private set => SetValue(ref _session, value);
		}

		bool _isAttending;
		public bool Attended
		{
			get => _isAttending;
			set => SetValue(ref _isAttending, value);
		}

		public bool HasSpot
        {
            set => SetValue(ref _hasSpot, value);
        }

		public string AbcId { get; private set; }

		public string ShortDateString { get; private set; }

		public string Title { get; private set; }

		public string StartDateString { get; private set; }

		#endregion Public Properties

		#region Public Methods

		/// <summary>
		/// These auto-properties raise no change notification, so a bound view sees new values only
		/// when it reads them again. StartDateString is the registration start time converted to
		/// local time, formatted with the default culture.
		/// </summary>
		public void Refresh()
        {
            AbcId = Session.AbcId;
            Title = Session.Title;
            StartDateString =
                $"{Session.StartRegisterTime.LocalDateTime}";
        }
		#endregion Public Methods
	}
}
