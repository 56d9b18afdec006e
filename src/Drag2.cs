/*
 * Gives the same drag-and-drop behaviour as Drag1 for oil, Scenebowl and jug only, except that the
 * cursor is hidden while the button is held.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.EventSystems;
[RequireComponent(typeof(BoxCollider))]
public class Drag2 : MonoBehaviour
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
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// Hiding the cursor here relies on OnMouseUp to show it again.
		Cursor.visible = false;
		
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
		// Uses the same drop rectangle as Drag1: x from -1.46 to 1.24, and y from -0.21 up to 1.45
		// for oil and 1.46 for the other two.
		if(gameObject.transform.name=="oil")
		{
		if(gameObject.transform.position.x>-1.46f)
		{
			if(gameObject.transform.position.x < 1.24f)
			{
				if(gameObject.transform.position.y < 1.450f)
			{
				if(gameObject.transform.position.y > -0.210f)
				{
					
				print ("a");
				// Destroying Drag2 on the first frame inside the rectangle makes each drop handler
				// run once per object.
				Destroy(gameObject.GetComponent<Drag2>());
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
					Destroy(gameObject.GetComponent<Drag2>());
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
					Destroy(gameObject.gameObject.GetComponent<Drag2>());
					// The jug drop hands control to jug.oil_jug; this class has no salt or paper
					// branch, so objects with those names can only be dragged.
					FindObjectOfType<jug>().oil_jug();
					
				}
			}
			}
		}
		}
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
