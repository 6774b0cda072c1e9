/*
 * Checks the personal details, fitness profile and profile picture flows. The first two classes
 * drive the app with AppRun step lists. They then Run again on the same run to read back what the
 * backend kept. ProfilePictureTests also talks to the test backend directly over run.Http, signing
 * in and reading the profile JSON, and drives the native picker and crop controllers on a key
 * window. Its "Key window" collection keeps xUnit from running those window tests in parallel with
 * the photo tests.
 */
using System.Net.Http.Json;
using System.Text.Json;

namespace LORVINOR.Tests;

/// <summary>
/// The member's personal details, read from the backend and changed on the personal details page.
/// </summary>
public class ProfileTests
{
    /// <summary>
    /// Sign in, then open the personal details page from the side menu; the first test spreads this
    /// before its own steps.
    /// </summary>
    static readonly string[] OpenPersonalDetails =
        [.. SignInTests.SignIn, "tap Menu", "tap My personal details"];

    [Fact]
    public void Personal_details_changed_on_the_page_are_kept_by_the_backend_and_a_field_breaking_its_rule_shows_its_error()
    {
        using var run = new AppRun();

        // "type FirstName " with nothing after the space empties the field. LastName M leaves a
        // single letter, and both rule errors are printed before the valid values are typed and
        // Update is tapped.
        var edited = run.Run([.. OpenPersonalDetails, "show", "tap Edit", "type FirstName ", "show",
            "type FirstName Alexandra", "type LastName M", "show", "type LastName Morgan", "type PhoneNumber (212) 555-0199", "tap Update", "show"]);
        // Reopening from the menu on the same run shows what the backend returned after Update.
        var read = AppRun.LastPage(run.Run("tap Menu", "tap My personal details", "show"));

        // Only PersonalDetailsPage prints are kept: [0] is the page as read, [2] after emptying
        // the first name and [3] after the one-letter last name.
        var pages = edited.Split("\n== ").Where(p => p.StartsWith("PersonalDetailsPage")).ToList();
        Assert.Contains("Alex\nMorgan\n04/12/1988\nalex.morgan@example.com\n(212) 555-0148", pages[0]);
        Assert.Contains("<First name: >\nError required field: First name", pages[2]);
        Assert.Contains("<Last name: M>\nLast name length rule error", pages[3]);
        // The reopened page shows the new first name and phone; the other fields are unchanged.
        Assert.Contains("[Edit]\nAlexandra\nMorgan\n04/12/1988\nalex.morgan@example.com\n(212) 555-0199", read);
    }

    [Fact]
    public void An_account_without_a_gym_membership_is_told_its_details_were_updated_and_the_page_closes()
    {
        using var run = new AppRun();

        // A different account, one with no gym membership according to the test's name; Update
        // answers with a popup.
        var output = run.Run([.. SignInTests.SignInAs("sam.taylor@example.com", "Cardio123"), "tap Menu",
            "tap My personal details", "tap Edit", "type PhoneNumber (416) 555-0100", "tap Update", "show", "tap General ok", "show"]);

        Assert.Contains("== DXPopupPage: Personal Details\nPersonal Details\nYour personal details have been updated.", output);
        // Tapping General ok closes the popup and the page, landing on the side menu.
        Assert.StartsWith("\n== DXLeftSideMenuPage", AppRun.LastPage(output));
    }
}

/// <summary>
/// The member's fitness profile, opened from my journey's about me.
/// </summary>
public class FitnessProfileTests
{
    /// <summary>
    /// Sign in, then open the fitness profile from My journey.
    /// </summary>
    static readonly string[] OpenFitnessProfile =
        [.. SignInTests.SignIn, "tap My journey", "tap Fitness profile"];

    [Fact]
    public void A_weight_changed_with_its_unit_is_kept_by_the_backend()
    {
        using var run = new AppRun();

        // Read before any change: height 178 and weight 165 in pounds.
        var profile = AppRun.LastPage(run.Run([.. OpenFitnessProfile, "show"]));
        // Weight is set to 72.5 and the unit switched to kg before Complete profile saves it.
        run.Run([.. OpenFitnessProfile, "tap Weight", "type Weight 72.5", "tap Weight unit kg", "tap Complete profile"]);
        var read = AppRun.LastPage(run.Run("tap My journey", "tap Fitness profile", "show"));

        Assert.Contains("Height\n178\nWeight\n165 Weight unit lb\n", profile);
        Assert.Contains("Height\n178\nWeight\n72.5 Weight unit kg\n", read);
    }

