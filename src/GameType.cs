/// <summary>
/// Two values, Game3D as 0 and Game2D as 1, so the default is Game3D.
/// </summary>
public enum GameType {
	Game3D = 0,
	Game2D = 1,
}
