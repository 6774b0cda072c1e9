/*
 * Code-behind that fills a club capacity section from crowd meter data each time a suitable view
 * model is bound. It picks the day's count, maps it to a level when the club matches, derives a
 * fill scale and color from that level, and writes texts and visibility flags back to the view
 * model. The color goes to both the section accent and the dots icon.
 */
using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

namespace LORVINOR.Forms.DX.Home.Dashboard.Views;

public partial class DXClubCapacitySectionView : ContentView
{
    public DXClubCapacitySectionView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Runs on every binding context change, so the whole computation repeats for each new view
    /// model. A context of another type, or one with null CrowdMeterDataNilable, leaves the view
    /// untouched.
    /// </summary>
    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        if (BindingContext is DXClubCapacitySectionViewModelBase vm && vm.CrowdMeterDataNilable is { } crowdMeterData)
        {
            dotsIcon.Symbol = "circle.solid";

            // Hidden first; only UpdateVisibility shows it again, so the section stays hidden when
            // no count exists for today.
            crowdMeterSection.IsVisible = false;

            vm.MaxCountText = crowdMeterData.MaxCount.ToString();

            var now = DateTime.Now;
            // Saturday and Sunday read WeekendCount; Monday to Friday read MonToFriCount. A null
            // count skips everything below.
            int? level =
                now.DayOfWeek is DayOfWeek.Sunday or DayOfWeek.Saturday ? crowdMeterData.WeekendCount :
                now.DayOfWeek is DayOfWeek.Monday or DayOfWeek.Tuesday or DayOfWeek.Wednesday or DayOfWeek.Thursday or DayOfWeek.Friday ? crowdMeterData.MonToFriCount :
                null;

            // All four flags are reset before the level checks so a rebind does not keep values
            // from an earlier view model.
            vm.IsUpdatedTextVisible = false;
            vm.IsLoadingCapacityVisible = false;
            vm.IsUpdatedTextClickVisible = false;
            vm.IsCurrentVisitorVisible = false;

            if (level is { } l)
            {
                #region Crowd Meter Type 
                // Applies only when Type is "foreignNumerical", Data has entries, the first
                // entry's Name equals the selected club's city and its CurrentNumeric is set. With
                // SelectedClub null the name is compared with null.
                if (crowdMeterData is { Type: "foreignNumerical", Data.Count: > 0 } && crowdMeterData.Data[0].Name == vm.SelectedClub?.Club.City && crowdMeterData.Data[0]?.CurrentNumeric is { } currentNumeric)
                {
                    // Buckets the raw count into 0 to 4 only when the count and CurrentNumeric
                    // fall in the same band. Example: l = 300 with currentNumeric = 40 gives 1;
                    // with currentNumeric = 60 no branch matches and l stays 300.
                    if (l is >= 0 && l < 257 && currentNumeric < 26)
                        l = 0;
                    else if (l is >= 257 && l < 513 && currentNumeric < 51)
                        l = 1;
                    else if (l is >= 513 && l < 769 && currentNumeric < 77)
                        l = 2;
                    else if (l is >= 769 && l < 1025 && currentNumeric < 102)
                        l = 3;
                    else if (l is > 1025 && currentNumeric > 102)
                        l = 4;

                    // Increase Value equal to CurrentVisitor 
                    vm.IsCurrentVisitorVisible = true;
                    vm.CurrentVisitorCount = currentNumeric.ToString();
                    // Uses level, the count before bucketing, so it shows the raw number and not
                    // l.
                    vm.MaxCountText = $"Max Capacity of {level}";
                }
                vm.IsUpdatedTextVisible = true;
                #endregion

                // IsUpdatedTextVisible was set true just above, so the clickable text ends up
                // hidden here.
                vm.IsUpdatedTextClickVisible = !vm.IsUpdatedTextVisible;

                // Level 0 still gets a fifth of the bar. Example: l = 0 gives 0.2 and l = 2 gives
                // 0.4. An unbucketed count such as 300 gives 60.
                var scale = l == 0 ? .2 : l * .2;
                vm.ProgressText = scale.ToString();

                #region Get color 
                // Each fifth of the range picks one of five colors. Example: 0.4 picks color2. A
                // scale above 1.0, such as 60, takes the gradient's first stop.
                Color? color =
                   scale <= 0.20 ? CrowdMeterColorCommand.color1.Value :
                   0.20 < scale && scale <= 0.40 ? CrowdMeterColorCommand.color2.Value :
                   0.40 < scale && scale <= 0.60 ? CrowdMeterColorCommand.color3.Value :
                   0.60 < scale && scale <= 0.80 ? CrowdMeterColorCommand.color4.Value :
                   0.80 < scale && scale <= 1.0 ? CrowdMeterColorCommand.color5.Value :
                      new LinearGradientBrush(
                          gradientStops: new GradientStopCollection
                          {
                            new GradientStop {Color = Color.FromArgb("#64b800"), Offset = 0},
                            new GradientStop {Color = Color.FromArgb("#fac002"), Offset = 0.5f},
                            new GradientStop {Color = Color.FromArgb("#f2110e"), Offset = 1.0f}
                          }).GradientStops[0].Color;
                #endregion 

                crowdMeterSection.SetPlatformAccentColor(color);
                dotsIcon.Color = color;

                // With the updated text visible, the meter keeps the accent of its level set above;
                // hidden, it takes the gradient's first stop.
                void UpdateVisibility() {
                    if (!vm.IsUpdatedTextVisible) {
                        chooseWhichColor(
                            new LinearGradientBrush(
                                gradientStops: new GradientStopCollection
                                {
                                    new GradientStop {Color = Color.FromArgb("#64b800"), Offset = 0},
                                    new GradientStop {Color = Color.FromArgb("#fac002"), Offset = 0.5f},
                                    new GradientStop { Color = Color.FromArgb("#f2110e"), Offset = 1.0f }
                                }).GradientStops[0].Color);
                        crowdMeterSection.IsVisible = false;

                    } else {
                        crowdMeterSection.IsVisible = vm.IsUpdatedTextVisible;
                        chooseWhichColor(color);
                    }
                    vm.IsLoadingCapacityVisible = false;

                    void chooseWhichColor(Color? color) {
                        crowdMeterSection.SetPlatformAccentColor(color);
                        dotsIcon.Color = color;
                    }
                }

                // Runs once, after the color is already applied. Because IsUpdatedTextVisible is
                // true at this point, it shows the section and applies the same color again. It
                // also hides the loading indicator.
                UpdateVisibility();
            }
        }
    }
}
