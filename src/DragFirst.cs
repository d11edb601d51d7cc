/*
 * Lets the player drag a sprite with the mouse while keeping the grab offset, and plays a random
 * sound on press and on release. For the object named RoadPolesSet, it shows a half-transparent
 * RoadPoles target while the object is held. If the dragged position enters that target's bounds,
 * the poles lock in place and Scene0 is told to advance. Releasing anywhere else puts the object
 * back at the position and sorting order recorded in Start.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

[RequireComponent(typeof(BoxCollider))]
public class DragFirst : MonoBehaviour
{
	/// <summary>
	/// Never assigned here, so its z stays 0 and every ScreenToWorldPoint call below uses a depth
	/// of 0.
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
		// Recorded once so that OnMouseUp can return the object to its starting place and restore
		// its draw order.
		pos = this.transform.localPosition;
		Sort = GetComponent<SpriteRenderer>().sortingOrder;
	}

	void  OnMouseDown()
	{
		// Stores the gap between the object and the pointer, so the object keeps its place
		// relative to the cursor instead of jumping to it.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // The integer Random.Range excludes its upper bound, so this plays one of Down1 to Down3.
        GameObject.Find("Down" + UnityEngine.Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        if (gameObject.transform.name == "RoadPolesSet")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GameObject.Find("RoadPoles").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f);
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
        // z is forced to 0 so the object stays on the sprite plane.
        gameObject.transform.position = new Vector3(mouseWorldPos.x, mouseWorldPos.y, 0);
        if (gameObject.transform.name == "RoadPolesSet")
        {
            // Success test: the object's pivot must fall inside the RoadPoles sprite bounds.
            if (GameObject.Find("RoadPoles").GetComponent<SpriteRenderer>().bounds.Contains(gameObject.transform.position))
            {
                // Removing this script and the collider ends all mouse handling, so the placed
                // poles can't be picked up again. The now invisible object is replaced on screen
                // by the fully opaque RoadPoles.
                Destroy(gameObject.GetComponent<DragFirst>());
                Destroy(gameObject.GetComponent<BoxCollider>());
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                GameObject.Find("RoadPoles").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Scene0").GetComponent<Scene0>().NextBtn();
            }           

        }
        if(ActionMoveEvent!=null)
        {
            ActionMoveEvent.Invoke();
        }
	}
	void  OnMouseUp()
	{
		Cursor.visible = true;
        // Plays one of Up1 to Up4, since the upper bound is excluded.
        GameObject.Find("Up" + UnityEngine.Random.Range(1, 5)).GetComponent<AudioSource>().Play();
        if (gameObject.transform.name == "RoadPolesSet")
        {
            // Moves the arrow hint, then puts the poles back at their start and hides the target
            // again.
            GameObject.Find("Scene0").GetComponent<Scene0>().downArrow(6.59f, -4.67f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.localPosition = pos;
            GameObject.Find("RoadPoles").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        }
        if (ActionUpEvent != null)
        {
            ActionUpEvent.Invoke();
        }
	}
}
