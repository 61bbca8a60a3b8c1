/*
 * Category tab: while pressed it makes its name Game.category and returns acesObj to y = 0, so the
 * item list starts from its first position. The tab of the current category sits at local x 0
 * unrotated; the others turn 90° about Y and move to local x -10.
 */
using UnityEngine;

public class HS_Select : MonoBehaviour 
{
	private bool refresh = true ;
	public GameObject acesObj;
	void Update () 
	{
		if (Game.button == this.gameObject.name) 
		{
			Game.category = this.gameObject.name ;
			acesObj.transform.position = new Vector3 (acesObj.transform.position.x, 0 , acesObj.transform.position.z);
			refresh = true;
		} 
		else if (Game.category != this.gameObject.name)
		{ 
			refresh = true ;
		}
		if (refresh = true) 
		{
			if (Game.category == this.gameObject.name) 
			{
				gameObject.transform.rotation = Quaternion.Euler(0,0,0); 
				gameObject.transform.localPosition = new Vector3(0,gameObject.transform.localPosition.y,gameObject.transform.localPosition.z);
				refresh = false;
			}
			else
			{
				gameObject.transform.rotation = Quaternion.Euler(0,90,0);
				gameObject.transform.localPosition = new Vector3(-10,gameObject.transform.localPosition.y,gameObject.transform.localPosition.z);
				refresh = false;
			} 
		}
	}
}
