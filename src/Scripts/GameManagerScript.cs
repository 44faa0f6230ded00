/*
 * Awake has an empty body, so this component adds no behaviour.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManagerScript : MonoBehaviour
{
    private void Awake()
    {
    }
}
