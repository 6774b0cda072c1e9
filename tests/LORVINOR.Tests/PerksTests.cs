/*
 * Runs the perks flows through AppRun against the test backend and checks the printed pages, plus
 * one direct call to PerksUtility.FilterPerks. Most runs start with the shared sign-in steps and
 * split Run's output on "\n== ". Pages are then read from the end: [^1] is the last print and [^2]
 * the one before it. The final test skips the app: Perk builds OrderedPerk values straight from
 * BffPerk data to show how selected types and categories combine.
 */
using LORVINOR.Forms.DX.Perks.Models;
using LORVINOR.Forms.DX.Perks.Utils;
using LORVINOR.Forms.DX.Perks.ViewModels.Filters;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Models.Perks;

namespace LORVINOR.Tests;

/// <summary>
/// Perks from the program's start: the member's perks page from the backend (featured, categories,
/// the category's perks), filtering them, and a perk's details with its promo code.
/// </summary>
public class PerksTests
{

    /// <summary>
    /// The same steps as SignInTests.SignIn; most runs in this class begin with them.
    /// </summary>
    static readonly string[] Alex = SignInTests.SignIn;

    [Fact]
    public void A_member_opens_their_perks_from_the_home_and_picks_a_category()
    {
        using var run = new AppRun();

        // Two prints of the perks page: one as it opens, one after picking the Gear category.
        var output = run.Run([.. Alex, "tap My perks", "show", "tap Gear", "show"]);

        var pages = output.Split("\n== ");
        // [^2] is the first print, before Gear, and [^1] is the print after it.
        Assert.StartsWith("PerksPage", pages[^2]);
        Assert.Contains("Featured perks\nFresh Press Juices\n25% off\nSummit Running Shoes", pages[^2]);
        // The category names are printed consecutively in this order.
        Assert.Contains("Food & drink\nGear\nTravel", pages[^2]);
        // The page opens on the first category: its perks are listed below it.
        Assert.DoesNotContain("Green Bowl Salads", pages[^2]);
        // After picking Gear, the Filter button is followed directly by that category's perk.
        Assert.Contains("[Filter]\nSummit Running Shoes", pages[^1]);
        // A perk past its end is no longer offered.
        Assert.DoesNotContain("Old Winter Sale", output);
    }

    [Fact]
    public void A_member_opens_a_featured_perk_from_their_home_and_all_perks_from_its_last_tile()
    {
        using var run = new AppRun();

        // Back from the perk's details returns home, where the last featured tile opens all perks.
        var output = run.Run([.. Alex, "tap Fresh Press Juices", "back", "tap Perks explore all perks"]);

        // Home's featured block prints Show all, the featured perks and then the explore-all tile,
        // each as a button.
        Assert.Contains("Featured perks\n[Show all]\n[Fresh Press Juices]\n[Summit Running Shoes]\n[Perks explore all perks]", output);
        Assert.Contains("== PerkDetailsPage: Fresh Press Juices", output);
        Assert.StartsWith("\n== PerksPage", AppRun.LastPage(output));
    }

    [Fact]
    public void A_visitor_sees_the_perks_from_their_home_and_joins_from_them()
    {
        using var run = new AppRun();

        // Run is given the steps as separate arguments here. The visitor enters without signing
        // in, through Explore the app.
        var output = run.Run("tap Explore the app", "tap Show all", "show", "tap Join today");

        var pages = output.Split("\n== ");
        Assert.StartsWith("PerksUnAuthPage", pages[^2]);
        // For a visitor, the Join today button comes before the first perk, and perks of every
        // category are listed.
        Assert.Contains("[Join today]\nFresh Press Juices", pages[^2]);
        Assert.Contains("Green Bowl Salads", pages[^2]);
        // Join today leads to the FormsLogin page.
        Assert.StartsWith("FormsLogin", pages[^1]);
    }

    [Fact]
    public void A_perk_shows_its_promo_code_which_the_member_copies()
    {
        using var run = new AppRun();

        // Tapping the promo code button copies the code, and a popup confirms it.
        var output = run.Run([.. Alex, "tap My perks", "tap Fresh Press Juices", "show", "tap Promo code: FRESH25"]);

        Assert.Contains("== PerkDetailsPage: Fresh Press Juices", output);
        Assert.Contains("Cold-pressed juices after your workout.", output);
        Assert.Contains("Perks view details disclaimer One use per member.", output);
        Assert.Contains("Perks copied", AppRun.LastPage(output));
        // The popup's opening shows in the run's log under its view model name.
        Assert.Contains("PerkCodeCopiedPopupPageViewModel_Open", run.Log);
    }

    [Fact]
    public void A_black_card_perk_gives_its_promo_code_to_a_black_card_member_only()
    {
        using var run = new AppRun();

        // Two separate AppRun instances, so each member's session and backend state are their own.
        var classic = AppRun.LastPage(run.Run([.. Alex, "tap My perks", "tap Summit Running Shoes", "show"]));
        using var blackCardRun = new AppRun();
        var blackCard = AppRun.LastPage(blackCardRun.Run([.. SignInTests.SignInAs("jamie.chen@example.com", "Lift4Life"), "tap My perks", "tap Summit Running Shoes", "show"]));

        // A classic member gets no code, only an upgrade button; the black card member gets the
        // code.
        Assert.DoesNotContain("Promo code", classic);
        Assert.Contains("[Upgrade to BC]", classic);
        Assert.Contains("Promo code: SUMMIT-BC", blackCard);
    }

