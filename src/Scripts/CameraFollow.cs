/*
 * Keeps this camera at a fixed offset from the object tagged Dice: Start waits, finds the dice,
 * records the offset and then enables following, while the DiceDestroy event destroys the camera.
 */
using System.Collections;
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    private GameObject dice;
    private Vector3 offset;
    private bool isReady;

    public void OnEnable()
    {
        DiceDestroy.DestroyDiceOnClick += DestroyThisObj;
    }

    public void OnDisable()
    {
        DiceDestroy.DestroyDiceOnClick -= DestroyThisObj;
    }

    IEnumerator Start()
    {
        isReady = false;
        yield return new WaitForSeconds(.2f);
        dice = GameObject.FindGameObjectWithTag("Dice");
        yield return new WaitForSeconds(.2f);
        offset = transform.position - dice.transform.position;
        yield return new WaitForSeconds(.1f);
        isReady = true;
    }

    void LateUpdate()
    {
        if (isReady)
        {
            // LateUpdate runs after every Update, so the dice's moves this frame are already
            // applied.
            transform.position = dice.transform.position + offset;
        }
    }

    public void DestroyThisObj()
    {
        Destroy(gameObject);
    }
}
