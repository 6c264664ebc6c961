/*
 * Registers the start menu as a shared instance and makes it visible on load.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameMenu : MonoBehaviour
{
	public static GameMenu _instance;
	private void Awake(){
		_instance = this;
		gameObject.SetActive (true);
	}
}
