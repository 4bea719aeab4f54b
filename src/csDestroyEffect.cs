using UnityEngine;

public class csDestroyEffect : MonoBehaviour
{

    // Update is called once per frame
    void Update()
    {
        //销毁对像
        if (Input.GetKeyDown(KeyCode.X) || Input.GetKeyDown(KeyCode.Z) || Input.GetKeyDown(KeyCode.C)) Destroy(gameObject);
    }
}
