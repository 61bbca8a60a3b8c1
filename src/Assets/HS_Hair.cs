/*
 * On a click, consumes it and sets Game.Hair to this name, or back to "hair_1" if already chosen,
 * so the default can't be removed; renders only while selected.
 */
using UnityEngine;

public class HS_Hair : MonoBehaviour {

	void Update () 
	{
		if ( Game.button == this.gameObject.name) 
						if (Game.clicked == 1) 
						{
								Game.button = null;
								Game.clicked = 0;
								if (Game.Hair == this.gameObject.name) 
								{
										Game.Hair = "hair_1";
								} 
								else 
								{	
										Game.Hair = this.gameObject.name;
								}
						}
		if ( Game.Hair == this.gameObject.name ) this.renderer.enabled = true;
		else this.renderer.enabled = false;
	}
}
