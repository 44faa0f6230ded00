/*
 * Start and Update have empty bodies, so this component does nothing.
 */
using UnityEngine;

public class FlashLocked : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