    [Fact]
    public void A_fitness_level_picked_on_the_fitness_edit_is_kept_by_the_backend()
    {
        using var run = new AppRun();

        run.Run([.. OpenFitnessProfile, "tap Fitness level", "tap Fitness level 34 to 44", "tap Complete profile"]);
        var edit = AppRun.LastPage(run.Run("tap My journey", "tap Fitness profile", "tap Fitness level", "show"));

        // (o) marks the option saved; ( ) marks an option not chosen.
        Assert.Contains("(o) Fitness level 34 to 44\n( ) Fitness level 45 plus\n", edit);
    }

    [Fact]
    public void A_motivation_picked_on_the_motivation_edit_of_about_me_is_kept_by_the_backend()
    {
        using var run = new AppRun();

        // The empty motivation row is tapped both to edit and to reopen the edit after saving.
        var output = run.Run([.. SignInTests.SignIn, "tap My journey", "tap Motivation empty", "tap Motivation item stay active",
            "tap Complete profile", "tap Motivation empty", "show"]);

        Assert.Contains("== DXFitnessMotivationPage: Motivation title\n( ) Motivation item get stronger\n", output);
        // The edit opened again shows the motivation as the backend answered the save.
        Assert.Contains("( ) Motivation item be healthier\n(o) Motivation item stay active\n", AppRun.LastPage(output));
    }

    [Fact]
    public void The_target_row_of_about_me_opens_the_fitness_target_edit_whose_target_picked_is_kept_by_the_backend()
    {
        using var run = new AppRun();

        // The row is opened three times: to read the current target, to pick Power and save, and
        // to read again.
        var page = AppRun.LastPage(run.Run([.. SignInTests.SignIn, "tap My journey", "tap About target", "show"]));
        run.Run("tap My journey", "tap About target", "tap Power", "tap Complete profile");
        var edit = AppRun.LastPage(run.Run("tap My journey", "tap About target", "show"));
        // A member without a target yet picks one from the same rows.
        var noTarget = AppRun.LastPage(run.Run([.. SignInTests.LogOut, .. SignInTests.SignInAs("jamie.chen@example.com", "Lift4Life"), "tap My journey", "tap Target empty", "show"]));

        Assert.StartsWith("\n== DXFitnessProfileEdit", page);
        // The member's target is cardio, whose row shows the fitness target text.
        Assert.Contains("( ) Strength\n( ) Power\n( ) HIIT\n(o) Fitness target\n", page);
        Assert.Contains("( ) Strength\n(o) Power\n", edit);
        Assert.Contains("( ) Strength\n( ) Power\n( ) HIIT\n( ) Fitness target\n", noTarget);
    }

    [Fact]
    public void A_height_typed_in_centimetres_is_converted_to_inches_when_the_unit_changes()
    {
        using var run = new AppRun();

        // 180 typed in centimetres becomes 71 when the unit switches to ft: 180 / 2.54 = 70.87,
        // which shows rounded to 71.
        var output = run.Run([.. OpenFitnessProfile, "tap Height", "type Height 180", "tap Height unit ft", "show", "tap Complete profile", "show"]);

        Assert.Contains("== FitnessHeightEditPage: Height\n71\nSave changes?\n<: 71>", output);
        Assert.Contains("Height\n71\nWeight", AppRun.LastPage(output));
    }

    [Fact]
    public void A_weight_above_the_most_its_unit_allows_is_refused()
    {
        using var run = new AppRun();

        // The same 700 is saved first with kg, then with lb.
        var output = run.Run([.. OpenFitnessProfile, "tap Weight", "type Weight 700", "tap Weight unit kg", "tap Complete profile", "show",
            "tap Weight unit lb", "tap Complete profile", "show"]);

        // With kg, the weight edit stays open and shows the limitation error below the unit
        // buttons.
        Assert.Contains("== FitnessWeightEditPage: Weight\nWeight\n700\nWeight unit kg\n<: 700>\n[Weight unit lb]\n[Weight unit kg]\nWeight limitations error", output);
        // With lb, 700 is accepted and the profile shows it.
        Assert.Contains("Weight\n700 Weight unit lb\n", AppRun.LastPage(output));
    }
}

