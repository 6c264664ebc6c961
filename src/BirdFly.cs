/*
 * Drives the bird each frame from GameManager's state: while running, it enables gravity, takes
 * forward speed from AddScore, cycles three texture frames and jumps on left click; once ended, it
 * stops the body and resets the texture.
 */
using UnityEngine;

public class BirdFly : MonoBehaviour
{
	public float timer = 0;
	public int frameNumber = 15; 
	public int frameCount = 0;  
	public int frameIndex = 0; 
	public Renderer rend; 
	public Rigidbody rb; 
	public Collider birdcd;
	public bool birdanimation;
	public bool canJump;
	// Use this for initialization
	void Start()
	{

	}
	// Update is called once per frame
	void Update()
	{
		if (GameManager._instance.GameState == GameManager.GAMESTATE_RUNNING) {//游戏开始
			timer += Time.deltaTime; // 累加每帧经过的时间
			birdcd.attachedRigidbody.useGravity = true;
			Vector3 velocity = rb.velocity;//目前的速度
			rb.velocity = new Vector3(AddScore._instance.speed, velocity.y, velocity.z);

			if (timer >= 1.0f / frameNumber)
			{ 
				frameCount++; 
				// Subtracting keeps the leftover time instead of dropping it; at 15 frames per
				// second each step is about 0.067 s.
				timer -= (1.0f / frameNumber); 
				frameIndex = frameCount % 3; 
				// 设置 _MainTex 纹理的偏移量
				rend.material.SetTextureOffset("_MainTex", new Vector2(1.0f / 3 * frameIndex, 0));
			}

			if(Input.GetKeyDown(KeyCode.Mouse0)){//按下鼠标左键
				Vector3 now = rb.velocity;
				// A jump sets vertical speed to 5 outright rather than adding to it.
				rb.velocity = new Vector3(now.x,5,now.z);
				// 播放上升音效
				AudioSource source = GetComponent<AudioSource>();
				source.Play();
			}
		}else if(GameManager._instance.GameState == GameManager.GAMESTATE_END){//游戏结束
			birdcd.attachedRigidbody.useGravity = false;
			rb.velocity = new Vector3(0,0,0);
			rend.material.SetTextureOffset("_MainTex", new Vector2(0,0));
		}
	}
}
