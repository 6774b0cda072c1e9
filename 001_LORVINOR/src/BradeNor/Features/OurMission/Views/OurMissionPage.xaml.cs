/*
 * Builds the mission text as a formatted string of two spans and exposes it through a property.
 * The first span is a plain line and the second uses a bold font family. Both spans are gray with
 * a font size of 14.
 */
using BradeNor.CustomControls;
using System.Collections.Generic;
#nullable enable
namespace BradeNor.Features.OurMission.Views
{
    public partial class OurMissionPage : LORVINOR.Forms.ContentPageBase
    {
        public FormattedString OurMissionDescription { get; private set; }

        private void InitOurMissionDescription()
        {
            var ourMissionDescription = new FormattedString();
            // Ending with two newlines leaves a blank line before the bold span.
            Span normalSpanText = (Span) ourMissionDescription.CreateSpan("After pizza, everything else is just CARBS. \n\n", new Dictionary<string, object?> { { Span.TextColorProperty.PropertyName, ColorsProvider.CalistoGray600.ToPlatformColor() }, { Span.FontSizeProperty.PropertyName, 14.0 } }, new HashSet<string> { "bold" });
            Span boldSpanText = (Span) ourMissionDescription.CreateSpan("Pizza fitness.", new Dictionary<string, object?> { { Span.FontFamilyProperty.PropertyName, "RedhatTextBold" }, { Span.TextColorProperty.PropertyName, ColorsProvider.CalistoGray600.ToPlatformColor() }, { Span.FontSizeProperty.PropertyName, 14.0 } }, new HashSet<string> { "formatted" });
            // OurMissionDescription stays null until this method runs.
            OurMissionDescription = ourMissionDescription;
        }
    }
}