    [Fact]
    public void A_search_suggests_the_perks_whose_name_matches_and_says_when_none_does()
    {
        using var run = new AppRun();

        // Two queries on the same page: one that matches nothing, then an upper-case one that
        // matches, so matching ignores case.
        var output = run.Run([.. Alex, "tap My perks", "tap Perks search placeholder", "type Search zumba", "show", "type Search BOWL", "show", "tap Green Bowl Salads"]);

        var pages = output.Split("\n== ");
        // Each check picks the print whose echoed search field holds its own query.
        Assert.Contains("No perks match your search.", pages.Last(p => p.Contains("<Perks search placeholder: zumba>")));
        Assert.Contains("Green Bowl Salads", pages.Last(p => p.Contains("<Perks search placeholder: BOWL>")));
        Assert.StartsWith("\n== PerkDetailsPage: Green Bowl Salads", AppRun.LastPage(output));
    }

    [Fact]
    public void Search_suggestions_replace_the_search_hint_and_a_cleared_query_shows_the_hint_alone()
    {
        using var run = new AppRun();

        // The query is cut from BOWL to the single letter B before the second show.
        var pages = run.Run([.. Alex, "tap My perks", "tap Perks search placeholder", "type Search BOWL", "show", "type Search B", "show"]).Split("\n== ");

        var results = pages.Last(p => p.Contains("<Perks search placeholder: BOWL>"));
        Assert.Contains("Green Bowl Salads", results);
        Assert.DoesNotContain("Search the perks by partner name.", results);
        // With the query at B, the hint shows again and no suggestion follows it.
        Assert.Contains("<Perks search placeholder: B>\nSearch the perks by partner name.", pages[^1]);
        Assert.DoesNotContain("Green Bowl Salads", pages[^1]);
    }

    [Fact]
    public void All_perks_list_newest_first_and_sort_by_the_date_they_were_added_and_filter_in_that_order()
    {
        using var run = new AppRun();

        // Sort oldest is applied first, then the Food & drink filter, within one run.
        var output = run.Run([.. Alex, "tap My perks", "tap All perks", "tap Sort", "tap Perks sort type oldest", "tap Apply",
            "tap Filter", "tap Food & drink", "tap View Results"]);
        // Clear all clears the filter and the sort, and with nothing left to clear it hides.
        var cleared = AppRun.LastPage(run.Run("tap My perks", "tap All perks", "tap Filter", "tap Food & drink", "tap View Results", "tap Clear all", "show"));

        // Only prints of the filter-and-sort page are kept: [0] as opened, [^2] after sorting and
        // [^1] after filtering.
        var pages = output.Split("\n== ").Where(p => p.StartsWith("PerksFilterAndSortPage")).ToList();
        // In newest-first order, Green Bowl Salads comes first and Harbor Hotels last; each perk's
        // discount or badge lines follow its name.
        Assert.Contains("[Sort]\nPerks sort type newest \nGreen Bowl Salads\nSummit Running Shoes\n25% off\nPerks black card exclusive\nFresh Press Juices\n25% off\nHarbor Hotels", pages[0]);
        // The oldest sort reverses that list, and Clear all now shows because a sort is set.
        Assert.Contains("[Clear all]\nPerks sort type oldest \nHarbor Hotels\n15% off\nFresh Press Juices\n25% off\nSummit Running Shoes\n25% off\nPerks black card exclusive\nGreen Bowl Salads", pages[^2]);
        // Filtering lists the perks of the chosen category; Clear all shows for the filter too.
        Assert.Contains("[Clear all]\nPerks sort type oldest \nFresh Press Juices\n25% off\nGreen Bowl Salads\n--", pages[^1]);
        // After Clear all, the sort is back to newest, and the button is gone because nothing is
        // left to clear.
        Assert.Contains("[Sort]\nPerks sort type newest \nGreen Bowl Salads", cleared);
        Assert.DoesNotContain("[Clear all]", cleared);
    }

    [Fact]
    public void The_filter_page_shows_the_perks_of_the_chosen_category()
    {
        using var run = new AppRun();

        var output = run.Run([.. Alex, "tap My perks", "tap Filter", "tap Food & drink", "tap View Results", "show"]);

        var page = AppRun.LastPage(output);
        // View Results returns to the perks page itself, listing only the Food & drink perks.
        Assert.StartsWith("\n== PerksPage", page);
        Assert.Contains("[Filter]\nFresh Press Juices\n25% off\nGreen Bowl Salads", page);
        Assert.DoesNotContain("Harbor Hotels", page);
    }

    /// <summary>
    /// Wraps a Perk built from a BffPerk with only an id, a type text and category ids. The type
    /// text New is expected to match PerkFilterType.New.
    /// </summary>
    static OrderedPerk Perk(string id, string type, params string[] categories) =>
        new() { Perk = new Perk(new BffPerk { Id = id, Type = type, Categories = [.. categories] }) };

    [Fact]
    public void A_perk_passes_the_filters_when_it_matches_each_group_chosen_and_a_group_left_empty_filters_nothing()
    {
        // Salad is the only perk both of type New and in the food category.
        List<OrderedPerk> perks = [Perk("juice", "Trending", "food"), Perk("salad", "New", "food"), Perk("hotel", "New", "travel")];

        // With both groups set, a perk must match a chosen type and a chosen category.
        var both = PerksUtility.FilterPerks(new PerksFiltersOptions { Source = perks, SelectedTypes = [PerkFilterType.New], SelectedCategoriesIds = ["food"] });
        // SelectedCategoriesIds is left unset, so only the type filters, and both New perks pass.
        var typeOnly = PerksUtility.FilterPerks(new PerksFiltersOptions { Source = perks, SelectedTypes = [PerkFilterType.New] });

        // Results keep the source order, so salad comes before hotel.
        Assert.Equal(["salad"], both.Select(p => p.Perk.Id));
        Assert.Equal(["salad", "hotel"], typeOnly.Select(p => p.Perk.Id));
    }
}
