/*
 * Declares four enums with implicit numbering, so the first member of each is zero and its
 * default.
 */
namespace LORVINOR.Forms;

public enum CTAButtonStyle
{
	Default,
	White,
	Main,
	Positive,
	Dismiss,
	Custom
}

public enum CTAType
{
	CTAWithButton,
	FullyClickableCTA,
	FullImage
}

public enum DocumentLocation
{
	None,
	MBS,
	PDF,
	HTML
}

public enum DocumentType
{
	CONTRACT,
	OTHER
}
