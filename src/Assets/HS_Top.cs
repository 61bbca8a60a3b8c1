/*
 * On a click of this object, consumes the click and toggles its name in Game.Top; it renders only
 * while the slot holds its name, so one top shows at a time.
 */
using UnityEngine;

public class HS_Top : MonoBehaviour {

	void Update () 
	{
		if ( Game.button == this.gameObject.name) 
						if (Game.clicked == 1) 
						{
								Game.button = null;
								Game.clicked = 0;
								if (Game.Top == this.gameObject.name) 
								{
										Game.Top = null;
								} 
								else 
								{	
										Game.Top = this.gameObject.name;
								}
						}
		if ( Game.Top == this.gameObject.name ) this.renderer.enabled = true;
		else this.renderer.enabled = false;
	}
}
