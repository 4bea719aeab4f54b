using UnityEngine;

public class csAnimationSpin : MonoBehaviour {

	/// <summary>
	/// Play runs on the default clip every frame, which keeps it playing.
	/// </summary>
	private Animation an;

	// Update is called once per frame
	void Update () 
	{
		//指定对象的动画组件
		an = gameObject.GetComponent<Animation>();
		
		//播放动画
		an.Play();
	}
}
