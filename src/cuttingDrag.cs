/*
 * Lets the player drag an object with the mouse and, for the named vegetables, reacts when one is
 * dropped into a fixed rectangle in world space. On press, the grab offset is stored and the
 * object's name is written to Globalverial.vegitable. Each drag frame moves the object and tests
 * that rectangle. On a hit, this component is removed so the trigger cannot fire again, and the
 * matching ButtonMainmenu method is called. Three events let other scripts follow the down, move
 * and up steps.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

/// <summary>
/// Unity's mouse callbacks below only fire on objects with a collider; this attribute makes Unity
/// add a BoxCollider when the component is attached.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class cuttingDrag : MonoBehaviour
{
    private Vector3 screenPoint;
    /// <summary>
    /// Difference between the object's position and the cursor's world point at press time, so the
    /// object does not jump to centre on the cursor while dragged.
    /// </summary>
    private Vector3 offset;
    private bool FreezeIn;
    private int snow = 1;

    /// <summary>
    /// Raised from the matching mouse callback; each is checked for null first, so having no
    /// subscribers is allowed.
    /// </summary>
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    private void OnMouseDown()
    {
        // The depth passed to ScreenToWorldPoint is screenPoint.z; OnMouseDrag uses the same depth
        // so the offset stays consistent.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = true;

        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }

        // Records which object was last pressed, by its exact GameObject name, in a static field
        // other scripts can read.
        Globalverial.vegitable = gameObject.transform.name;

        print(Globalverial.vegitable);
    }

    private void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        // Re-adding the stored offset keeps the grab point under the cursor, for example an offset
        // of (0.2, -0.1) is kept for the whole drag.
        transform.position = curPosition;


        ///mushroom///
        if (gameObject.transform.name == "mushroom")
        {
            // Each vegetable uses the same open box: x strictly between -1.1 and 0.87, and y
            // strictly between 0.75 and 3.62. A position of (0, 2) hits, while (0.87, 2) does not.
            if (gameObject.transform.position.x > -1.1f)
            {
                if (gameObject.transform.position.x < 0.87f)
                {
                    if (gameObject.transform.position.y < 3.62f)
                    {
                        if (gameObject.transform.position.y > 0.75f)
                        {
                            print("mushroom");
                            // Destroy takes effect at the end of the frame, so the rest of this
                            // method, including ActionMoveEvent, still runs once after a hit.
                            Destroy(gameObject.GetComponent<cuttingDrag>());
                            // FindObjectOfType returns null if no active ButtonMainmenu exists, in
                            // which case this call throws.
                            FindObjectOfType<ButtonMainmenu>().mushroom();
                        }

                    }
                }
            }
        }



        ///brocolli///
        if (gameObject.transform.name == "brocolli")
        {
            if (gameObject.transform.position.x > -1.1f)
            {
                if (gameObject.transform.position.x < 0.87f)
                {
                    if (gameObject.transform.position.y < 3.62f)
                    {
                        if (gameObject.transform.position.y > 0.75f)
                        {
                            print("brocolli");
                            Destroy(gameObject.GetComponent<cuttingDrag>());
                            FindObjectOfType<ButtonMainmenu>().brocolli();
                        }

                    }
                }
            }
        }






        ///peas////
        if (gameObject.transform.name == "peas")
        {
            if (gameObject.transform.position.x > -1.1f)
            {
                if (gameObject.transform.position.x < 0.87f)
                {
                    if (gameObject.transform.position.y < 3.62f)
                    {
                        if (gameObject.transform.position.y > 0.75f)
                        {
                            print("peas");
                            Destroy(gameObject.GetComponent<cuttingDrag>());
                            FindObjectOfType<ButtonMainmenu>().peas();
                        }

                    }
                }
            }
        }





        ///corn///
        if (gameObject.transform.name == "corn")
        {
            if (gameObject.transform.position.x > -1.1f)
            {
                if (gameObject.transform.position.x < 0.87f)
                {
                    if (gameObject.transform.position.y < 3.62f)
                    {
                        if (gameObject.transform.position.y > 0.75f)
                        {
                            print("corn");
                            Destroy(gameObject.GetComponent<cuttingDrag>());
                            FindObjectOfType<ButtonMainmenu>().corn();
                        }

                    }
                }
            }
        }




        ///onion///
        if (gameObject.transform.name == "onion")
        {
            if (gameObject.transform.position.x > -1.1f)
            {
                if (gameObject.transform.position.x < 0.87f)
                {
                    if (gameObject.transform.position.y < 3.62f)
                    {
                        if (gameObject.transform.position.y > 0.75f)
                        {
                            print("onion");
                            Destroy(gameObject.GetComponent<cuttingDrag>());
                            FindObjectOfType<ButtonMainmenu>().onion();
                        }

                    }
                }
            }
        }




        ///garlic///
        if (gameObject.transform.name == "garlic")
        {
            if (gameObject.transform.position.x > -1.1f)
            {
                if (gameObject.transform.position.x < 0.87f)
                {
                    if (gameObject.transform.position.y < 3.62f)
                    {
                        if (gameObject.transform.position.y > 0.75f)
                        {
                            print("garlic");
                            Destroy(gameObject.GetComponent<cuttingDrag>());
                            FindObjectOfType<ButtonMainmenu>().garlic();
                        }

                    }
                }
            }
        }


        ///spring-onion///

        if (gameObject.transform.name == "spring-onion")
        {
            // Names are compared exactly and case-sensitively, so only the hyphenated
            // "spring-onion" matches here; unlike the other branches, this one logs nothing.
            if (gameObject.transform.position.x > -1.1f)
            {
                if (gameObject.transform.position.x < 0.87f)
                {
                    if (gameObject.transform.position.y < 3.62f)
                    {
                        if (gameObject.transform.position.y > 0.75f)
                        {
                            Destroy(gameObject.GetComponent<cuttingDrag>());
                            FindObjectOfType<ButtonMainmenu>().springonion();
                        }

                    }
                }
            }
        }






        // Raised on every drag frame, whether or not a vegetable branch matched.
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }

    private void OnMouseUp()
    {
        Cursor.visible = true;

        // The name "oil" only produces a log line on release; it has no drop-zone check during the
        // drag.
        if (gameObject.transform.name == "oil")
        {
            print("mouseup");
        }

       
        // ActionUpEvent fires on every release, whether or not the object reached a drop zone.
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }

       





    }



}
