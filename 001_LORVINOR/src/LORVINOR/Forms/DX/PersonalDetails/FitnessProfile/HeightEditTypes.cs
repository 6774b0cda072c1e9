using System.Globalization;
using System.Windows.Input;
using BradeNor.Resources;
using LORVINOR.Models;
using Serilog;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfile
{
    /// <summary>
    /// Where a card's loading is: its first read, a change being made, or done.
    /// </summary>
    public enum LoadingStates
    {
        FirstFetch,
        Changing,
        Completed
    }

    /// <summary>
    /// The keyboard a card's entry shows.
    /// </summary>
    public enum KeyboardInputTypes
    {
        Integer,
        IntegerDecimal
    }

    /// <summary>
    /// A height as the entry shows it, in its unit.
    /// </summary>
    public record HeightModel(string Height, HeightUnits Unit);

    /// <summary>
    /// The height card's entry: the value shown, its unit, its description and the commands the entry runs.
    /// </summary>
    public class InfoCardEditModel : NotifyPropertyChanged
    {
        string _title;
        string _description;
        bool _isVisibleIconImage;
        bool _isEnableEntryTextChanged;

        public string Title { get => _title; set => SetProperty(ref _title, value); }

        public string Description { get => _description; set => SetProperty(ref _description, value); }

        public bool IsVisibleIconImage { get => _isVisibleIconImage; set => SetProperty(ref _isVisibleIconImage, value); }

        public bool IsEnableEntryTextChanged { get => _isEnableEntryTextChanged; set => SetProperty(ref _isEnableEntryTextChanged, value); }

        public HeightUnits HeightUnit { get; set; }

        public bool IsConvertedInch { get; set; }

        public KeyboardInputTypes KeyboardInputType { get; set; }

        public ICommand OnEntryTextChangedCommand { get; set; }

        public ICommand OnIsConvertedCommand { get; set; }

        public ICommand OnIsConvertedChangedCommand { get; set; }
    }

    /// <summary>
    /// The height being edited, kept in centimetres and given back in the unit asked (an inch is 2.54 cm,
    /// rounded to a whole inch or centimetre).
    /// </summary>
    public class HeightServiceRequests
    {
        const double CentimetersPerInch = 2.54;
        double? _centimeters;

        public HeightServiceRequests(double? height, HeightUnits unit) => UpdateHeight(height?.ToString(CultureInfo.InvariantCulture), unit);

        public void UpdateHeight(string height, HeightUnits unit) =>
            _centimeters = double.TryParse(height, NumberStyles.Float, CultureInfo.InvariantCulture, out var value)
                ? unit == HeightUnits.Centimeter ? value : value * CentimetersPerInch
                : null;

        public Task<string> UpdateHeightAsync(string height, HeightUnits unit)
        {
            UpdateHeight(height, unit);
            return Task.FromResult(height);
        }

        public HeightModel UpdateHeightUnit(HeightUnits unit) => new(GetHeight(unit), unit);

        public Task ConvertHeightAsync() => Task.CompletedTask;

        public string GetHeightInches => GetHeight(HeightUnits.Inch);

        public string GetHeight(HeightUnits unit) =>
            _centimeters is { } cm ? Math.Round(unit == HeightUnits.Centimeter ? cm : cm / CentimetersPerInch).ToString(CultureInfo.InvariantCulture) : string.Empty;
    }

    /// <summary>
    /// A command that runs its inner command once the given seconds have passed.
    /// </summary>
    public class DXAsyncDelayCommand(double seconds, ICommand command) : ICommand
    {
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => true;

        public async void Execute(object parameter)
        {
            await Task.Delay(TimeSpan.FromSeconds(seconds));
            command.Execute(parameter);
        }
    }

    /// <summary>
    /// A command that runs its action at once.
    /// </summary>
    public class SyncCommand(Action execute) : Command(execute);

    /// <summary>
    /// The app's texts by name, with the text to use where there is none of that name.
    /// </summary>
    public class ResourceHelper
    {
        public static ResourceHelper Instance { get; } = new();

        public string GetString(string name, string fallback) => Strings.ResourceManager.GetString(name) ?? fallback;
    }

    public class PFLog
    {
        public static PFLog Instance { get; } = new();

        public void Error(string message) => Log.Error(message);
    }

    /// <summary>
    /// Tells the member something went wrong.
    /// </summary>
    public static class NotificationRequester
    {
        public static void ShowNotificationAlert() =>
            _ = MauiProgram.Services.GetRequiredService<BradeNor.IDialogService>().ShowAlertAsync(Strings.General_ErrorOccurredTitle,
                Strings.General_ErrorOccurredDescription, Strings.General_OkText, false, null);
    }
}
