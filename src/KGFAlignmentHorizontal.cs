/// <summary>
/// Three horizontal alignments numbered 0 to 2, with Left as the default value.
/// </summary>
public enum KGFAlignmentHorizontal {
	Left = 0,
	Middle = 1,
	Right = 2,
}
