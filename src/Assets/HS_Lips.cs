/*
 * On a click, consumes it and sets Game.Lips to this name, or back to "lips_1" if already chosen,
 * so the default can't be removed; renders only while selected.
 */
using UnityEngine;

public class HS_Lips : MonoBehaviour {

	void Update () 
	{
		if ( Game.button == this.gameObject.name) 
						if (Game.clicked == 1) 
						{
								Game.button = null;
								Game.clicked = 0;
								if (Game.Lips == this.gameObject.name) 
								{
										Game.Lips = "lips_1";
								} 
								else 
								{	
										Game.Lips = this.gameObject.name;
								}
						}
		if ( Game.Lips == this.gameObject.name ) this.renderer.enabled = true;
		else this.renderer.enabled = false;
	}
}
