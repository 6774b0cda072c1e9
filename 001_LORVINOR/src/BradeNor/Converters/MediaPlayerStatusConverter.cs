/*
 * Picks the pause icon while media is playing and the play icon for every other state.
 */
using System.Globalization;
using CommunityToolkit.Maui.Core;

namespace BradeNor.Converters;

public class MediaPlayerStatusConverter :
	IValueConverter
{
	public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
	{
		// Null or any non-state value returns the bool false rather than an image.
		if (value is not MediaElementState requestedState)
		{
			return false;
		}

		// The listed states fall through with the discard, so states added later also get the play
		// icon.
		return requestedState switch
		{
			MediaElementState.Playing => ImageSource.FromFile("chiclet_pause.png"),
			MediaElementState.Paused or
			    MediaElementState.Stopped or
			    MediaElementState.None or
			    MediaElementState.Failed or
			    _ => ImageSource.FromFile("chiclet_play.png"),
		};
	}

	public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
		throw new NotSupportedException();
}
