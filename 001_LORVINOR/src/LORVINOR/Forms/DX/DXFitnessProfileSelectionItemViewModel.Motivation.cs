using LORVINOR.Forms.DX.PersonalDetails;

namespace LORVINOR.Forms.DX;

public partial class DXFitnessProfileSelectionItemViewModel
{
    public DXFitnessProfileSelectionItemViewModel()
    {
    }

    /// <summary>
    /// A row of a fitness profile list for the entry: its text, and the motivation it stands for.
    /// </summary>
    public DXFitnessProfileSelectionItemViewModel(FitnessProfileItem item)
    {
        Data = item;
        Text = item.EnglishName;
        Experience = (FitnessProfileEnumMotivation)item.Value;
    }

    /// <summary>
    /// The entry of the list the row stands for.
    /// </summary>
    public FitnessProfileItem Data { get; set; }

    public string Text
    {
        get => _title;
        set => Title = value;
    }

    public FitnessProfileEnumMotivation Experience { get; set; }

    /// <summary>
    /// A row the member typed in themselves.
    /// </summary>
    public bool IsCustom { get; set; }

    /// <summary>
    /// The row shows its entry's text as it was typed, not a text of the app's.
    /// </summary>
    public bool IsEnglishName { get; set; }

    public Thickness ItemViewMargin { get; set; }

    /// <summary>
    /// A tap on the row lets the member type their own.
    /// </summary>
    public bool IsTyping { get; set; }

    /// <summary>
    /// A tap on the row offers the health app's import (Apple Health, Google Health Connect).
    /// </summary>
    public bool IsConnectApple { get; set; }

    public bool IsConnectGoogle { get; set; }
}
