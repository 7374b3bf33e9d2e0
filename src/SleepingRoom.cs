/*
 * Deactivates its own game object on its first Start call.
 */
using UnityEngine;

public class SleepingRoom : MonoBehaviour {
    void Start() {
        gameObject.SetActive(false);
    }
}
