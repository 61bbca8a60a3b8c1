/*
 * On a click, consumes it and sets Game.Skin to this name, or back to "skin_2" if already chosen,
 * so the default can't be removed; renders only while selected.
 */
using UnityEngine;

public class HS_Skin : MonoBehaviour {

	void Update () 
	{
		if ( Game.button == this.gameObject.name) 
						if (Game.clicked == 1) 
						{
								Game.button = null;
								Game.clicked = 0;
								if (Game.Skin == this.gameObject.name) 
								{
										Game.Skin = "skin_2";
								} 
								else 
								{	
										Game.Skin = this.gameObject.name;
								}
						}
		if ( Game.Skin == this.gameObject.name ) this.renderer.enabled = true;
		else this.renderer.enabled = false;
	}
}
