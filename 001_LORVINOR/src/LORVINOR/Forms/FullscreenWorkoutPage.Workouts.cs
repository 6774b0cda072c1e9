namespace LORVINOR.Forms;

public partial class FullscreenWorkoutPage
{
    /// <summary>
    /// The workout's video, playing at once.
    /// </summary>
    public FullscreenWorkoutPage(FSWorkoutViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
        viewModel.Attach(this);
    }

    protected FullscreenVideoViewModel ViewModel => BindingContext as FullscreenVideoViewModel;
}
