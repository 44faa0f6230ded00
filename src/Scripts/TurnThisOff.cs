/*
 * Deactivates its own GameObject, stopping its updates and hiding it until it is reactivated.
 */
using UnityEngine;

public class TurnThisOff : MonoBehaviour
{
    public void TurnOff()
    {
        gameObject.SetActive(false);
    }
}
