/*
 * Keeps this component's GameObject alive when later scenes are loaded.
 */
using UnityEngine;

public class DontDestroy : MonoBehaviour
{    
    void Start()
    {
        DontDestroyOnLoad(gameObject);
    }
}
