using UnityEngine;

public class FollowBird : MonoBehaviour
{
	public Rigidbody Crb;
	public static FollowBird _followAction;
	public float cameraSpeed;
	// Use this for initialization
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
		// Moves at the same speed as the bird, so the camera keeps pace as the speed rises.
		if (GameManager._instance.GameState == GameManager.GAMESTATE_RUNNING) {
			cameraSpeed = AddScore._instance.speed;
			Crb.velocity = new Vector3 (cameraSpeed, 0, 0);
		}else if(GameManager._instance.GameState == GameManager.GAMESTATE_END){//游戏结束
			Crb.velocity = new Vector3 (0, 0, 0);
		}
	}
}
