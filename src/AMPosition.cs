/// <summary>
/// Enum with two values, Top as 0, the default, and Bottom as 1.
/// </summary>
public enum AMPosition {
	Top = 0,
	Bottom = 1,
}
