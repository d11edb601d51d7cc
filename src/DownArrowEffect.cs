using DG.Tweening;
using UnityEngine;

/// <summary>
/// Bobs the arrow 0.2 units down and back, every 0.5 s, forever.
/// </summary>
public class DownArrowEffect : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        gameObject.transform.DOLocalMove(new Vector2( gameObject.transform.localPosition.x, gameObject.transform.localPosition.y - 0.2f), 0.5f).SetEase(Ease.OutSine).SetLoops(-1, LoopType.Yoyo);
    }

}
