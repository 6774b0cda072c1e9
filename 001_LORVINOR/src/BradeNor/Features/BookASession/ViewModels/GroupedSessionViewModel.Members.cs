namespace BradeNor.Features.BookASession.ViewModels
{
    public partial class GroupedSessionViewModel
    {
        public GroupedSessionViewModel()
        {
        }

        /// <summary>
        /// A group under a heading of its own rather than a day.
        /// </summary>
        public GroupedSessionViewModel(string header)
        {
            Header = header;
        }

        public string Header { get; }

        /// <summary>
        /// The group's sessions, in the order they were added.
        /// </summary>
        public IList<SessionCellViewModel> List => Items;

        public void AddToList(SessionCellViewModel session) => Add(session);
    }
}
