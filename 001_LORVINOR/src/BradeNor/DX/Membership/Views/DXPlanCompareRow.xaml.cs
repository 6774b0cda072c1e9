/*
 * Horizontal row that shows tooltip bubbles for a left and a right info icon, driven by a
 * DXPlanCompareItem binding context. Each icon's command asks the matching tooltip view model to
 * toggle. It then either adds a newly built frame to Root or removes the frame remembered for that
 * side. Each icon is shown only when its tooltip's ShowTooltip binding is true.
 */
using System.Windows.Input;
using Microsoft.Maui.Layouts;
using LORVINOR.Forms.DX.ClubInfo.ViewModels;

namespace BradeNor.DX.Membership.Views;

public partial class DXPlanCompareRow : HorizontalStackLayout
{
	public static readonly BindableProperty ParentWidthProperty =
		BindableProperty.Create(
			nameof(ParentWidth),
			typeof(double),
			typeof(DXPlanCompareRow),
			0.0,
			propertyChanged: (b, o, n) => ((DXPlanCompareRow)b).ParentWidth = (double)n);

	public double ParentWidth { set => SetValue(ParentWidthProperty, value); }

	private enum IconPosition
	{
		Left,
		Right
	}

	/// <summary>
	/// Null while no left tooltip frame is on screen.
	/// </summary>
	private View _leftTooltipFrame;

	private View _rightTooltipFrame;

	public DXPlanCompareRow()
	{
		LeftIconClickedCommand = new Command(async () =>
		{
			// Taps do nothing unless the binding context is a DXPlanCompareItem.
			if (!(BindingContext is DXPlanCompareItem item))
			{
				return;
			}
			await ToggleTooltip(item, IconPosition.Left);
		});

		RightIconClickedCommand = new Command(async () =>
		{
			if (!(BindingContext is DXPlanCompareItem item))
			{
				return;
			}
			await ToggleTooltip(item, IconPosition.Right);
		});

		InitializeComponent();

		// The bindings are relative to the DXPlanCompareItem context, so an icon hides when its
		// tooltip's ShowTooltip is false.
		LeftInfoIcon.SetBinding(IsVisibleProperty, "LeftTooltip.ShowTooltip");
		RightInfoIcon.SetBinding(IsVisibleProperty, "RightTooltip.ShowTooltip");
	}

	public ICommand LeftIconClickedCommand { get; }

	public ICommand RightIconClickedCommand { get; }

	/// <summary>
	/// A new frame is built on every tap, so the frame that is shown is kept per icon and that one
	/// is removed.
	/// </summary>
	private async Task ToggleTooltip(DXPlanCompareItem item, IconPosition iconPosition)
	{
		var tooltipVM = iconPosition == IconPosition.Left ? item.LeftTooltip : item.RightTooltip;
		var frame = CreateTooltipFrame(tooltipVM.ToolTipText);

		AbsoluteLayout.SetLayoutBounds(
			frame,
			GetRelativeLayOutBound(!frame.HasShadow, iconPosition == IconPosition.Right).GetRect());

		AbsoluteLayout.SetLayoutFlags(frame, AbsoluteLayoutFlags.None);

		// Toggle's result picks the direction: true adds the new frame and records it for that
		// side, and false removes the recorded one, leaving the new frame unused.
		if (await tooltipVM.Toggle())
		{
			// Add tooltip
			Root.Children.Add(frame);
			if (iconPosition == IconPosition.Left) _leftTooltipFrame = frame; else _rightTooltipFrame = frame;
		}
		else
		{
			// Remove tooltip
			var shownFrame = iconPosition == IconPosition.Left ? _leftTooltipFrame : _rightTooltipFrame;
			// The null check covers a hide request when no frame was recorded for that side.
			if (shownFrame != null) Root.Children.Remove(shownFrame);
			if (iconPosition == IconPosition.Left) _leftTooltipFrame = null; else _rightTooltipFrame = null;
		}
	}
}
