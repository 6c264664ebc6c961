/*
 * Hides the game-over panel on Awake until GameManager shows it; its restart button sets the state
 * to menu and reloads scene 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class OverMenu : MonoBehaviour
{
	public Button RestartBtn;
	public static OverMenu _instance;
	private void Start(){
		RestartBtn.onClick.AddListener (btnOnClick);
	}
	private void Awake(){
		_instance = this;
		gameObject.SetActive (false);
	}
	private void btnOnClick(){
		GameManager._instance.GameState = GameManager.GAMESTATE_MENU;
		SceneManager.LoadScene (0);
	}
}
