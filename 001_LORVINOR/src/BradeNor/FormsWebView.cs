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

        public IReadOnlyList<string> Callbacks => _callbacks;

        public void AddCallback(string name)
        {
            _callbacks.Add(name);
            CallbackAdded?.Invoke(this, name);
        }
    }
}
