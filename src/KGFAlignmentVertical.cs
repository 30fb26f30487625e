/// <summary>
/// Three vertical alignments numbered 0 to 2, with Top as the default value.
/// </summary>
public enum KGFAlignmentVertical {
	Top = 0,
	Middle = 1,
	Bottom = 2,
}
