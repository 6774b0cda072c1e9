/*
 * A card whose label text and background colour follow a bindable Membership value. The
 * property-changed callback forwards each new value to the setter. The setter maps each membership
 * type to a caption and an RGB colour.
 */
namespace LORVINOR.Forms;

public partial class DXMembershipCardView : Grid
{
    /// <summary>
    /// The default is null, and the changed callback does not run for the default. The card
    /// therefore keeps its XAML look until a value is bound.
    /// </summary>
    public static readonly BindableProperty MembershipProperty =
        BindableProperty.Create(nameof(Membership), typeof(MembershipType?), typeof(DXMembershipCardView), null, propertyChanged: MembershipChangedHandler);

    /// <summary>
    /// The setter has no getter and does not call SetValue. Setting it from code changes the
    /// visuals but not the bindable property.
    /// </summary>
    public MembershipType? Membership
    {
        set
        {
            // Null shows an empty label on the same blue that both club tiers use.
            if (value == null)
            {
                MembershipLabel.Text = "";
                MembershipCardRoot.BackgroundColor = Color.FromRgb(0, 142, 204);
                return;
            }

            // Gold and silver share the caption and differ only in colour. Any value not listed
            // leaves the previous text and colour in place.
            switch (value)
            {
                case MembershipType.ClubMember:
                    MembershipLabel.Text = "CLUB MEMBER";
                    MembershipCardRoot.BackgroundColor = Color.FromRgb(0, 142, 204);
                    break;
                case MembershipType.ClubSpotMember:
                    MembershipLabel.Text = "CLUBSPOT MEMBER";
                    MembershipCardRoot.BackgroundColor = Color.FromRgb(0, 142, 204);
                    break;
                case MembershipType.RetailedMemberGold:
                    MembershipLabel.Text = "RETAIL MEMBER";
                    MembershipCardRoot.BackgroundColor = Color.FromRgb(0, 83, 44);
                    break;
                case MembershipType.RetailedMemberSilver:
                    MembershipLabel.Text = "RETAIL MEMBER";
                    MembershipCardRoot.BackgroundColor = Color.FromRgb(19, 50, 106);
                    break;
            }
        }
    }

    public DXMembershipCardView()
    {
        InitializeComponent();
    }

    static void MembershipChangedHandler(BindableObject bindable, object oldValue, object newValue)
    {
        var t = (MembershipType?)newValue;
        var o = (DXMembershipCardView)bindable;

        // Routes binding changes through the same setter that code uses, so both paths render the
        // same way.
        o.Membership = t;
    }
}
