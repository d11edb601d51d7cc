using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Makes an object wobble to mark it as ready to drag.
/// </summary>
public class ButtonEffect : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Tilts the object to +5 degrees first, so the looping tween swings it between +5 and -5
        // degrees every 0.2 s.
        gameObject.transform.Rotate(new Vector3(0, 0, 5));
        gameObject.transform.DOLocalRotate(new Vector3(0, 0, -5), 0.2f).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo);

    }

    // Update is called once per frame
    void Update()
    {

    }
}
