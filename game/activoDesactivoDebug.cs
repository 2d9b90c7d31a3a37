/*
 * Keeps a static handle so other code can reactivate this object.
 */
using UnityEngine;

public class activoDesactivoDebug : MonoBehaviour {
    public static activoDesactivoDebug instance;
    public activoDesactivoDebug() {
        // Each new instance overwrites the handle, so the latest one wins.
        instance = this;
    }
    public void makeActive() {
        gameObject.SetActive(true);
    }
}
