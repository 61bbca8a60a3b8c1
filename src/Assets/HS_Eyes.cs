/*
 * On a click, consumes it and sets Game.Eyes to this name, or back to "eyes_1" if already chosen,
 * so the default can't be removed; renders only while selected.
 */
using UnityEngine;

public class HS_Eyes : MonoBehaviour {

	void Update () 
	{
		if ( Game.button == this.gameObject.name) 
						if (Game.clicked == 1) 
						{
								Game.button = null;
								Game.clicked = 0;
								if (Game.Eyes == this.gameObject.name) 
								{
										Game.Eyes = "eyes_1";
								} 
								else 
								{	
										Game.Eyes = this.gameObject.name;
								}
						}
		if ( Game.Eyes == this.gameObject.name ) this.renderer.enabled = true;
		else this.renderer.enabled = false;
	}
}
