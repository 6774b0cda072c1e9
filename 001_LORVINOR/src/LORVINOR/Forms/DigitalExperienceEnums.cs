namespace LORVINOR.Forms;

public enum CTAButtonStyle
{
	Default,
	White
}

public enum CTAType
{
	CTAWithButton,
	FullyClickableCTA
}

public enum DocumentLocation
{
	None,
	MBS,
	PDF,
	HTML
}

/// <summary>
/// CONTRACT is the zero value, so an unset document type reads as CONTRACT.
/// </summary>
public enum DocumentType
{
	CONTRACT,
	OTHER
}
