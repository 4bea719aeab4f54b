using UnityEngine;

public class handMagicMuzzle : MonoBehaviour
{
    public GameObject impactEffect;
    ButtonController bt;
    // Start is called before the first frame update
    void Start()
    {
        bt = FindObjectOfType<ButtonController>();
    }

    // Update is called once per frame
    void Update()
    {
        // A new effect is spawned every frame while firing, and each copy is destroyed half a
        // second later.
        if(bt.isfire)
        {
            GameObject impactGO = Instantiate(impactEffect,transform.position,Quaternion.identity);
            Destroy(impactGO,0.5f);
        }
    }
}
