using UnityEngine;
using UnityEngine.UI;


public class QuitScript : MonoBehaviour {
	public Button quitBtn;
	// Use this for initialization
	void Start () {
		quitBtn.onClick.AddListener(Quit);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void Quit(){
		// Application.Quit has no effect in the editor.
		Application.Quit();
	}
}
