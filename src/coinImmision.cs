/*
 * Spawns six coin copies at the first six spawn points when the scene starts; the position array
 * needs at least six entries.
 */
using UnityEngine;

public class coinImmision : MonoBehaviour
{
    public GameObject coin;
    public GameObject[] coinImmisionPosition;
    private GameObject coin1;
    private charmovement charmo;
    int i;
    // Start is called before the first frame update
    void Start()
    {
        i = 0;
        while(i < 6){
            coin1 = Instantiate(coin, coinImmisionPosition[i].transform.position, Quaternion.identity);
            i ++;
        }
    }
}
