using LORVINOR.Forms;
using LORVINOR.Forms.DX;
using LORVINOR.Forms.DX.BookASession;
using LORVINOR.Forms.DX.CustomControls;
using BradeNor.Features.BookASession.ViewModels;
using BradeNor.Helpers;

namespace BradeNor.Features.BookASession.Views;

[XamlFilePath("Features/BookASession/Views/BookASessionPage.xaml")]
public partial class BookASessionPage : ContentPageBase
{
    private void CalendarClickedHandler()
    {
        SessionDatePicker.Focus();
    }

    /// <summary>
    /// This runs on any property change, not just Date.
    /// </summary>
    private void SessionDatePickerOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        ((BookASessionViewModel)BindingContext).SelectedDate = SessionDatePicker.Date;
    }

    /// <summary>
    /// Closing the picker marks the list for refresh.
    /// </summary>
    private void DatePickerUnfocusedHandler(object sender, EventArgs e)
    {
        ((BookASessionViewModel)BindingContext).CurrentState = ListViewState.RefreshingData;
    }

    /// <summary>
    /// The view model state is reset before the base call. Every cast here assumes BindingContext
    /// is a BookASessionViewModel.
    /// </summary>
    protected override void OnDisappearing()
    {
        ((BookASessionViewModel)BindingContext).ResetStateCommand.Execute(null);
        base.OnDisappearing();
    }

    /// <summary>
    /// The dark icon is the default and is replaced when dark mode is off. This runs on every
    /// appearance so theme changes show.
    /// </summary>
    protected override void OnAppearing()
    {
        base.OnAppearing();
        OpenCalendarToolbarItem.IconImageSource = "calendarfilleddark.png";
        if (!App.IsDarkModeEnabled)
        {
            OpenCalendarToolbarItem.IconImageSource = "calendarfilled.png";
        }
    }
}
