/// <summary>
/// Three values whose numbers are not in declaration order: Flare is 2 and Bloom is 1.
/// </summary>
public enum LensFlareTypes {
	BloomAndFlare = 0,
	Flare = 2,
	Bloom = 1,
}
