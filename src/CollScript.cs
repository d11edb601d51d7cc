/*
 * Has only empty Unity callbacks, including a 2D trigger-stay handler, so it has no effect.
 */
using UnityEngine;
using UnityEngine.UI;

public class CollScript : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }
    void OnTriggerStay2D(Collider2D other)
    {

    }
    void Update()
    {

    }
}
