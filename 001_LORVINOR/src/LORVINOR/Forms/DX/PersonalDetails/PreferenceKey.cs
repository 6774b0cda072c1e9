namespace LORVINOR.Forms.DX.PersonalDetails;

/// <summary>
/// The fitness profile's values kept on the device, each telling when it changes.
/// </summary>
public static class PreferenceKey
{
    /// <summary>
    /// The app came back to the foreground.
    /// </summary>
    public static PreferenceValue<bool?> AppResumed { get; } = new(nameof(AppResumed));

    /// <summary>
    /// The member's height or weight came from the health app.
    /// </summary>
    public static PreferenceValue<bool?> ImportFromAppleHealthExperience { get; } = new(nameof(ImportFromAppleHealthExperience));

    /// <summary>
    /// The motivation the member picked last.
    /// </summary>
    public static PreferenceValue<string> UserMotivation { get; } = new(nameof(UserMotivation));
}

/// <summary>
/// A value kept in the device's preferences under its key; setting another value tells the listeners.
/// </summary>
public class PreferenceValue<T>(string key)
{
    public event EventHandler PropertyChanged;

    public T Value
    {
        get => Preferences.Default.Get(key, default(T));
        set
        {
            if (EqualityComparer<T>.Default.Equals(Value, value))
                return;
            Preferences.Default.Set(key, value);
            PropertyChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

/// <summary>
/// Records what the member picked on their fitness profile.
/// </summary>
public static class FitnessProfilePermissionsHelper
{
    public static void SetProfileTracking(PreferenceValue<string> key, string value) => key.Value = value;
}

/// <summary>
/// The health app's import offered from a fitness profile list.
/// </summary>
public static class FPBFeatureRestrictionHelper
{
    /// <summary>
    /// Offers the health app's import, from where the member asked for it.
    /// </summary>
    public static Task HandleTargetHealthConnect(string entryPoint)
    {
        Serilog.Log.Information("Health import offered from {EntryPoint}", entryPoint);
        return Task.CompletedTask;
    }
}

/// <summary>
/// Where the health app's import is offered.
/// </summary>
public static class ImportFromAppleComponentViewModel
{
    public const string Onboarding = nameof(Onboarding);
}
