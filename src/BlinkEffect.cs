/*
 * Makes the attached sprite blink forever: it stays invisible for a random 0.5–2 seconds, then
 * fully visible for 0.2–0.3 seconds, and then the coroutine starts itself again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
public class BlinkEffect : MonoBehaviour
{
    float time;
    void Start()
    {
        StartCoroutine(blinkEffect());
    }

    // Update is called once per frame
    void Update()
    {

    }
    IEnumerator blinkEffect()
    {
        gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        time = Random.Range(0.5f, 2);
        yield return new WaitForSeconds(time);
        gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        time = Random.Range(0.2f, 0.3f);
        yield return new WaitForSeconds(time);
        StartCoroutine(blinkEffect());

    }
}
