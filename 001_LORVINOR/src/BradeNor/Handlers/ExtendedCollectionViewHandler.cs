/*
 * Subclasses the collection view handler, and connecting only defers to the base handler. The
 * private property casts VirtualView to ExtendedCollectionView and throws InvalidCastException if
 * another view type is attached.
 */
using Microsoft.Maui.Controls.Handlers.Compatibility;
using Microsoft.Maui.Controls.Handlers.Items;
using BradeNor.CustomControls;

namespace BradeNor.Handlers;

public class ExtendedCollectionViewHandler : CollectionViewHandler
{
	ExtendedCollectionView ExtendedCollectionView => (ExtendedCollectionView)VirtualView;

	protected override void ConnectHandler(object platformView)
	{
		base.ConnectHandler(platformView);
	}
}
