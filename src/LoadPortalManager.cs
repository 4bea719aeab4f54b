/*
 * Runs a three-level progression. Start activates scene[0], places the player and the portal, and
 * sets enemydamage to 50 and the level text to "1". Each frame, when the player is within 3 units
 * on both x and z of the active level's poratalpos entry, the next scene becomes active and the
 * player and the portal are moved there. enemydamage then drops to 25 and then 20, and Attackfire
 * reads it per shot. The arrays need at least three entries.
 */
using UnityEngine;
using UnityEngine.UI;
public class LoadPortalManager : MonoBehaviour
{
    public GameObject player, portal;
    public GameObject[] scene;
    public Transform[] ppos, poratalpos;
    public int enemydamage;
    public Text level;
    // Start is called before the first frame update
    void Start()
    {
        scene[0].SetActive(true);
        player.transform.position = ppos[0].transform.position;
        portal.transform.position = poratalpos[0].transform.position;
        enemydamage = 50;
        level.text = "1";
    }

    // Update is called once per frame
    void Update()
    {
        // Distance is measured to the poratalpos transform, not the portal object, and y is
        // ignored.
        if(scene[0].activeSelf && Mathf.Abs(player.transform.position.x - poratalpos[0].transform.position.x) < 3)
        {
            if(Mathf.Abs(player.transform.position.z - poratalpos[0].transform.position.z) <3)
            {
                enemydamage = 25;
                scene[1].SetActive(true);
                scene[0].SetActive(false);
                // Level 1's scene goes inactive here, so this block fires only once.
                player.transform.position = ppos[1].transform.position;
                portal.transform.position = poratalpos[1].transform.position;
                level.text = "2";

            }
            
        }
        // This check runs in the same frame as the level 1 block, so ppos[1] must lie more than 3
        // units from poratalpos[1] on x or z, or level 2 is skipped straight to 3.
        if (scene[1].activeSelf && Mathf.Abs(player.transform.position.x - poratalpos[1].transform.position.x) < 3)
        {
            if (Mathf.Abs(player.transform.position.z - poratalpos[1].transform.position.z) < 3)
            {
                enemydamage = 20;
                scene[2].SetActive(true);
                scene[1].SetActive(false);
                player.transform.position = ppos[2].transform.position;
                portal.transform.position = poratalpos[2].transform.position;
                level.text = "3";
            }

        }
    }
}
