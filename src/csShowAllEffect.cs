/*
 * Spawns effect i at the origin on start; Z and X step the index down or up and spawn that effect,
 * C respawns the current one, and the label shows its one-based number and name.
 */
using UnityEngine;

public class csShowAllEffect : MonoBehaviour {
    public  string[] EffectName;
	public  Transform[] Effect;
	public GUIText Text1;
	public int i=0;
	
	void Start () 
	{
	  Instantiate(Effect[i], Vector3.zero,Quaternion.identity);
	}
	
	void Update () 
	{
	    Text1.text=i+1 +":"+EffectName[i];
		  if (Input.GetKeyDown(KeyCode.Z))
		  {
		  	// The index wraps between 0 and 51, so both arrays need at least 52 entries.
		  	if(i<=0) 
		  		i = 51;
		  	else
		  		i--;
		  	Instantiate(Effect[i], Vector3.zero,Quaternion.identity);
		  }
		  if (Input.GetKeyDown(KeyCode.X))
		  {
		  	if (i < 51)
		  			i++;
		  	else
		  		i = 0;
		  	Instantiate(Effect[i], Vector3.zero,Quaternion.identity);
		  }
		  if (Input.GetKeyDown(KeyCode.C))
		  {
		  	Instantiate(Effect[i], Vector3.zero,Quaternion.identity);
		  }
	}
}
