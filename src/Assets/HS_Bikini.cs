/*
 * On a click of this object, consumes the click and sets Game.Bikini to its name, or back to "b2"
 * if already chosen; both referenced bikini objects render only while the slot holds this name.
 */
using UnityEngine;

public class HS_Bikini : MonoBehaviour 
{

	public GameObject bikini1;
	public GameObject bikini2;
	void Update () 
	{
		if ( Game.button == this.gameObject.name) 
			if (Game.clicked == 1) 
			{
					Game.button = null;
					Game.clicked = 0;
					if (Game.Bikini == this.gameObject.name) 
					{
							Game.Bikini ="b2";
					} 
					else 
					{	
							Game.Bikini = this.gameObject.name;
					}
			}
		if ( Game.Bikini == this.gameObject.name)
		{
			bikini1.renderer.enabled = true;
			bikini2.renderer.enabled = true;
		}
		else 
		{
			bikini1.renderer.enabled = false;
			bikini2.renderer.enabled = false;
		}
	}
}
