/// <summary>
/// The pages of the pause menu (GUImainMenu). None means the game is playing.
/// </summary>
public enum Page {
	None, Main, Options, Credits
}
