/*
 * Any collision on this object plays its sound and ends the game.
 */
using UnityEngine;

public class HitTrigger : MonoBehaviour
{
	public void OnCollisionEnter(Collision collision)
	{
		// 播放碰撞音效
		AudioSource source = GetComponent<AudioSource>();
		source.Play(); 
		GameManager._instance.GameState = GameManager.GAMESTATE_END;
	}

}
