/*
 * Drives the club screens from the side menu through AppRun and checks the printed pages. Where
 * list order matters, such as nearest first or most recent first, it checks texts by their
 * position. Environment settings give the run a current location and location permission.
 */
namespace LORVINOR.Tests;

/// <summary>
/// The member's clubs from the side menu of the signed-in home: finding a club by a searched place or the current
/// location, on the list or the map, what the search remembers; favourite clubs; club details.
/// </summary>
public class ClubsTests
{
    /// <summary>
    /// Sign-in steps followed by opening Find a club from the side menu.
    /// </summary>
    static readonly string[] FindAClub = [.. SignInTests.SignIn, "tap Menu", "tap Find a club"];

    /// <summary>
    /// Finds the first ordinal position of each text. Every text must be present, and the positions
    /// must already be ascending. For example, positions [10, 40, 25] fail, because Order gives
    /// [10, 25, 40].
    /// </summary>
    static void InOrder(string page, params string[] texts)
    {
        var at = texts.Select(t => page.IndexOf(t, StringComparison.Ordinal)).ToList();
        Assert.DoesNotContain(-1, at);
        Assert.Equal(at.Order(), at);
    }

    [Fact]
    public void A_suggested_place_lists_its_clubs_nearest_first_and_the_chosen_one_opens_its_details()
    {
        using var run = new AppRun();

        var output = run.Run([.. FindAClub, "type Search New", "tap New York, New York", "show", "tap View club details", "show"]);

        // Slicing from the last ChooseAClubPage header leaves out earlier prints of the same page.
        var results = output[output.LastIndexOf("== ChooseAClubPage", StringComparison.Ordinal)..];
        // The searched place heads the list, and the clubs follow by rising distance: 1.3, 2.0,
        // 2.4.
        InOrder(results, "New York, New York", "Brooklyn Heights\n1.3 Distance unit mi", "Jersey City\n2.0 Distance unit mi", "Chelsea\n2.4 Distance unit mi");
        var details = AppRun.LastPage(output);
        Assert.Contains("== ClubDetailsPage", details);
        Assert.Contains("Brooklyn Heights\n130 Court St", details);
    }

    [Fact]
    public void A_search_with_no_club_in_reach_shows_that_nothing_was_found()
    {
        using var run = new AppRun();

        // Anchorage is searched with the Search button rather than a suggestion, and no club is
        // expected in reach.
        var page = AppRun.LastPage(run.Run([.. FindAClub, "type Search Anchorage", "tap Search", "show"]));

        Assert.Contains("Find a club list empty title", page);
        // An empty result offers no Select club button.
        Assert.DoesNotContain("[Select club]", page);
    }

    [Fact]
    public void Clubs_near_the_current_location_show_on_the_list_and_as_marks_on_the_map()
    {
        using var run = new AppRun();
        // The location is given as "latitude,longitude", and the second setting grants permission,
        // so Use my current location can read it.
        run.Environment["IOS_HOST_LOCATION"] = "42.38,-71.10";
        run.Environment["IOS_HOST_LOCATION_AUTH"] = "authorized";

        var output = run.Run([.. FindAClub, "tap Use my current location", "show", "tap ConCheckIn::showMap", "tap Marker: Cambridge", "show"]);

        // Slicing from the first "Somerville" skips the page text before the list.
        var list = output[output.IndexOf("Somerville", StringComparison.Ordinal)..];
        InOrder(list, "Somerville\n0.5 Distance unit mi\n200 Highland Ave", "Cambridge\n0.7 Distance unit mi\n1 Massachusetts Ave");
        var map = AppRun.LastPage(output);
        // The map page prints the coordinate pair first, then the markers, then the card of the
        // tapped marker with its distance and address.
        InOrder(map, "42.3876, -71.0995", "Marker: Somerville", "Marker: Cambridge", "Cambridge\n0.7 Distance unit mi\n1 Massachusetts Ave");
    }

    [Fact]
    public void A_member_in_Canada_sees_the_distances_in_kilometres()
    {
        using var run = new AppRun();

        var page = AppRun.LastPage(run.Run([.. SignInTests.SignInAs("sam.taylor@example.com", "Cardio123"),
            "tap Menu", "tap Find a club", "type Search Toronto", "tap Search", "show"]));

        // This member's distances are printed in km rather than mi.
        Assert.Contains("Toronto Downtown\n0.5 Distance unit km", page);
    }

