/// <summary>
/// Two image format values, Tga as 0, the default, and Jpg as 1.
/// </summary>
public enum IMGFormat {
	Tga = 0,
	Jpg = 1,
}
