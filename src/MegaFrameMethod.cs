/// <summary>
/// Two values, Old as 0, which is the default, and New as 1.
/// </summary>
public enum MegaFrameMethod {
	Old = 0,
	New = 1,
}