    [Fact]
    public void Places_searched_before_are_offered_most_recent_first_once_and_not_twice()
    {
        using var run = new AppRun();
        // Chicago is searched twice, with Boston in between, so the search history receives a
        // repeated place.
        run.Run([.. FindAClub, "type Search Chicago", "tap Chicago, Illinois", "back", "tap Menu", "tap Find a club", "type Search Boston", "tap Boston, Massachusetts", "back",
            "tap Find a club", "type Search Chicago", "tap Chicago, Illinois"]);

        // A bare "type Search" leaves the field empty, so the page offers the remembered places.
        var page = AppRun.LastPage(run.Run("tap Menu", "tap Find a club", "type Search", "show"));

        InOrder(page, "<Find a club search bar placeholder: >", "Chicago, Illinois", "Boston, Massachusetts");
        // Regex.Matches finds the place only once, so the repeated search was not stored twice.
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(page, "Chicago, Illinois"));
    }

    [Fact]
    public void A_new_place_typed_after_a_search_is_suggested()
    {
        using var run = new AppRun();
        run.Environment["IOS_HOST_QUIET_MS"] = "1500";

        // After Boston was chosen, typing "Chi" must bring a new suggestion under the Search
        // button.
        var page = AppRun.LastPage(run.Run([.. FindAClub, "type Search Bos", "tap Boston, Massachusetts", "type Search Chi", "show"]));

        Assert.Contains("<Find a club search bar placeholder: Chi>\n[Search]\nChicago, Illinois", page);
    }

    [Fact]
    public void Favourites_follow_the_home_club_and_are_added_from_a_search_and_removed()
    {
        using var run = new AppRun();

        var output = run.Run([.. SignInTests.SignIn, "tap Menu", "tap Club capacity", "tap Add favorite clubs", "type Search Chicago", "tap Search",
            "tap Add favorite clubs", "back", "show", "tap Remove from favorite", "show"]);

        // The inner LastIndexOf finds the last favourites print. The outer one searches backward
        // from just before it, giving the print before that one: the list after Chicago was added
        // and before a favourite was removed.
        var added = output[output.LastIndexOf("== DXFavoriteClubsPage", output.LastIndexOf("== DXFavoriteClubsPage", StringComparison.Ordinal) - 1, StringComparison.Ordinal)..];
        // The home club comes first, marked as the home club and without a remove button, then the
        // removable favourites.
        Assert.Contains("Chelsea\n240 W 23rd St, New York , NY\nYour home club\nBrooklyn Heights\n130 Court St, Brooklyn , NY\n[Remove from favorite]\nChicago Loop", added);
        var removed = AppRun.LastPage(output);
        Assert.DoesNotContain("Brooklyn Heights", removed);
        Assert.Contains("Chicago Loop", removed);
    }

    [Fact]
    public void Club_details_show_the_home_clubs_address_hours_holidays_crowd_chart_announcement_and_amenities()
    {
        using var run = new AppRun();

        var page = AppRun.LastPage(run.Run([.. SignInTests.SignIn, "tap Menu", "tap Club details", "show"]));

        Assert.Contains("== ClubDetailsPage", page);
        Assert.Contains("Chelsea\n240 W 23rd St, New York , NY", page);
        // Days with the same hours are grouped, as in ClubHoursTests.
        Assert.Contains("Monday - Thursday: 5:00am - 11:00pm\nFriday: 5:00am - 9:00pm\nSaturday - Sunday: 7:00am - 7:00pm", page);
        Assert.Contains("Thanksgiving\nThu, Nov 27 (7:00am - 3:00pm)", page);
        Assert.Contains("42%\nCrowd history", page);
        // The crowd chart's day labels start on Sunday, and its hour labels follow.
        Assert.Contains("SUNDAY\nMONDAY\nTUESDAY\nWEDNESDAY\nTHURSDAY\nFRIDAY\nSATURDAY\n12am\n1am", page);
        Assert.Contains("New rowing machines arrive on the second floor next week.", page);
        Assert.Contains("Amenity BC premium console", page);
    }

    [Fact]
    public void A_club_open_around_the_clock_shows_its_crowd_chart_hours_and_amenities()
    {
        using var run = new AppRun();

        var page = AppRun.LastPage(run.Run([.. SignInTests.SignInAs("jamie.chen@example.com", "Lift4Life"), "tap Menu", "tap Club details", "show"]));

        // For a club open around the clock, the chart's hour labels run from 12:00am to 11:00pm,
        // followed by the 24hr mark.
        Assert.Contains("12:00am\n~11:00am\n11:00pm\n24hr\nAmenity classic training", page);
    }

    [Fact]
    public void A_clubs_support_page_offers_its_contacts_and_changing_the_club_makes_the_chosen_one_the_home_club()
    {
        using var run = new AppRun();

        // Change club is reached from the support page. The three backs return to the home page
        // before Club details is opened.
        var output = run.Run([.. FindAClub, "type Search New", "tap New York, New York", "tap Contact club", "show", "tap Change club",
            "type Search Chicago", "tap Search", "tap Select club", "tap General ok", "back", "back", "back", "tap Menu", "tap Club details", "show"]);

        // Slicing from the first support page header lets InOrder reach the ChooseAClubPage header
        // that Change club opened.
        var support = output[output.IndexOf("== DXClubSupportPage", StringComparison.Ordinal)..];
        InOrder(support, "Brooklyn Heights\n130 Court St", "[Call]", "[Change club]", "[Submit a request form]", "== ChooseAClubPage: Select a club");
        // The new home club must show on the confirmation, on the home page's capacity tile and in
        // Club details.
        Assert.Contains("Home club\nChicago Loop", output);
        Assert.Contains("Club capacity\nChicago Loop", output[output.LastIndexOf("== HomePage", StringComparison.Ordinal)..]);
        Assert.Contains("Chicago Loop\n55 W Monroe St", AppRun.LastPage(output));
    }

    [Fact]
    public void A_favourite_clubs_support_page_shows_its_phone_which_the_member_calls()
    {
        using var run = new AppRun();

        var output = run.Run([.. FindAClub, "tap Contact club", "tap Call"]);

        Assert.Contains("== DXClubSupportPage: Contact club\nBrooklyn Heights\n130 Court St, Brooklyn , NY\n(718) 555-0155\n[Call]", output);
        // The phone number is opened as a tel: link, with its space and hyphen dropped but the
        // brackets kept.
        Assert.Contains("(system) open tel:(718)5550155", output);
    }

    [Fact]
    public void A_visitor_tapping_the_club_capacity_tile_is_taken_to_sign_in()
    {
        using var run = new AppRun();

        // A visitor who is not signed in, coming from Explore the app.
        var output = run.Run("tap Explore the app", "tap Log in to see how busy your club is", "show");

        Assert.DoesNotContain("General error occurred", output);
        // LastPage starts with the "\n== " header of the page, here the login form.
        Assert.StartsWith("\n== FormsLogin", AppRun.LastPage(output));
    }

    [Fact]
    public void Joining_a_club_lists_its_plans_with_their_fees_and_the_comparison_of_their_benefits()
    {
        using var run = new AppRun();

        var page = AppRun.LastPage(run.Run([.. SignInTests.SignIn, "tap Menu", "tap Link your gym membership", "tap Select a club", "show"]));

        Assert.Contains("== DXMembershipsPage", page);
        // The comparison rows come before the plan cards, each row giving a value for Classic and
        // one for Black Card, with "-" where a plan lacks the benefit.
        InOrder(page, "Chelsea", "Compare plans", "Free WiFi: yes | yes", "Bring a guest anytime: - | yes",
            "Classic\n$15.00 / month", "No commitment\n[Join Classic]", "Black Card\n$24.99 / month", "12 months\n[Join Black Card]");
    }

    [Fact]
    public void Changing_the_club_of_the_plans_lists_the_plans_of_the_club_picked()
    {
        using var run = new AppRun();

        var page = AppRun.LastPage(run.Run([.. SignInTests.SignIn, "tap Menu", "tap Link your gym membership", "tap Select a club", "tap Change club",
            "type Search Chicago", "tap Search", "tap Select club", "tap General ok", "show"]));

        // The plans page heading is followed directly by the newly chosen club.
        Assert.StartsWith("\n== DXMembershipsPage: Membership plans\nChicago Loop", page);
        Assert.Contains("[Join Black Card]", page);
    }

    [Fact]
    public void A_promo_code_lists_the_plans_sold_under_it_and_an_empty_or_unknown_one_is_refused_over_the_clubs_plans()
    {
        using var run = new AppRun();

        // Apply is tapped with an empty field first, then with SUMMER, then with NOPE, and each
        // result is printed.
        var output = run.Run([.. SignInTests.SignIn, "tap Menu", "tap Link your gym membership", "tap Select a club", "tap Apply", "show",
            "type PromoCode SUMMER", "tap Apply", "show", "type PromoCode NOPE", "tap Apply", "show"]);

        // An empty code is refused under the Apply button.
        Assert.Contains("<Promo code: >\n[Apply]\nThis promo code is not valid", output);
        // Slicing from the last SUMMER field print up to the first NOPE print covers only the page
        // shown after SUMMER was applied.
        var promo = output[output.LastIndexOf("<Promo code: SUMMER>", StringComparison.Ordinal)..output.IndexOf("<Promo code: NOPE>", StringComparison.Ordinal)];
        Assert.Contains("Promo code applied \"SUMMER\"", promo);
        Assert.Contains("Black Card Summer\n$19.99 / month", promo);
        Assert.DoesNotContain("[Join Classic]", promo);
        Assert.DoesNotContain("This promo code is not valid", promo);
        var unknown = AppRun.LastPage(output);
        Assert.Contains("This promo code is not valid", unknown);
        // After an unknown code, the page falls back to the club's own plans and drops the promo
        // plans and the applied note.
        InOrder(unknown, "Compare plans", "[Join Classic]", "[Join Black Card]");
        Assert.DoesNotContain("Black Card Summer", unknown);
        Assert.DoesNotContain("Promo code applied", unknown);
    }
}
