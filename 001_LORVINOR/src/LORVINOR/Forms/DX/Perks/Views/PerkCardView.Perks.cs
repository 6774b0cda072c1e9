namespace LORVINOR.Forms.DX.Perks.Views;

public partial class PerkCardView
{
    /// <summary>
    /// A tap on the card runs the select command with the card's perk.
    /// </summary>
    protected override void OnPropertyChanged(string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        if (propertyName == SelectCommandProperty.PropertyName)
            Tap.Command = (System.Windows.Input.ICommand)GetValue(SelectCommandProperty);
    }
}
