/*
 * A Grid that shows a keytag image and can spin two gear images. Its setters push values straight
 * into named XAML elements. IsAnimated, or the static IsAnimatedChanged callback, starts or stops
 * two repeating rotation animations committed under the names "large" and "small". Stopping aborts
 * both by those names and puts the gears back at zero rotation.
 */
namespace LORVINOR.Forms;

public partial class DXKeytagView : Grid
{
    #region Source Setters

    public ImageSource SmallGearSource
    {
        set => SmallGear.Source = value;
    }

    public ImageSource MediumGearSource
    {
        set => MediumGear.Source = value;
    }

    public ImageSource LargeGearSource
    {
        set => LargeGear.Source = value;
    }

    public string Keytag
    {
        set
        {
            // Null or empty clears the image. Any other string goes through ImageSource's implicit
            // string conversion.
            if (value == null || value == string.Empty)
            {
                Image.Source = null;
            }
            else
            {
                Image.Source = value;
            }
        }
    }

    public ImageSource KeytagImageSource
    {
        set
        {
        }
    }

    public Color TextColor
    {
        set
        {
        }
    }

    public bool IsAnimated
    {
        set
        {
            if (value)
                StartAnimation();
            else
                StopAnimation();
        }
    }

    public bool LogoVisible
    {
        set
        {
        }
    }

    static void GearColorPropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
    }

    public Color GearColor
    {
        set
        {
        }
    }

    public double GearOpacity
    {
        set
        {
        }
    }

    static void GearOpacityPropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
    }

    #endregion

    public DXKeytagView()
    {
        InitializeComponent();
    }


    /// <summary>
    /// Casts newValue straight to bool, so a null or non-bool value throws InvalidCastException.
    /// </summary>
    static void IsAnimatedChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var bLaunchAnimation = (bool)newValue;

        var c = (DXKeytagView)bindable;
        if (bLaunchAnimation)
            c.StartAnimation();
        else
            c.StopAnimation();
    }

    void StartAnimation()
    {
        // Each animation starts from the gear's current angle, so a restart continues from
        // wherever the gear was left.
        double largeGearYaxis = LargeGear.Rotation;
        double smallGearYaxis = SmallGear.Rotation;

        // The large gear turns toward 400000 degrees over 600 ms and repeats for as long as the
        // animation is not aborted.
        new Animation(v => LargeGear.Rotation = v, largeGearYaxis, 400000, Easing.SpringIn).Commit(this, "large",
            length: 600, repeat: () => true);

        // Here the length is 5000 * 3 / 2 = 7500 ms, so the small gear turns toward 300000 degrees
        // much more slowly than the large gear.
        new Animation(v => SmallGear.Rotation = v, smallGearYaxis, 300000, Easing.SpringIn).Commit(this, "small",
            length: 5000 * 3 / 2,
            repeat: () => true);
    }

    void StopAnimation()
    {
        // These names must match the names passed to Commit, or the animations keep running.
        this.AbortAnimation("large");
        this.AbortAnimation("small");
        // Resetting to zero makes the next StartAnimation begin from an upright gear.
        LargeGear.Rotation = 0;
        SmallGear.Rotation = 0;
    }
}
