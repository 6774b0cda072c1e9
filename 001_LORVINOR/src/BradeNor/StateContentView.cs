/*
 * Swaps a view's content for one of several templates chosen by a bindable state, and defines two
 * small bindable helpers. Setting ContentViewState redraws through the property-changed callback.
 * Attaching the view to a parent redraws too, so templates assigned after the state still take
 * effect. Each redraw builds a new instance from the chosen template.
 */
namespace BradeNor
{
    /// <summary>
    /// Shows the template of its state: the normal content, loading, no data, an error, or forbidden.
    /// </summary>
    public class StateContentView : Microsoft.Maui.Controls.ContentView
    {
        /// <summary>
        /// The callback runs only when the value changes, so the first draw at the default state
        /// comes from OnParentSet.
        /// </summary>
        public static readonly BindableProperty ContentViewStateProperty = BindableProperty.Create(nameof(ContentViewState),
            typeof(ContentViewState), typeof(StateContentView), ContentViewState.Default, propertyChanged: (view, _, _) => ((StateContentView)view).ShowState());

        public ContentViewState ContentViewState
        {
            get => (ContentViewState)GetValue(ContentViewStateProperty);
            set => SetValue(ContentViewStateProperty, value);
        }

        public double MarginHasValue { get; set; }

        public DataTemplate NormalContentTemplate { get; set; }

        public DataTemplate LoadingContentTemplate { get; set; }

        public DataTemplate NoDataContentTemplate { get; set; }

        public DataTemplate ErrorContentTemplate { get; set; }

        public DataTemplate ForbiddenContentTemplate { get; set; }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            ShowState();
        }

        void ShowState()
        {
            // Four error-like states share the error template. Any state not listed here, Default
            // included, shows the normal template.
            var template = ContentViewState switch
            {
                ContentViewState.Loading => LoadingContentTemplate,
                ContentViewState.Empty => NoDataContentTemplate,
                ContentViewState.Error or ContentViewState.ConnectionError or ContentViewState.NoConnection or ContentViewState.Offline => ErrorContentTemplate,
                _ => NormalContentTemplate,
            };
            // A null template, or one whose root is not a View, leaves the content empty.
            Content = template?.CreateContent() as View;
        }
    }

    /// <summary>
    /// Holds a value that the view it is the context of hands on.
    /// </summary>
    public class ContentViewModel : BindableObject
    {
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(object), typeof(ContentViewModel));

        public object Value
        {
            get => GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }
    }

    /// <summary>
    /// A placeholder shape shown while content loads.
    /// </summary>
    public class ShimmerView : BoxView
    {
        public bool IsActive { get; set; }
    }
}
