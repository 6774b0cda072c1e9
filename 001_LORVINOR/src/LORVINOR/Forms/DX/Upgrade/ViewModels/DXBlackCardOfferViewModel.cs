/*
 * Prepares the amenity rows for the Black Card offer each time the page appears. Amenities that
 * have their own footnote index keep it. The rest get a number per partner program that continues
 * after the footnotes the page supplied. Rows are sorted by that number and then by friendly name.
 */
using LORVINOR.Core.Interfaces.Realm;
using LORVINOR.Core.Services.FirebaseAnalytics;
using LORVINOR.Core.Services.MasterDataSyncronisation;
using LORVINOR.Core.Services.UserProfile;
using LORVINOR.Forms.DX.Upgrade.Enums;
using LORVINOR.PFPayments.Models;
using LORVINOR.PFPayments.Services;
using LORVINOR.Utilities;
using LORVINOR.Common.PreAccountFlow.Enums;

namespace LORVINOR.Forms.DX.Upgrade.ViewModels;

public partial class DXBlackCardOfferViewModel : PreviewAgreementViewModel
{
    public override void PageAppearing()
    {
        base.PageAppearing();

        InitAmenities();
    }

    public SmartObservableCollection<AmenityFootnoteItem> Footnotes
    { get => mutableFootnotes; set => SetProperty(ref mutableFootnotes, value); }

    /// <summary>
    /// Footnotes must already be set when this runs, because the numbering reads Footnotes.Count.
    /// </summary>
    private void InitAmenities()
    {
        // Clearing first stops the list from growing with duplicates each time the page appears
        // again.
        AmenityItemDetails.Clear();

        var amenities = SelectedMembership?.Amenity;
        if (amenities == null)
        {
            return;
        }

        // Enumerable.OrderBy evaluates the keys in source order, so each new partner program gets
        // the next number. Example: with 2 footnotes, the first unindexed amenity from program A
        // gets 3, one from program B gets 4, and a later amenity from A reuses 3.
        var footnoteIndexes = new Dictionary<ulong?, int>();
        foreach (var amenity in amenities
           .OrderBy(a =>
           {
               if (a.FootnoteIndex != null)
               {
                   return a.FootnoteIndex;
               }

               // Each amenity without a FootnoteIndex must have at least one AmenityRelationship,
               // or this indexer throws.
               var id = a.AmenityRelationship[0].PartnerProgram.PartnerProgramId;
               if (!footnoteIndexes.ContainsKey(id))
               {
                   footnoteIndexes.Add(id, footnoteIndexes.Count + Footnotes.Count + 1);
               }

               return (ulong)footnoteIndexes[id];
           })
           .ThenBy(a => a.FriendlyName ?? string.Empty)
           .ToList())
        {
            AmenityItemDetails.Add(new AmenityItemDetails(amenity, MasterDataSyncService));
        }
    }
}
