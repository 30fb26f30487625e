/// <summary>
/// Two modes numbered from 1, so the default value 0 matches neither member.
/// </summary>
public enum ControlMode {
	simple = 1,
	touch = 2,
}
