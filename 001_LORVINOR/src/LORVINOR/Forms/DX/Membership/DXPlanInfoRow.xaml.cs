using System.Windows.Input;
using Microsoft.Maui.Graphics.Platform;

namespace LORVINOR.Forms.DX.Membership;

public partial class DXPlanInfoRow
{
    public string Text
    {
        set => LabelName.Text = value;
    }

    public string StrikethroughText
    {
        set => LabelStrikethrough.Text = value;
    }

    public string FontFamily
    {
        set
        {
#if IOS || ANDROID
            LabelName.FontFamily = value;
            LabelStrikethrough.FontFamily = value;
#endif
        }
    }

    public ImageSource LeftIcon
    {
        set => LeftImage.Source = value;
    }

    public ImageSource RightIcon
    {
        set => RightImage.Source = value;
    }

    public Color RightIconColor
    {
        set => RightImage.Background = value;
    }

    public Color RightIconClickedColor
    {
        set => RightIconClickedComponent.BackgroundColor = value;
    }

    public Color TextColor
    {
        set => LabelName.TextColor = value;
    }

    public double LeftIconOpacity
    {
        set => LeftImage.Opacity = value;
    }

    public TooltipType TooltipType
    {
        set
        {
            if (value == TooltipType.None)
            {
                InfoIcon.IsVisible = false;
                return;
            }

            TooltipNameLabel.Text = value == TooltipType.ZeroEnrollmentFee
                                        ? LanguageExtension.Localize("0300")
                                        : LanguageExtension.Localize("9059");
            InfoIcon.Clicked += async (_, _) => await TooltipComponent.TriggerTooltip();
        }
    }

    public ICommand RightIconClickedCommand
    {
        set => RightIconClickedComponent.TappedCommand = value;
    }

    public bool IsRightIconClicked
    {
        set => RightIconClickedComponent.LoadColor = value;
    }

    public Style LabelStyle
    {
        set => LabelName.Style = value;
    }

    public int LeftIconSize
    {
        set
        {
            LeftImage.HeightRequest = value;
            LeftImage.WidthRequest = value;
        }
    }

    public DXPlanInfoRow()
    {
        InitializeComponent();
        TouchEffect.SetShouldScale(LayoutRoot, true);
    }
}
