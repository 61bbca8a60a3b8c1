/*
 * Central input and state hub for the dress-up screen. ButtonPick raycasts from the mouse and
 * publishes the hit object's name and a one-shot click flag in static fields, which UpdateLogic
 * and the item scripts read and clear when they act. Static strings hold the chosen item name per
 * clothing slot; Start and the restart button set the same defaults. UpdateLogic also toggles
 * sound and slides selectObj on x and acesObj on y toward targets set by the arrow buttons.
 */
using UnityEngine;

public class Game : MonoBehaviour {

	/// <summary>
	/// Name of the collider under the mouse while the left button is held; it stays set on the
	/// release frame so a click can be matched by name.
	/// </summary>
	public static string button;
	public static int pressed=0;
	/// <summary>
	/// Becomes 1 only on the frame the mouse is released after a press; consumers reset it with
	/// button, and the next ButtonPick(0) with the mouse up clears both anyway.
	/// </summary>
	public static int clicked = 0;
	public static float hitX;
	public static float buttonX;
	public static float buttonY;
	public bool soundPlay = true;
	public GameObject selectObj;
	public GameObject acesObj;
	public float targetX; 
	public float targetY;
	public static float limitY = 8.5f;
	public static float stepY = 1.7f;
	public static float speedY = 0.1f; 
	public static float speedX = 0.1f; 
	public bool moveX = false;
	public bool moveY = false;
	public static string category = "select_accessories";
	//Dressup
	public static string Accessories;
	public static string Bag; 
	public static string Eyes = "eyes_1";
	public static string Jacket;
	public static string Costume;
	public static string Dress;
	public static string Hair = "hair_1";
	public static string Leggings;
	public static string Lips = "lips_1";
	public static string Pants;
	public static string Shoes = "shoes_3";
	public static string Skin = "skin_2";
	public static string Stockings;
	public static string Top;
	public static string Tshirt;
	public static string Bikini = "b2";

	void Start () 
	{
		Accessories = null;
		Bag = null;
		Eyes = "eyes_1";
		Jacket = null;
		Costume = null;
		Dress = null;
		Hair = "hair_1";
		Leggings = null;
		Lips = "lips_1";
		Pants = null;
		Shoes = "shoes_3";
		Skin = "skin_2";
		Stockings = null;
		Top = null;
		Tshirt = null;
		Bikini = "b2";
	}

	void LateUpdate () 
	{
		ButtonPick(1);
	}

	public int FPS = 120;
	/// <summary>
	/// Milliseconds per logic step, about 8.33 for 120 steps per second.
	/// </summary>
	public float timeStep = 1000.0f / 120;
	private float elapsedTime;
	public void Update ()
	{
		ButtonPick(0);
		elapsedTime += Time.deltaTime * 1000.0f;
		// Forces at least one logic step on a click frame, so the click is handled before the next
		// ButtonPick(0) clears it.
		if (clicked == 1 && elapsedTime < timeStep) elapsedTime = timeStep;
		// At 60 fps about 16.67 ms accrue per frame, giving two logic steps and leaving almost
		// nothing over.
		while (elapsedTime >= timeStep) {
			elapsedTime -= timeStep;
			UpdateLogic ();
		}
	}

