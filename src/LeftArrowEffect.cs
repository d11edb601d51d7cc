/*
 * On Start, moves the object back and forth forever in a 0.5-second yoyo, to 0.2 units right of
 * its x.
 */
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;

public class LeftArrowEffect : MonoBehaviour {

	void Start ()
    {
        gameObject.transform.DOLocalMove(new Vector2(gameObject.transform.position.x+0.2f,gameObject.transform.position.y),0.5f).SetEase(Ease.OutSine).SetLoops(-1,LoopType.Yoyo);
	}
	
	void Update ()
    {
	
	}
}
