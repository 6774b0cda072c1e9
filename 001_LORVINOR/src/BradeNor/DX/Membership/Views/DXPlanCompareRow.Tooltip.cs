namespace BradeNor.DX.Membership.Views;

public partial class DXPlanCompareRow
{
	const double TooltipWidth = 220;
	const double TooltipHeight = 80;
	const double ShadowMargin = 4;

	/// <summary>
	/// The tooltip's box: its text in a framed label.
	/// </summary>
	private static Frame CreateTooltipFrame(string text) =>
		new() { HasShadow = true, Padding = 8, Content = new Label { Text = text } };

	/// <summary>
	/// Where the tooltip stands in the row: under the left or the right icon, a little further in
	/// when it has a shadow to show.
	/// </summary>
	private TooltipBound GetRelativeLayOutBound(bool withoutShadow, bool isRightIcon)
	{
		var margin = withoutShadow ? 0 : ShadowMargin;
		var x = isRightIcon ? Math.Max(0, Width - TooltipWidth - margin) : margin;
		return new TooltipBound(x, Height + margin, TooltipWidth, TooltipHeight);
	}

	private readonly record struct TooltipBound(double X, double Y, double Width, double Height)
	{
		public Rect GetRect() => new(X, Y, Width, Height);
	}
}
