namespace BradeNor
{
    /// <summary>
    /// A web view whose page can call back into the app: each callback name added here is a JavaScript
    /// function the page may call.
    /// </summary>
    public class FormsWebView : WebView
    {
        readonly List<string> _callbacks = [];

        public event EventHandler<string> CallbackAdded;

        /// <summary>
        /// Raised with the address of each page the web view finished loading.
        /// </summary>
        public event EventHandler<string> OnNavigationCompleted;

        /// <summary>
        /// Raised with each request the web view is about to send; a handler may cancel it.
        /// </summary>
        public event EventHandler<DecisionHandlerDelegate> OnNavigationStarted;

        /// <summary>
        /// Raised with the address a page asks to open in a new window.
        /// </summary>
        public event EventHandler<string> OnWKUIDelegateCreateWebViewRequested;

        public FormsWebView()
        {
            Navigated += (_, e) => OnNavigationCompleted?.Invoke(this, e.Url);
            Navigating += (_, e) =>
            {
                var decision = new DecisionHandlerDelegate { Uri = e.Url, Request = new NavigationRequest { Url = e.Url } };
                OnNavigationStarted?.Invoke(this, decision);
                e.Cancel = decision.IsCancelled;
            };
        }

        public IReadOnlyList<string> Callbacks => _callbacks;

        /// <summary>
        /// Whether the member may zoom and swipe back and forth in the page; off until the page asks.
        /// </summary>
        public bool GesturesOpen { get; private set; }

        public Task OpenGestures()
        {
            GesturesOpen = true;
            return Task.CompletedTask;
        }

        public void AddCallback(string name)
        {
            _callbacks.Add(name);
            CallbackAdded?.Invoke(this, name);
        }
    }
}
