/*
 * On a click of this object, consumes the click and toggles its name in Game.Pants; it renders
 * only while the slot holds its name, so one pair shows at a time.
 */
using UnityEngine;

public class HS_Pants : MonoBehaviour {

	void Update () 
	{
		if ( Game.button == this.gameObject.name) 
						if (Game.clicked == 1) 
						{
								Game.button = null;
								Game.clicked = 0;
								if (Game.Pants == this.gameObject.name) 
								{
										Game.Pants = null;
								} 
								else 
								{	
										Game.Pants = this.gameObject.name;
								}
						}
		if ( Game.Pants == this.gameObject.name ) this.renderer.enabled = true;
		else this.renderer.enabled = false;
	}
}