	public void UpdateLogic ()
	{
		if (soundPlay) 
		{
		audio.volume = 1;
		}
		else 
		{
		audio.volume = 0;
		}
		// Each branch acts only when clicked is 1 and clears button and clicked first, so no other
		// script handles the same click.
		if(button == "sound_btn")
		{
			if(clicked == 1)
			{		
				button = null;
				clicked = 0;
				if(soundPlay)
				{
					soundPlay = false;
				}
				else
				{
					soundPlay = true; 
				}
			}
		}
		else if (button == "restart_btn")
		{
			if(clicked == 1)
			{
				button = null;
				clicked = 0;
				//Dressup
				Accessories = null;
				Bag = null;
				Eyes = "eyes_1";
				Jacket = null;
				Costume = null;
				Dress = null;
				Hair = "hair_1";
				Leggings = null;
				Lips = "lips_1";
				Pants = null;
				Shoes = "shoes_3";
				Skin = "skin_2";
				Stockings = null;
				Top = null;
				Tshirt = null;
				Bikini = "b2";
			}
		} 
		else if (button == "arrow_btnC_R") 
		{
			if (clicked == 1) 
			{
				button = null;
				clicked = 0;
				if (!moveX) 
				{
					// Moves left 1.7 units, not past x = -21.4; the click is consumed even when a
					// slide is running or the limit blocks it.
					if (selectObj.transform.position.x - 1.7f >= - 21.4f) 
					{
						targetX = selectObj.transform.position.x - 1.7f;
						moveX = true;
					}
				}
			}
		}
		else if (button == "arrow_btnC_L") 
		{
			if (clicked == 1) 
			{
				button = null;
				clicked = 0;
				if (!moveX) 
				{
					if (selectObj.transform.position.x + 1.7f <= 1) 
					{
						targetX = selectObj.transform.position.x + 1.7f;
						moveX = true;
					}
				}
			}
		}
		else if (button == "arrow_btnA_T") 
		{
			if (clicked == 1) 
			{
				button = null;
				clicked = 0;
				if (!moveY) 
				{
					// Lowers y by stepY, not below 0; with accessories (step 1.7, limit 8.5) y
					// rests at 0, 1.7, ..., 8.5, six positions.
					if (acesObj.transform.position.y - stepY >= 0) 
					{
						targetY = acesObj.transform.position.y - stepY;
						moveY = true;
					}
				}
			}
		}
		else if (button == "arrow_btnA_B") 
		{
			if (clicked == 1) 
			{
				button = null;
				clicked = 0;
				if (!moveY) 
				{
					if (acesObj.transform.position.y + stepY <= limitY) 
					{
						targetY = acesObj.transform.position.y + stepY;
						moveY = true;
					}
				}
			}
		}
		// Step and limit per category; with a step of 0 an arrow click sets targetY to the current
		// y, so the slide ends on the next step without moving.
		if (category == "select_accessories") 
		{
			stepY = 1.7f;
			limitY = 8.5f;
			speedY = 0.1f;
		}
		else if (category == "select_bag") 
		{
			stepY = 0f;
			limitY = 0;
			speedY = 0.1f;
		}
		else if (category == "select_eyes") 
		{
			stepY = 1.7f;
			limitY = 8.5f;
			speedY = 0.1f;
		}
		else if (category == "select_jacket") 
		{
			stepY = 2.5f;
			limitY = 3.5f;
			speedY = 0.1f;
		}
		else if (category == "select_costume") 
		{
			stepY = 4.4f;
			limitY = 9.7f;
			speedY = 0.1f;
		}
		else if (category == "select_dress") 
		{
			stepY = 4.4f;
			limitY = 14.1f;
			speedY = 0.1f;
		}
		else if (category == "select_hair") 
		{
			stepY = 4.4f;
			limitY = 14.1f;
			speedY = 0.1f;
		}
		else if (category == "select_leggings") 
		{
			stepY = 4.4f;
			limitY = 5.3f;
			speedY = 0.1f;
		}
		else if (category == "select_lips") 
		{
			stepY = 1.2f;
			limitY = 5.7f;
			speedY = 0.1f;
		}
		else if (category == "select_pants") 
		{
			stepY = 4.4f;
			limitY = 9.7f;
			speedY = 0.1f;
		}
		else if (category == "select_shoes") 
		{
			stepY = 1.2f;
			limitY = 4.5f;
			speedY = 0.1f;
		}
		else if (category == "select_hand") 
		{
			stepY = 4.4f;
			limitY = 9.7f;
			speedY = 0.1f;
		}
		else if (category == "select_stockings") 
		{
			stepY = 0f;
			limitY = 0f;
			speedY = 0.1f;
		}
		else if (category == "select_top") 
		{
			stepY = 0f;
			limitY = 0f;
			speedY = 0.1f;
		}
		else if (category == "select_tshirt") 
		{
			stepY = 4.4f;
			limitY = 5.3f;
			speedY = 0.1f;
		}
		else if (category == "select_bikini") 
		{
			stepY = 1.7f;
			limitY = 1.7f;
			speedY = 0.1f;
		}
		if (moveX) 
		{
			// Snaps once within ±speedX, otherwise moves speedX per logic step; a 1.7 step takes
			// about 17 steps, roughly 0.14 s at 120 steps per second.
			if (selectObj.transform.position.x < targetX + speedX && selectObj.transform.position.x > targetX - speedX) 
			{
				selectObj.transform.position = new Vector3(targetX, selectObj.transform.position.y, selectObj.transform.position.z);
				moveX = false;
			}
			else 
			{
				if (selectObj.transform.position.x < targetX) 
				{
					selectObj.transform.position = new Vector3(selectObj.transform.position.x + speedX, selectObj.transform.position.y, selectObj.transform.position.z);
				}
				else
				{
					selectObj.transform.position = new Vector3(selectObj.transform.position.x - speedX, selectObj.transform.position.y, selectObj.transform.position.z);
				}
			}
		}
		// Same slide on y with speedY; a 4.4 step takes about 44 steps, roughly 0.37 s.
		if (moveY) 
		{
			if (acesObj.transform.position.y < targetY + speedY && acesObj.transform.position.y > targetY - speedY) 
				{
					acesObj.transform.position = new Vector3(acesObj.transform.position.x, targetY, acesObj.transform.position.z);
					moveY = false;
				}
				else 
				{
					if (acesObj.transform.position.y < targetY) 
					{
					acesObj.transform.position = new Vector3(acesObj.transform.position.x, acesObj.transform.position.y + speedY, acesObj.transform.position.z);
					}
					else
					{
					acesObj.transform.position = new Vector3(acesObj.transform.position.x, acesObj.transform.position.y - speedY, acesObj.transform.position.z);
					}
				}
		}
	}
	
	public static void ButtonPick (int phase)
	{
		RaycastHit hit;
		Ray rayTo;
		// Phase 0 runs from Update and drives the press/click cycle; phase 1 runs from LateUpdate
		// and only refreshes hitX.
		if(phase == 0){
			if(Input.GetMouseButton(0)){
				// While held, records the hit collider's name and position; a miss leaves the
				// previous button in place.
				rayTo = Camera.main.ScreenPointToRay(new Vector3(Input.mousePosition.x,Input.mousePosition.y,-100));
				Physics.Raycast(rayTo, out hit);
				if(hit.collider != null){
					hitX = hit.point.x;
					buttonX = hit.collider.transform.position.x;
					buttonY = hit.collider.transform.position.y;
					button = hit.collider.name;
					if(pressed == 0)
					{
						pressed = 1;
					}
				}
			}
			else
			{
				// A release after a press yields a click; with no press pending, leftover button
				// and clicked values are cleared.
				if(pressed == 1)
				{
					clicked = 1;
					pressed = 0;
				}
				else
				{
					button=null;
					clicked=0;
				}
			}
		}else{
			rayTo = Camera.main.ScreenPointToRay(new Vector3(Input.mousePosition.x,Input.mousePosition.y,-100));
			Physics.Raycast(rayTo, out hit);
			hitX = hit.point.x;
		}
	}
}
