/*
 * Moves right 0.06 units per frame; touching the cave reloads the save and loads the scene whose
 * index is ar[0].
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class autoMove_chicken : MonoBehaviour
{
    float speed=0.06f;
    void Update() {
        transform.Translate(speed,0,0);
    }

    void OnCollisionEnter2D(Collision2D other) {
        if(other.gameObject.tag=="cave"){
             file_store.load_data();
            SceneManager.LoadScene(file_store.ar[0]);
        }
    }
}
