/*
 * Raises a static event that CameraFollow and RandomDiceRotation handle by destroying their
 * objects.
 */
using UnityEngine;

public class DiceDestroy : MonoBehaviour
{
    public delegate void DestroyDice();
    public static event DestroyDice DestroyDiceOnClick;

    public void Destroy()
    {
        if (DestroyDiceOnClick != null)
        {
            DestroyDiceOnClick();
        }
    }
}
