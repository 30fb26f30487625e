/// <summary>
/// Three axes, X, Y and Z, numbered 0 to 2, the same order as the Vector3 indexer.
/// </summary>
public enum MegaAxis {
	X = 0,
	Y = 1,
	Z = 2,
}
