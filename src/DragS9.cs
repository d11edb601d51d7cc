/*
 * Handles dragging for Scene9 and is shared by three kinds of object, whose names are checked on
 * each event: Btn and LightSet objects suffixed with the current Scene9.Counter, and a Driller.
 * Each kind has a target sprite with the same suffix (CatEye, Light or Hole), shown at half alpha
 * while the object is held. Dropping the object's position inside the target's bounds locks it,
 * shows the target fully and calls the matching Scene9 step. Releasing elsewhere restores the
 * start position and sorting, hides the hint and, for Btn and LightSet, adds back their
 * ButtonEffect.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

[RequireComponent(typeof(BoxCollider))]
public class DragS9 : MonoBehaviour
{
	/// <summary>
	/// Never assigned, so its z stays 0 in every ScreenToWorldPoint call.
	/// </summary>
	private Vector3 screenPoint;
	private Vector3 offset;
	public Vector3 pos;
	public int Sort;
	public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

	// Use this for initialization
	void Start () 
	{
		// Start position and draw order, restored on release.
		pos = this.transform.localPosition;
		Sort = GetComponent<SpriteRenderer>().sortingOrder;
	}

	void  OnMouseDown()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        GameObject.Find("Down" + UnityEngine.Random.Range(1, 4)).GetComponent<AudioSource>().Play();
		// The name is matched against the current counter. With Counter at 2, only Btn2 takes this
		// path and its target is CatEye2; a Btn with any other suffix just drags with no target.
		if (gameObject.transform.name == "Btn"+Scene9.Counter) 
		{
			// Removes ButtonEffect, pauses the DOTween tweens on this transform and zeroes the
			// rotation, so the piece stops animating while it is held. OnMouseUp adds the effect
			// back.
			Destroy (gameObject.GetComponent<ButtonEffect>());
			gameObject.transform.DOPause ();
			gameObject.transform.localRotation = Quaternion.Euler (0, 0, 0);
			gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 50;
			GameObject.Find ("CatEye" + Scene9.Counter).GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0.5f);
		}
        if(gameObject.transform.name == "Driller")
        {
            // The Driller's target is the Hole with the current counter suffix, shown at half
            // alpha as a hint.
            GameObject.Find("Scene9").GetComponent<Scene9>().downArrow(9.92f,4.8f);
            GameObject.Find("Hole" + Scene9.Counter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        // Same press handling as Btn, but the target is the Light with the current counter suffix.
        if (gameObject.transform.name == "LightSet" + Scene9.Counter)
        {
            Destroy(gameObject.GetComponent<ButtonEffect>());
            gameObject.transform.DOPause();
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
            GameObject.Find("Light" + Scene9.Counter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f);
        }
        if(ActionDownEvent != null)
        {
            ActionDownEvent.Invoke();
        }
	}
	void  OnMouseDrag()
	{
		Vector3 mouseScreenPos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 mouseWorldPos = Camera.main.ScreenToWorldPoint(mouseScreenPos) + offset;
		gameObject.transform.position = new Vector3(mouseWorldPos.x, mouseWorldPos.y, 0);
		if (gameObject.transform.name == "Btn"+Scene9.Counter) 
		{
			// The object's pivot must lie within the bounds of CatEye's sprite.
			if (GameObject.Find ("CatEye" + Scene9.Counter).GetComponent<SpriteRenderer> ().bounds.Contains (gameObject.transform.position)) 
			{
				// Removing the script and collider ends dragging for this piece before the rewards
				// play.
				Destroy (gameObject.GetComponent<DragS9> ());
				Destroy (gameObject.GetComponent<BoxCollider> ());
                GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                GameObject.Find("TaskBack" + UnityEngine.Random.Range(1, 4)).GetComponent<AudioSource>().Play();
                // Hides the dragged piece and lets the full-alpha CatEye take its place before
                // Scene9 moves on with NextEyeCatM.
                gameObject.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
				GameObject.Find ("CatEye" + Scene9.Counter).GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("Scene9").GetComponent<Scene9> ().NextEyeCatM ();
			}
		}
        if (gameObject.transform.name == "Driller")
        {
            if(GameObject.Find("Hole" + Scene9.Counter).GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
                Destroy(gameObject.GetComponent<DragS9>());
                Destroy(gameObject.GetComponent<BoxCollider>());
                GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                // The drill snaps onto the hole's local position raised by 0.05 and stays visible,
                // unlike Btn and LightSet, which are hidden.
                gameObject.transform.localPosition = new Vector3(GameObject.Find("Hole" + Scene9.Counter).transform.localPosition.x, GameObject.Find("Hole" + Scene9.Counter).transform.localPosition.y + 0.05f,0);
                GameObject.Find("Hole" + Scene9.Counter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Scene9").GetComponent<Scene9>().DrillSet();
            }
        }
        if (gameObject.transform.name == "LightSet" + Scene9.Counter)
        {
            // Succeeds once the pivot enters the Light sprite's bounds; it then hides the piece,
            // shows the light and starts Scene9's next drilling step.
            if (GameObject.Find("Light" + Scene9.Counter).GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
                Destroy(gameObject.GetComponent<DragS9>());
                Destroy(gameObject.GetComponent<BoxCollider>());
                GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                GameObject.Find("TaskBack" + UnityEngine.Random.Range(1, 4)).GetComponent<AudioSource>().Play();
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("Light" + Scene9.Counter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Scene9").GetComponent<Scene9>().AgainDrillM();
            }
        }
        if(ActionMoveEvent != null)
        {
            ActionMoveEvent.Invoke();
        }

	}
	void  OnMouseUp()
	{
		Cursor.visible = true;
        GameObject.Find("Up" + UnityEngine.Random.Range(1, 5)).GetComponent<AudioSource>().Play();
        if (gameObject.transform.name == "Btn"+Scene9.Counter)
        {
            // Adds back the idle effect removed on press and hides the CatEye hint again.
            gameObject.AddComponent<ButtonEffect>();
            GameObject.Find ("CatEye" + Scene9.Counter).GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
			gameObject.transform.localPosition = pos;
        }
        if(gameObject.transform.name == "Driller")
        {
            // Moves the arrow hint back, hides the Hole hint and returns the drill to its start.
            GameObject.Find("Scene9").GetComponent<Scene9>().downArrow(4.05f, 0.85f);
            GameObject.Find("Hole" + Scene9.Counter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.localPosition = pos;
        }
        if (gameObject.transform.name == "LightSet" + Scene9.Counter)
        {
            // Adds back the idle effect removed on press, hides the Light hint and returns the
            // piece to its start.
            gameObject.AddComponent<ButtonEffect>();
            GameObject.Find("Light" + Scene9.Counter).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.localPosition = pos;
        }
        if(ActionUpEvent != null)
        {
            ActionUpEvent.Invoke();
        }
	}
}
