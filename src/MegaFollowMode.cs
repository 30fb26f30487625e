/// <summary>
/// Two follow modes, Alpha as 0, the default, and Distance as 1.
/// </summary>
public enum MegaFollowMode {
	Alpha = 0,
	Distance = 1,
}
