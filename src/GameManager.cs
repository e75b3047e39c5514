/// <summary>
/// Keeps the sprite names picked in the decoration and box scenes for the scene that shows the
/// finished box; the one instance lives across scene loads.
/// </summary>
public class GameManager {
	public static readonly GameManager Instance = new GameManager ();

	public string box_g;
	public string open_g;
	public string clip_g;
	public string eye_g;
	public string nos_g;
	public string mosh_g;
}
