/*
 * Spawns one dice prefab and one camera prefab at their start transforms each time WhenClicked
 * runs, so repeated clicks add more pairs.
 */
using UnityEngine;

public class CreateDice : MonoBehaviour
{
    public GameObject Dice;
    public GameObject thisCamera;
    public Transform DiceStartLocation;
    public Transform CameraStartLocation;
    
    public void WhenClicked()
    {
        Instantiate(Dice, DiceStartLocation.transform.position, DiceStartLocation.transform.rotation);
        Instantiate(thisCamera, CameraStartLocation.transform.position, CameraStartLocation.transform.rotation);
    }
}