/// <summary>
/// The profile picture comes from the photo library through the native UI service.
/// </summary>
[Collection("Key window")]
public class ProfilePictureTests
{
    [Fact]
    public async Task A_photo_picked_in_the_library_and_cropped_is_uploaded_as_the_members_picture()
    {
        using var run = new AppRun();
        // A DCIM folder in the run's data folder serves as the photo library through
        // IOS_HOST_PHOTOS. It holds one file of four known bytes, so the upload can be compared
        // byte for byte.
        var library = Directory.CreateDirectory(Path.Combine(run.DataFolder, "DCIM")).FullName;
        File.WriteAllBytes(Path.Combine(library, "IMG_0001.jpg"), [0xFF, 0xD8, 0xFF, 0x01]);
        run.Environment["IOS_HOST_PHOTOS"] = library;

        var output = run.Run([.. SignInTests.SignIn, "tap Menu", "tap My personal details", "tap Edit", "tap Choose photo",
            "tap IMG_0001.jpg", "tap Done", "type PhoneNumber (212) 555-0199", "tap Update", "show"]);
        // Signs in to the backend directly as the same member, so the profile can be read as the
        // backend stores it.
        var signIn = await run.Http.PostAsJsonAsync("auth/login", new { email = "alex.morgan@example.com", password = "Summer2024" });
        // The accessToken from the sign-in answer becomes the bearer header for the profile
        // request.
        run.Http.DefaultRequestHeaders.Authorization = new("Bearer", (await signIn.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("accessToken").GetString());
        var details = await run.Http.GetFromJsonAsync<JsonElement>("profile");

        Assert.Contains("== ContentPage: Photos\n[IMG_0001.jpg]\n[Cancel]", output);
        Assert.Contains("== ContentPage: Crop\n[Cancel]\n[Done]", output);
        Assert.EndsWith("<Phone number: (212) 555-0199>\n[Update]\nProfile picture updated\n--\n", AppRun.LastPage(output));
        // The full-size upload URI in the profile must serve back exactly the four bytes written.
        Assert.Equal([0xFF, 0xD8, 0xFF, 0x01], await run.Http.GetByteArrayAsync(details.GetProperty("fullSizeProfileUploadUri").GetString()));
    }

    [Fact]
    public async Task Closing_the_library_without_a_photo_leaves_no_picture_to_crop()
    {
        var root = new UIKit.UIViewController();
        new UIKit.UIWindow { RootViewController = root }.MakeKeyAndVisible();

        // Calls GetImageFromBrowser through the BradeNor.INativeUIService interface; FinishPicking
        // with no image acts as closing the library.
        var picking = ((BradeNor.INativeUIService)new LORVINOR.iOS.Services.NativeUIServiceiOS()).GetImageFromBrowser();
        ((PhotosUI.PHPickerViewController)root.PresentedViewController).FinishPicking();

        // No pick gives a null result, and the picker is dismissed from the root.
        Assert.Null(await picking);
        Assert.Null(root.PresentedViewController);
    }

    [Fact]
    public async Task Cancelling_the_crop_leaves_no_picture()
    {
        var root = new UIKit.UIViewController();
        new UIKit.UIWindow { RootViewController = root }.MakeKeyAndVisible();

        var picking = ((BradeNor.INativeUIService)new LORVINOR.iOS.Services.NativeUIServiceiOS()).GetImageFromBrowser();
        ((PhotosUI.PHPickerViewController)root.PresentedViewController).FinishPicking(new UIKit.UIImage(Foundation.NSData.FromArray([0xFF, 0xD8, 0xFF])));
        // The crop controller appears only after the pick is handled, so the loop polls every 10
        // ms until it is presented.
        while (root.PresentedViewController is not Bind_TOCropViewController.TOCropViewController)
            await Task.Delay(10);
        ((Bind_TOCropViewController.TOCropViewController)root.PresentedViewController).Cancel();

        // Cancelling the crop gives a null result and leaves nothing presented.
        Assert.Null(await picking);
        Assert.Null(root.PresentedViewController);
    }

    /// <summary>
    /// Nothing in the app creates the photo selector (the personal details page picks through the native UI
    /// service), so the test calls it.
    /// </summary>
    [Fact]
    public async Task A_photo_picked_in_the_library_comes_back_from_the_photo_selector()
    {
        var root = new UIKit.UIViewController();
        new UIKit.UIWindow { RootViewController = root }.MakeKeyAndVisible();
        var photo = new UIKit.UIImage(Foundation.NSData.FromArray([0xFF, 0xD8, 0xFF]));

        // PhotoSelector gets null as its first argument and the native UI service as its second;
        // its handler presents the picker over the key window's root.
        var picking = new BradeNor.DX.PersonalDetails.Details.PhotoSelector(null, new LORVINOR.iOS.Services.NativeUIServiceiOS()).GetImageFromGalleryCommandHandler();
        ((PhotosUI.PHPickerViewController)root.PresentedViewController).FinishPicking(photo);

        // The handler returns the picked image's data as the same three bytes it was made from.
        Assert.Equal([0xFF, 0xD8, 0xFF], await picking);
    }
}
