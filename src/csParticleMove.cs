using UnityEngine;

public class csParticleMove : MonoBehaviour {

	public float speed = 0.1f;

	// Update is called once per frame
	void Update ()
	{
		//粒子移动
		transform.Translate(Vector3.back * speed);
	}
}
