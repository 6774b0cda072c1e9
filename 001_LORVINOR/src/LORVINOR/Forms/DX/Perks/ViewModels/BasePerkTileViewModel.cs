/*
 * Holds the display state of one perk tile. The first constructor copies values from an
 * OrderedPerk and its inner Perk into properties that raise change notifications, so bound views
 * refresh when a value is later reassigned. Empty price strings are stored as null, and the
 * discount badge is driven by a flag derived from the same input. The parameterless constructor
 * only runs service setup and leaves every property at its default. The class is abstract, so
 * concrete tile types derive from it.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls.Shapes;
using LORVINOR.Client.Common.Analytics;
using LORVINOR.Client.Common.Analytics.Interfaces;
using LORVINOR.Core;
using LORVINOR.Core.Services;
using LORVINOR.Forms.DX.Common;
using LORVINOR.Forms.DX.Common.Analytics;
using LORVINOR.Forms.DX.Common.Analytics.EventProperties;
using LORVINOR.Forms.DX.Perks.Models;
using LORVINOR.Models.Perks;
using LORVINOR.Utilities;
using BradeNor;
using BradeNor.Utilities;
using Maui = Microsoft.Maui.Controls;

namespace LORVINOR.Forms.DX.Perks.ViewModels;

public abstract partial class BasePerkTileViewModel : NotifyPropertyChanged, IExtendedCommandAnalyticsPropertySource
{
    private IUserManager _userManager;

    private string _id;
    private string _description;
    private bool _isBlackCard;
    private bool _isNew;
    private string _image;
    private string _title;
    private string _amount;
    private string _strikethroughAmount;
    private string _discount;
    private bool _isDiscountVisible;

    [System.Diagnostics.CodeAnalysis.SuppressMessage(
        "Usage",
        "CA2214:Do not call overridable methods in constructors",
        Justification = "Need to initialize fields in base constructor")]
    public BasePerkTileViewModel(OrderedPerk perk, int perkPosition)
    {
        // InitializeServices runs before any property is assigned. Because it is an overridable
        // call made from a base constructor, a derived override runs before the derived
        // constructor body has executed, which the CA2214 suppression above acknowledges.
        InitializeServices();

        // Both positions start from the same index but are independent plain properties without
        // change notification, so a caller can reassign either one later.
        CollectionPosition = perkPosition;
        PerkPosition = perkPosition;
        Id = perk.Perk.Id;
        Perk = perk;
        Description = perk.Perk.Description;
        IsBlackCard = perk.Perk.IsBlackCard;
        IsNew = perk.Perk.IsNew;
        Image = perk.Perk.ImageGuid;
        Title = perk.Perk.Title;
        Amount = perk.Amount;
        // Null and "" both become null, so the view only has to test for null; for example,
        // StrikethroughAmount "" is stored as null.
        StrikethroughAmount = string.IsNullOrEmpty(perk.StrikethroughAmount) ? null : perk.StrikethroughAmount;
        Discount = string.IsNullOrEmpty(perk.DiscountPercent) ? null : perk.DiscountPercent;
        // This is true only for a non-empty DiscountPercent and always agrees with Discount being
        // non-null; for example, "" gives Discount null and false.
        IsDiscountVisible = !string.IsNullOrEmpty(perk.DiscountPercent);
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage(
        "Usage",
        "CA2214:Do not call overridable methods in constructors",
        Justification = "Need to initialize fields in base constructor")]
    public BasePerkTileViewModel()
    {
        InitializeServices();
    }

    /// <summary>
    /// Like every setter below, this compares with == (value equality for strings) and raises
    /// OnPropertyChanged only when the value actually changes.
    /// </summary>
    public string Id
    {
        get => _id;
        set
        {
            if (_id == value)
                return;

            _id = value;
            OnPropertyChanged(nameof(Id));
        }
    }
    /// <summary>
    /// This is set only by the OrderedPerk constructor and stays null after the parameterless one.
    /// </summary>
    public OrderedPerk Perk { get; }
    public string Image
    {
        get => _image;
        set
        {
            if (_image == value)
                return;

            _image = value;
            OnPropertyChanged(nameof(Image));
        }
    }

    public string Title
    {
        get => _title;
        set
        {
            if (_title == value)
                return;

            _title = value;
            OnPropertyChanged(nameof(Title));
        }
    }

    public string Description
    {
        get => _description;
        set
        {
            if (_description == value)
                return;

            _description = value;
            OnPropertyChanged(nameof(Description));
        }
    }

    public bool IsBlackCard
    {
        get => _isBlackCard;
        set
        {
            if (_isBlackCard == value)
                return;

            _isBlackCard = value;
            OnPropertyChanged(nameof(IsBlackCard));
        }
    }

    public bool IsNew
    {
        get => _isNew;
        set
        {
            if (_isNew == value)
                return;

            _isNew = value;
            OnPropertyChanged(nameof(IsNew));
        }
    }

    public string Amount
    {
        get => _amount;
        set
        {
            if (_amount == value)
                return;

            _amount = value;
            OnPropertyChanged(nameof(Amount));
        }
    }

    public string StrikethroughAmount
    {
        get => _strikethroughAmount;
        set
        {
            if (_strikethroughAmount == value)
                return;

            _strikethroughAmount = value;
            OnPropertyChanged(nameof(StrikethroughAmount));
        }
    }

    public string Discount
    {
        get => _discount;
        set
        {
            if (_discount == value)
                return;

            _discount = value;
            OnPropertyChanged(nameof(Discount));
        }
    }

    public bool IsDiscountVisible
    {
        get => _isDiscountVisible;
        set
        {
            if (_isDiscountVisible == value)
                return;

            _isDiscountVisible = value;
            OnPropertyChanged(nameof(IsDiscountVisible));
        }
    }

    /// <summary>
    /// This is fixed at false by its initializer and has no setter, so it cannot change after
    /// construction.
    /// </summary>
    public bool DisableAccessToDetails { get; } = false;

    public int CollectionPosition { get; set; }

    public int PerkPosition { get; set; }

    /// <summary>
    /// This fixed label has no setter in this class.
    /// </summary>
    public string PerkLabel { get; } = "Standard Perk";
}
