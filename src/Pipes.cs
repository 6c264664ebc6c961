using UnityEngine;

public class Pipes : MonoBehaviour
{
	void Start() {
		RandomGenerateposition();
	}

	// Update is called once per frame
	void Update() {

	}
	/// <summary>
	/// 随机生成下方管子的位置
	/// </summary>
	public void RandomGenerateposition() {
		// Gives a random height between -3 and 2, once, when the pipe starts.
		float height = Random.Range(2.0f,-3.0f);
		transform.localPosition = new Vector3(transform.localPosition.x,height,transform.localPosition.z); //位置替换
	}
}
