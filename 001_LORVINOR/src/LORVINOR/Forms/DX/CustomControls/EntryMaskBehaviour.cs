/*
 * Masks a DXEntry's text as it is typed. On each text change, the new text goes through MaskHelper
 * along with the mode, the mask chosen for that mode and the digits-only flag. The result is then
 * written back into the entry with the configured mask.
 */
using System.Diagnostics;
using LORVINOR.Utilities;

namespace LORVINOR.Forms.DX.CustomControls;

public class EntryMaskBehaviour : Behavior<DXEntry>
{
    #region MaskMode

    public MaskMode Mode { private get; set; } = MaskMode.None;

    #endregion

    #region IsDigitsOnly

    public bool IsDigitsOnly { private get; set; } = false;


    #endregion

    #region Mask

    public string Mask { private get; set; } = Constants.GeneralConstants.Number10DigitsMaskPattern;

    #endregion

    protected override void OnAttachedTo(DXEntry bindable)
    {
        base.OnAttachedTo(bindable);
        bindable.TextChanged += OnEntryTextChanged;
    }

    protected override void OnDetachingFrom(DXEntry bindable)
    {
        base.OnDetachingFrom(bindable);
        bindable.TextChanged -= OnEntryTextChanged;
    }

    private void OnEntryTextChanged(object? sender, TextChangedEventArgs args)
    {
        System.Diagnostics.Debug.WriteLine("ON Txt Changed");
        // The pattern both checks and binds the sender, so events from any sender that is not a
        // DXEntry are ignored.
        if (sender is DXEntry Entry)
        {
            var transformedText = MaskHelper.PerformMask(Entry, Mode.ToString(), MaskHelper.GetMaskForModes(Mode, Entry, Mask), args.NewTextValue, IsDigitsOnly);
            MaskHelper.UpdateMaskedText(Entry, transformedText, Mask);
        }
    }
}
