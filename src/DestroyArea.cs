/*
 * Destroys the object of any collider that leaves this 2D trigger area.
 */
using UnityEngine;

public class DestroyArea : MonoBehaviour {
    void OnTriggerExit2D(Collider2D c){
        UnityEngine.Object.Destroy(c.gameObject);
    }
}
