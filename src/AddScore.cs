/*
 * Scores a point, plays a sound and adds speed whenever the Player-tagged object leaves this
 * trigger.
 */
using UnityEngine;

public class AddScore : MonoBehaviour
{
	public int hard;
	public static AddScore _instance;
	public float speed = 3f;
	private void Awake(){
		_instance = this;
	}
	public void OnTriggerExit(Collider other)
	{
		// 当小鸟飞出 “检测分数的物体” 后，就加1分。
		if (other.tag == "Player") {
			GameManager._instance.score++; 
			AudioSource source = GetComponent<AudioSource>();
			source.Play(); 
			hard++;
			// hard resets as soon as it reaches 1, so speed rises 0.1 per point: 3.0, 3.1, 3.2.
			if (hard == 1) {
				speed += 0.1f; 
				hard = 0;
			}
		}
	}
	private void OnGUI() {
		GUILayout.Label("得 分 : " + GameManager._instance.score);
	}
}
