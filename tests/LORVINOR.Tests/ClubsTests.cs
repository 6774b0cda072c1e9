using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json.Nodes;

namespace LORVINOR.Tests;

/// <summary>
/// The member's clubs from the signed-in home: choosing a club by a searched place or the current
/// location, on the list or the map, what the search remembers; favourite clubs; club details.
/// </summary>
public class ClubsTests
{
    static readonly string[] SignIn = ["tap Log in", "type Email alex.morgan@example.com", "type Password Summer2024", "tap Log in"];
    static readonly string[] FindAClub = [.. SignIn, "tap Find a club"];

    static void InOrder(string page, params string[] texts)
    {
        var at = texts.Select(t => page.IndexOf(t, StringComparison.Ordinal)).ToList();
        Assert.DoesNotContain(-1, at);
        Assert.Equal(at.Order(), at);
    }

    static async Task<string> HomeClubAtTheBackend(AppRun run)
    {
        var login = await run.Http.PostAsJsonAsync("/auth/login", new { email = "alex.morgan@example.com", password = "Summer2024" });
        var token = JsonNode.Parse(await login.Content.ReadAsStringAsync())!["accessToken"]!.ToString();
        using var request = new HttpRequestMessage(HttpMethod.Get, "/members/me/home-club") { Headers = { Authorization = new AuthenticationHeaderValue("Bearer", token) } };
        using var response = await run.Http.SendAsync(request);
        return JsonNode.Parse(await response.Content.ReadAsStringAsync())!["name"]!.ToString();
    }

    [Fact]
    public async Task A_suggested_place_lists_its_clubs_nearest_first_and_the_chosen_one_becomes_the_home_club()
    {
        using var run = new AppRun();

        var output = run.Run([.. FindAClub, "type Search New", "tap New York, New York", "show", "tap Select club", "tap General ok"]);

        var results = output[output.LastIndexOf("== ChooseAClubPage", StringComparison.Ordinal)..];
        InOrder(results, "New York, New York", "Brooklyn Heights\n130 Court St", "Jersey City\n30 Montgomery St", "Chelsea\n240 W 23rd St");
        Assert.Contains("== SignedInPage", AppRun.LastPage(output));
        Assert.Equal("Brooklyn Heights", await HomeClubAtTheBackend(run));
    }

    [Fact]
    public void A_search_with_no_club_in_reach_shows_that_nothing_was_found()
    {
        using var run = new AppRun();

        var page = AppRun.LastPage(run.Run([.. FindAClub, "type Search Anchorage", "tap Search", "show"]));

        Assert.Contains("Find a club list empty title", page);
        Assert.DoesNotContain("[Select club]", page);
    }

    [Fact]
    public void Clubs_near_the_current_location_show_on_the_list_and_as_marks_on_the_map()
    {
        using var run = new AppRun();
        run.Environment["IOS_HOST_LOCATION"] = "42.38,-71.10";
        run.Environment["IOS_HOST_LOCATION_AUTH"] = "authorized";

        var output = run.Run([.. FindAClub, "tap Use my current location", "show", "tap ConCheckIn::showMap", "tap Marker: Cambridge", "show"]);

        var list = output[output.IndexOf("Somerville", StringComparison.Ordinal)..];
        InOrder(list, "Somerville\n200 Highland Ave", "Cambridge\n1 Massachusetts Ave");
        var map = AppRun.LastPage(output);
        InOrder(map, "42.3876, -71.0995", "Marker: Somerville", "Marker: Cambridge", "Cambridge\n1 Massachusetts Ave");
    }

    [Fact]
    public void Places_searched_before_are_offered_most_recent_first_once_and_not_twice()
    {
        using var run = new AppRun();
        run.Run([.. FindAClub, "type Search Chicago", "tap Chicago, Illinois", "back", "tap Find a club", "type Search Boston", "tap Boston, Massachusetts", "back",
            "tap Find a club", "type Search Chicago", "tap Chicago, Illinois"]);

        var page = AppRun.LastPage(run.Run("tap Find a club", "type Search", "show"));

        InOrder(page, "<Find a club search bar placeholder: >", "Chicago, Illinois", "Boston, Massachusetts");
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(page, "Chicago, Illinois"));
    }

    [Fact]
    public void Favourites_follow_the_home_club_and_are_added_from_a_search_and_removed()
    {
        using var run = new AppRun();

        var output = run.Run([.. SignIn, "tap Favorite clubs", "tap Add favorite clubs", "type Search Chicago", "tap Search",
            "tap Add favorite clubs", "back", "show", "tap Remove from favorite", "show"]);

        var added = output[output.LastIndexOf("== DXFavoriteClubsPage", output.LastIndexOf("== DXFavoriteClubsPage", StringComparison.Ordinal) - 1, StringComparison.Ordinal)..];
        Assert.Contains("Chelsea\n240 W 23rd St, New York , NY\nYour home club\nBrooklyn Heights\n130 Court St, Brooklyn , NY\n[Remove from favorite]\nChicago Loop", added);
        var removed = AppRun.LastPage(output);
        Assert.DoesNotContain("Brooklyn Heights", removed);
        Assert.Contains("Chicago Loop", removed);
    }

    [Fact]
    public void Club_details_show_the_home_clubs_address_hours_holidays_crowd_announcement_and_amenities()
    {
        using var run = new AppRun();

        var page = AppRun.LastPage(run.Run([.. SignIn, "tap Club details", "show"]));

        Assert.Contains("== ClubDetailsPage", page);
        Assert.Contains("Chelsea\n240 W 23rd St, New York , NY", page);
        Assert.Contains("Monday - Thursday: 5:00am - 11:00pm\nFriday: 5:00am - 9:00pm\nSaturday - Sunday: 7:00am - 7:00pm", page);
        Assert.Contains("Thanksgiving\nThu, Nov 27 (7:00am - 3:00pm)", page);
        Assert.Contains("42%\nCrowd history", page);
        Assert.Contains("New rowing machines arrive on the second floor next week.", page);
        Assert.Contains("Amenity BC premium console", page);
    }
}
