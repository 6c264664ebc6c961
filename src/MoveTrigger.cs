/*
 * When the Player enters the trigger named MoveTrigger, moves the assigned background 32 units
 * along x.
 */
using UnityEngine;

public class MoveTrigger : MonoBehaviour
{
	public Transform currentBg; //表示当前的背景
	public void OnTriggerEnter(Collider other)
	{
		if (name == "MoveTrigger") { //确认是哪一个触发器启动的。
			if (other.tag == "Player") { //小鸟必须先  “触碰/穿越” 此触发器
				currentBg.position = new Vector3 (currentBg.position.x + 32.0f, currentBg.position.y, currentBg.position.z); //强制移动
			}
		}
	}
}
