/*
 * Lets a player drag an object that has a BoxCollider with the mouse. For objects named oil,
 * Scenebowl, jug, salt or paper, it triggers that ingredient's cooking step once the object enters
 * a fixed drop rectangle. Unity's mouse callbacks move the object and raise the three optional
 * events.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[RequireComponent(typeof(BoxCollider))]
public class Drag1 : MonoBehaviour
{
	private Vector3 screenPoint;
	private Vector3 offset;
	private bool FreezeIn;
	int snow =1;
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	void OnMouseDown()
	{
		// Storing the gap between the object and the cursor's world point keeps the grabbed spot
		// under the cursor instead of snapping the object's pivot to it.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Cursor.visible = true;
		
		if(gameObject.transform.name=="oil")
			print ("mousedown");
		
		if(ActionDownEvent != null)
			ActionDownEvent();
	}

	void OnMouseDrag()
	{
		Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
		transform.position = cursorPosition;
		// The drop rectangle is x between -1.46 and 1.24 and y between -0.21 and about 1.46. Oil
		// uses 1.45 as its top edge, so a drag to (0.5, 1.455) triggers Scenebowl but not oil.
		if(gameObject.transform.name=="oil")
		{
		if(gameObject.transform.position.x>-1.460f)
		{
			if(gameObject.transform.position.x < 1.240f)
			{
				if(gameObject.transform.position.y < 1.450f)
			{
				if(gameObject.transform.position.y > -0.210f)
				{
					
					print ("a");
					// Removing this component ends further dragging, so the handler fires only
					// once; Destroy takes effect at the end of the frame, so the rest of this
					// method still runs.
					Destroy(gameObject.GetComponent<Drag1>());
					GameObject.Find("oil").GetComponent<Cooking>().oil_drag();
				}
			}
			}
			}
		}
		
		if(gameObject.transform.name=="Scenebowl")
		{
		if(gameObject.transform.position.x>-1.46f)
		{
			if(gameObject.transform.position.x < 1.24)
			{
				if(gameObject.transform.position.y < 1.46f)
				
				{
					if(gameObject.transform.position.y > -0.21)
					{
					print("b");
					Destroy(gameObject.GetComponent<Drag1>());
					FindObjectOfType<Bowl>().oil_bowl();
					}
				}
			}
		}
		}
		if(gameObject.transform.name=="jug")
		{if(gameObject.transform.position.x>-1.46f)
		{
			if(gameObject.transform.position.x < 1.24)
			{
				if(gameObject.transform.position.y < 1.46f)
				{
					if(gameObject.transform.position.y > -0.21)
					{
						print("c");
						Destroy(gameObject.gameObject.GetComponent<Drag1>());
						FindObjectOfType<jug>().oil_jug();
					}
				}
			}
		}
		}
		if(gameObject.transform.name=="salt")
		{
			if(gameObject.transform.position.x>-1.46f)
			{
				if(gameObject.transform.position.x<1.24)
				{
					if(gameObject.transform.position.y<1.46f)
					{
						if(gameObject.transform.position.y>-0.21)
						{
							print ("c");
							Destroy (gameObject.gameObject.GetComponent<Drag1>());
							// Salt and paper both route to the jug component rather than to a
							// component on the dragged object.
							FindObjectOfType<jug>().saltincooker();
						}
					}
				}
			}
		}
		if(gameObject.transform.name=="paper")
		{
			if(gameObject.transform.position.x>-1.46f)
			{
				if(gameObject.transform.position.x<1.24)
				{
					if(gameObject.transform.position.y<1.46f)
					{
						if(gameObject.transform.position.y>-0.21)
						{
							print ("c");
							Destroy (gameObject.gameObject.GetComponent<Drag1>());
							FindObjectOfType<jug>().paperincooker();
						}
					}
				}
			}
		}
		// The move event is still raised on the frame a drop triggers.
		if(ActionMoveEvent != null)
			ActionMoveEvent();

	}

	void OnMouseUp()
	{
		Cursor.visible = true;
		
		if(gameObject.transform.name=="oil")
			print ("mouseup");
		
		if(ActionUpEvent != null)
			ActionUpEvent();
	}
}
