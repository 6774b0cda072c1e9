/*
 * Page for booking a class session that builds its view model from the app's service provider and
 * passes date-picker events to it. A change on the picker copies its date into SelectedDate,
 * picking a date loads that day's sessions into the list, and losing focus marks the list as
 * refreshing. Leaving the page runs the view model's reset command.
 */
using LORVINOR.Forms;
using LORVINOR.Forms.DX;
using LORVINOR.Forms.DX.CustomControls;
using BradeNor.Features.BookASession.ViewModels;

namespace BradeNor.Features.BookASession.Views;

public partial class BookASessionPage : ContentPageBase
{
    public BookASessionPage()
    {
        // Assigned before InitializeComponent, so the XAML bindings find the view model as soon as
        // they are created.
        BindingContext = ActivatorUtilities.CreateInstance<BookASessionViewModel>(MauiProgram.Services);
        InitializeComponent();
        SessionDatePicker.PropertyChanged += SessionDatePickerOnPropertyChanged;
        SessionDatePicker.Unfocused += DatePickerUnfocusedHandler;
        SessionDatePicker.DateSelected += DatePickerDateSelected;
    }

    /// <summary>
    /// A picked date loads that day's classes into the list.
    /// </summary>
    private void DatePickerDateSelected(object sender, DateChangedEventArgs e)
    {
        ((BookASessionViewModel)BindingContext).DatePickerComplete(SessionsList);
    }

    private void CalendarClickedHandler()
    {
        SessionDatePicker.Focus();
    }

    /// <summary>
    /// Runs on every picker property change, not only Date; a null Date is stored as today.
    /// </summary>
    private void SessionDatePickerOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        ((BookASessionViewModel)BindingContext).SelectedDate = SessionDatePicker.Date ?? DateTime.Today;
    }

    private void DatePickerUnfocusedHandler(object sender, EventArgs e)
    {
        ((BookASessionViewModel)BindingContext).ListState = ListViewState.RefreshingData;
    }

    protected override void OnDisappearing()
    {
        ((BookASessionViewModel)BindingContext).ResetStateCommand.Execute(null);
        base.OnDisappearing();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // The dark icon is the default and is swapped for the light one when dark mode is off.
        OpenCalendarToolbarItem.IconImageSource = "calendarfilleddark.png";
        if (!App.IsDarkModeEnabled)
        {
            OpenCalendarToolbarItem.IconImageSource = "calendarfilled.png";
        }
    }
}
