/*
 * Holds the shared game state and score; a click in the menu state starts the run and hides the
 * menu, and the end state, set by HitTrigger, shows the over menu every frame.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
	/// <summary>
	/// GameStates.
	/// </summary>
	public static int GAMESTATE_MENU = 0;
	public static int GAMESTATE_RUNNING = 1;
	public static int GAMESTATE_END = 2;
	public static GameManager _instance;
	public Transform firstBg;
	public int GameState = GAMESTATE_MENU;
	public int score;

	private void Awake(){
		_instance = this;
	}
	private void Update(){
		if (GameState == GAMESTATE_MENU && Input.GetMouseButtonDown(0)) {
			GameState = GAMESTATE_RUNNING;
			GameMenu._instance.gameObject.SetActive (false);
		}
		if (GameState == GAMESTATE_END) {
			OverMenu._instance.gameObject.SetActive (true);
		}
	}
}
