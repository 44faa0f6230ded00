/*
 * Throws and spins a dice: after half a second Start turns on gravity, pushes the dice forward and
 * randomizes its orientation, and Update spins it until it touches a Floor-tagged object.
 */
using System.Collections;
using UnityEngine;

public class RandomDiceRotation : MonoBehaviour
{
    private float rotation;
    private float thrust;
    private bool isRotating;
    public Rigidbody rb;

    public void OnEnable()
    {
        DiceDestroy.DestroyDiceOnClick += DestroyThisObj;
    }

    public void OnDisable()
    {
        DiceDestroy.DestroyDiceOnClick -= DestroyThisObj;
    }

    private void Awake()
    {
    }

    IEnumerator Start()
    {
        yield return new WaitForSeconds(.5f);
        rb.useGravity = true;
        isRotating = true;
        // Integer Random.Range excludes the maximum, so the spin is 250 to 749 degrees per second
        // about each axis.
        rotation = Random.Range(250, 750);
        thrust = Random.Range(100, 200);
        // The force uses the forward direction from before the random rotation below replaces the
        // orientation.
        rb.AddForce(transform.forward * thrust);
        transform.rotation = Random.rotation;    
    }

    void Update()
    {
        if (isRotating)
        {
            transform.Rotate(rotation * Time.deltaTime, rotation * Time.deltaTime, rotation * Time.deltaTime);
        }
    }

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Floor")
        {
            isRotating = false;
        }
    }

    public void DestroyThisObj()
    {
        Destroy(gameObject);
    }
}
