/*
 * On a click, consumes it and sets Game.Shoes to this name, or back to "shoes_3" if already
 * chosen, so the default can't be removed; renders only while selected and matching.
 */
using UnityEngine;

public class HS_Shoes : MonoBehaviour {

	void Update () 
	{
		if ( Game.button == this.gameObject.name) 
						if (Game.clicked == 1) 
						{
								Game.button = null;
								Game.clicked = 0;
								if (Game.Shoes == this.gameObject.name) 
								{
										Game.Shoes = "shoes_3";
								} 
								else 
								{	
										Game.Shoes = this.gameObject.name;
								}
						}
		if ( Game.Shoes == this.gameObject.name ) this.renderer.enabled = true;
		else this.renderer.enabled = false;
	}
}
