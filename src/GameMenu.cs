using UnityEngine;
using UnityEngine.UI;

public class GameMenu : MonoBehaviour
{
	public static GameMenu _intance;
	private void Awake(){
		_intance = this;
		// The start menu is shown whenever the scene loads.
		gameObject.SetActive (true);
	}
}
