/*
 * Lets the player drag a Chisel or Hammer sprite with the mouse onto one of three work spots. The
 * live spot comes from the GameManager flags Chisel1–3 and Hammer1–3. On press the guide arrow is
 * moved to it through Scene3.downArrow, while dragging the tool follows the pointer and is tested
 * against that spot's rectangle, and on release a tool whose flag is still set returns to its
 * start. A drop inside the rectangle snaps the tool into place, removes this component and its
 * collider, notifies Scene3 and clears the flag.
 */
using UnityEngine;
using System;
using DG.Tweening;
using UnityEngine.UI;

/// <summary>
/// The BoxCollider is what lets Unity deliver the OnMouse callbacks; a successful drop destroys it
/// along with this component, so the tool can no longer be picked up.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    /// <summary>
    /// Never assigned in this class, so its z is 0 in every screen-to-world conversion below.
    /// </summary>
    Vector3 screenPoint;
    /// <summary>
    /// World-space gap between the tool and the pointer at press time, kept so the tool does not
    /// jump to centre on the cursor while dragging.
    /// </summary>
    Vector3 offset;
    /// <summary>
    /// Raised at the end of press, drag and release handling; each is null-checked, so having no
    /// subscribers is fine.
    /// </summary>
    public event System.Action ActionDownEvent;
    public event System.Action ActionUpEvent;
    public event System.Action ActionMoveEvent;
    /// <summary>
    /// Local start position captured in Start and restored when a drop misses.
    /// </summary>
    public Vector3 pos;
    /// <summary>
    /// Original sorting order, restored on release; while held the tool is drawn at order 50.
    /// </summary>
    public int Sort;
    // Use this for initialization
    void Start()
    {
        pos = transform.localPosition;
        Sort = GetComponent<SpriteRenderer>().sortingOrder;
    }
    /// <summary>
    /// On press, records the pointer offset and plays one of Down1–Down3 (the int Random.Range
    /// excludes its upper bound 4). For whichever step flags are set for this tool, it points the
    /// arrow at that step's target and lifts the tool above other sprites.
    /// </summary>
    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        GameObject.Find("Down" + UnityEngine.Random.Range(1, 4)).GetComponent<AudioSource>().Play();
        // The six checks are independent, not else-if: if more than one flag for this tool were
        // set, each matching branch would run and the last downArrow call would win.
        if (gameObject.transform.name == "Chisel" && GameManager.Instance.Chisel1 == true)
        {
            GameObject.Find("Scene3").GetComponent<Scene3>().downArrow(-2.15f, 1.58f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        if (gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer1 == true)
        {
            GameObject.Find("Scene3").GetComponent<Scene3>().downArrow(-1.26f, 1.58f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        if (gameObject.transform.name == "Chisel" && GameManager.Instance.Chisel2 == true)
        {
            GameObject.Find("Scene3").GetComponent<Scene3>().downArrow(3.02f, 1.58f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        if (gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer2 == true)
        {
            GameObject.Find("Scene3").GetComponent<Scene3>().downArrow(1.58f, 1.58f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        if (gameObject.transform.name == "Chisel" && GameManager.Instance.Chisel3 == true)
        {
            GameObject.Find("Scene3").GetComponent<Scene3>().downArrow(-0.41f, 1.29f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }
        if (gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer3 == true)
        {
            GameObject.Find("Scene3").GetComponent<Scene3>().downArrow(-1.78f, 1.11f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        }

        if (ActionDownEvent != null)
            ActionDownEvent();

    }

    /// <summary>
    /// Moves the tool with the pointer, then tests its world position against each step's
    /// rectangle; only the step whose GameManager flag is set can accept the drop.
    /// </summary>
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        // z is forced to 0 so the tool stays on the sprite plane whatever the conversion returned.
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
        if (gameObject.transform.name == "Chisel")
        {
       
            
            // Step 1 target for the chisel is x between -3.69 and -0.41 and y between -0.15 and
            // 1.97, all exclusive. For example, a chisel held at (-2, 1) with Chisel1 set snaps to
            // local (-1.01, 1.17) at -80.226 degrees.
            if (gameObject.transform.position.x > -3.69f )
            {
               
                if (gameObject.transform.position.y > -0.15f)
                {
             
                    if (gameObject.transform.position.x < -0.41f)
                    {
                        if (gameObject.transform.position.y < 1.97f && GameManager.Instance.Chisel1 == true)
                        {
                            // Hides the guide arrow, since its target has been reached.
                            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            // Destroy takes effect after the current frame, so the remaining
                            // checks in this call still run, now with the snapped position and the
                            // cleared flag.
                            Destroy(gameObject.GetComponent<Drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            // Plays one of the particle systems TaskP1–TaskP14 and one sound each
                            // from Front1–Front7 and TaskBack1–TaskBack3.
                            GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("TaskBack" + UnityEngine.Random.Range(1, 4)).GetComponent<AudioSource>().Play();
                            gameObject.transform.localRotation = Quaternion.Euler(0, 0, -80.22601f);
                            gameObject.transform.localPosition = new Vector3(-1.01f, 1.17f, 0);
                            // Order 2 draws the placed chisel below the hammer, which is raised to
                            // 50 when it lands.
                            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 2;
                            // Notifies Scene3 that the chisel is placed for step 1.
                            GameObject.Find("Scene3").GetComponent<Scene3>().HammerD();
                            // Clearing the flag keeps OnMouseUp from sending the tool back and
                            // stops this block from firing again.
                            GameManager.Instance.Chisel1 = false;
                        }
                    }
                }
            }
        }
        // Step 1 hammer rectangle: x in (-2.12, 1.29), y in (-0.5, 2.05).
        if (gameObject.transform.name == "Hammer")
        {
            
            if (gameObject.transform.position.x > -2.12f)
            {
              
                if (gameObject.transform.position.y > -0.5f)
                {
                 
                    if (gameObject.transform.position.x < 1.29f)
                      {
                        if (gameObject.transform.position.y < 2.05f && GameManager.Instance.Hammer1 == true)
                        {
                            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            Destroy(gameObject.GetComponent<Drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            // The snapped hammer is tilted -40 degrees and kept at order 50, so it
                            // is drawn over the placed chisel.
                            gameObject.transform.localRotation = Quaternion.Euler(0, 0, -40);
                            gameObject.transform.localPosition = new Vector3(0.062f, -0.455f, 0);
                            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
                            GameObject.Find("Scene3").GetComponent<Scene3>().hammerWork();
                            GameManager.Instance.Hammer1 = false;
                        }
                    }
                }
            }
        }

        // Step 2 chisel rectangle: x in (0.78, 4.61), y in (-0.56, 2.55); the snapped chisel is
        // turned +80.226 degrees, the opposite of step 1.
        if (gameObject.transform.name == "Chisel")
        {
            
            if (gameObject.transform.position.x > 0.78f)
            {
               
                if (gameObject.transform.position.y > -0.56f)
                {
                  
                    if (gameObject.transform.position.x < 4.61f)
                    {
                        if (gameObject.transform.position.y < 2.55f && GameManager.Instance.Chisel2 == true)
                        {
                            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            Destroy(gameObject.GetComponent<Drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("TaskBack" + UnityEngine.Random.Range(1, 4)).GetComponent<AudioSource>().Play();
                            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 80.22601f);
                            gameObject.transform.localPosition = new Vector3(1.44f, 1.08f, 0);
                            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 2;
                            GameObject.Find("Scene3").GetComponent<Scene3>().Hammer2D();
                            GameManager.Instance.Chisel2 = false;
                        }
                    }
                }
            }
        }
        // Step 2 hammer rectangle: x in (-0.1, 4.25), y in (-0.4, 2.17).
        if (gameObject.transform.name == "Hammer")
        {
       
            if (gameObject.transform.position.x > -0.1f)
            {
              
                if (gameObject.transform.position.y > -0.4f)
                {
               
                    if (gameObject.transform.position.x < 4.25f)
                    {
                        if (gameObject.transform.position.y < 2.17f && GameManager.Instance.Hammer2 == true)
                        {
                            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            Destroy(gameObject.GetComponent<Drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 40);
                            // A localScale x of -1 flips the hammer sprite horizontally to match
                            // the +40 degree tilt; the step 1 hammer keeps its scale.
                            gameObject.transform.localScale = new Vector3(-1, 1, 1);
                            gameObject.transform.localPosition = new Vector3(0.4f, -0.58f, 0);
                            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
                            GameObject.Find("Scene3").GetComponent<Scene3>().hammer2Work();
                            GameManager.Instance.Hammer2 = false;
                        }
                    }
                }
            }
        }
        // Step 3 chisel rectangle: x in (-2.55, 1.23), y in (-1.09, 1.56).
        if (gameObject.transform.name == "Chisel")
        {
          
            if (gameObject.transform.position.x > -2.55f)
            {
           
                if (gameObject.transform.position.y > -1.09f)
                {
                 
                    if (gameObject.transform.position.x < 1.23f)
                    {
                        if (gameObject.transform.position.y < 1.56f && GameManager.Instance.Chisel3 == true)
                        {
                            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            Destroy(gameObject.GetComponent<Drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            GameObject.Find("TaskP" + UnityEngine.Random.Range(1, 15)).GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Front" + UnityEngine.Random.Range(1, 8)).GetComponent<AudioSource>().Play();
                            GameObject.Find("TaskBack" + UnityEngine.Random.Range(1, 4)).GetComponent<AudioSource>().Play();
                            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 80.22601f);
                            gameObject.transform.localPosition = new Vector3(-1.668f, 0.523f, 0);
                            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 2;
                            GameObject.Find("Scene3").GetComponent<Scene3>().Hammer3D();
                            GameManager.Instance.Chisel3 = false;
                        }
                    }
                }
            }
        }
        // The step 3 hammer uses the same rectangle as the step 3 chisel; only the object name and
        // the Hammer3 flag select this block.
        if (gameObject.transform.name == "Hammer")
        {
            
            if (gameObject.transform.position.x > -2.55f)
            {
               
                if (gameObject.transform.position.y > -1.09f)
                {
                 
                    if (gameObject.transform.position.x < 1.23f)
                    {
                        if (gameObject.transform.position.y < 1.56f && GameManager.Instance.Hammer3 == true)
                        {
                            GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
                            Destroy(gameObject.GetComponent<Drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 40);
                            gameObject.transform.localScale = new Vector3(-1, 1, 1);
                            gameObject.transform.localPosition = new Vector3(-2.704f, -1.119f, 0);
                            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
                            GameObject.Find("Scene3").GetComponent<Scene3>().hammer3Work();
                            GameManager.Instance.Hammer3 = false;
                        }
                    }
                }
            }
        }
        if (ActionMoveEvent != null)
            ActionMoveEvent();


    }
    /// <summary>
    /// On release, a tool still holding its step flag has missed its target. It returns to pos and
    /// its stored sorting order, and the arrow moves to a fixed point for that tool: (-3.14, -0.22)
    /// for the chisel and (-1.11, 0.16) for the hammer.
    /// </summary>
    void OnMouseUp()
    {
        Cursor.visible = true;
        // Picks one of Up1–Up4; the upper bound 5 is excluded.
        GameObject.Find("Up" + UnityEngine.Random.Range(1, 5)).GetComponent<AudioSource>().Play();
        if (gameObject.transform.name == "Chisel" && GameManager.Instance.Chisel1 == true)
        {
            GameObject.Find("Scene3").GetComponent<Scene3>().downArrow(-3.14f, -0.22f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.localPosition = pos;
        }
        if (gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer1 == true)
        {
            GameObject.Find("Scene3").GetComponent<Scene3>().downArrow(-1.11f, 0.16f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.localPosition = pos;
        }
        if (gameObject.transform.name == "Chisel" && GameManager.Instance.Chisel2 == true)
        {
            GameObject.Find("Scene3").GetComponent<Scene3>().downArrow(-3.14f, -0.22f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.localPosition = pos;
        }
        if (gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer2 == true)
        {
            GameObject.Find("Scene3").GetComponent<Scene3>().downArrow(-1.11f, 0.16f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.localPosition = pos;
        }
        if (gameObject.transform.name == "Chisel" && GameManager.Instance.Chisel3 == true)
        {
            GameObject.Find("Scene3").GetComponent<Scene3>().downArrow(-3.14f, -0.22f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.localPosition = pos;
        }
        if (gameObject.transform.name == "Hammer" && GameManager.Instance.Hammer3 == true)
        {
            GameObject.Find("Scene3").GetComponent<Scene3>().downArrow(-1.11f, 0.16f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
            gameObject.transform.localPosition = pos;
        }
        if (ActionUpEvent != null)
            ActionUpEvent();
    }
}
