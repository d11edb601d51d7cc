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
        // The target is built from the world position but applied as a local position. The two
        // agree only while the arrow has no offset parent.
        gameObject.transform.DOLocalMove(new Vector2( gameObject.transform.position.x, gameObject.transform.position.y - 0.2f), 0.5f).SetEase(Ease.OutSine).SetLoops(-1, LoopType.Yoyo);
    }

}
