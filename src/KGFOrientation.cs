/// <summary>
/// Two orientations, Horizontal as 0, the default, and Vertical as 1.
/// </summary>
public enum KGFOrientation {
	Horizontal = 0,
	Vertical = 1,
}
