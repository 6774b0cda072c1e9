/*
 * Abstract Grid base for entry-style controls that holds its display settings as bindable
 * properties. Values such as the title, error, hint and right-hand text are kept in the
 * BindableObject value store through GetValue and SetValue, so XAML bindings and styles can drive
 * them. The shared static ValueChangedHandler turns a property-change callback into a call to the
 * virtual ValueChanged on the affected instance, so subclasses can react to any property that
 * registers it. Focus routes focus requests through SetFocus.
 */
using System.Windows.Input;

namespace LORVINOR.Forms
{
    public abstract partial class DXBaseEntryControl : Grid
    {
        #region Events

        public event EventHandler StateChanged;

        #endregion

        #region Constructors

        public DXBaseEntryControl()
        {
        }

        #endregion

        #region Overrides

        protected override void ChangeVisualState()
        {
        }

        #endregion

        #region Bindable Props

        public virtual EntryState State
        {
            set { }
        }

        protected void SetState(EntryState state)
        {
        }

        public bool AutoStateEnabled
        {
            set { }
        }

        /// <summary>
        /// Read and written through TitleTextProperty, so a value set by a binding, a style or code
        /// is the same value the getter returns.
        /// </summary>
        public string TitleText
        {
            get => (string)GetValue(TitleTextProperty);
            set => SetValue(TitleTextProperty, value);
        }

        public double FontSize
        {
            set { }
        }

        public string FontFamily
        {
            set { }
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public string RightText
        {
            get => (string)GetValue(RightTextProperty);
            set => SetValue(RightTextProperty, value);
        }

        /// <summary>
        /// A null value comes back as null, because casting null to string does not throw.
        /// </summary>
        public string ErrorText
        {
            get => (string)GetValue(ErrorTextProperty);
            set => SetValue(ErrorTextProperty, value);
        }

        public string SuccessText
        {
            set { }
        }

        public string HintText
        {
            get => (string)GetValue(HintTextProperty);
            set => SetValue(HintTextProperty, value);
        }

        public ImageSource RightIconSource
        {
            set { }
        }

        public Color RightIconColor
        {
            set { }
        }

        public int RightIconWidth
        {
            set { }
        }

        public int RightIconHeight
        {
            set { }
        }

        public bool IsRightIconVisible
        {
            set { }
        }

        public bool IsReadOnly
        {
            get => (bool)GetValue(IsReadOnlyProperty);
            set => SetValue(IsReadOnlyProperty, value);
        }

        public Color EmptyBorderColor
        {
            set { }
        }

        public Color EmptyBackgroundColor
        {
            set { }
        }

        public ICommand CompleteCommand
        {
            set { }
        }

        #endregion

        #region Callbacks

        /// <summary>
        /// Static so it can be passed as a property-changed callback. The cast throws
        /// InvalidCastException if the bindable is not a DXBaseEntryControl, and the old and new
        /// values are passed on unchanged.
        /// </summary>
        protected static void ValueChangedHandler(BindableObject bindable, object oldvalue, object newvalue)
        {
            ((DXBaseEntryControl)bindable).ValueChanged(oldvalue, newvalue);
        }

        /// <summary>
        /// Override point for subclasses, reached through ValueChangedHandler for every property
        /// that registers that callback.
        /// </summary>
        protected virtual void ValueChanged(object oldvalue, object newValue)
        {
        }

        #endregion

        #region Public

        public void ChangeState()
        {
        }

        public bool TransitTitleAfterSelecting
        {
            set { }
        }

        /// <summary>
        /// This parameterless void method hides the inherited bool-returning VisualElement.Focus
        /// for callers typed as this class or a subclass, and sends the request to SetFocus
        /// instead.
        /// </summary>
        public void Focus()
        {
            SetFocus();
        }

        #endregion

        #region Privates

        protected void FocusChanged(object sender, FocusEventArgs e)
        {
        }

        #endregion
    }
}
