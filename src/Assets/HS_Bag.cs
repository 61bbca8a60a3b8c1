/*
 * On a click of this object, consumes the click and toggles its name in Game.Bag; it renders only
 * while the slot holds its name, so one bag shows at a time.
 */
using UnityEngine;

public class HS_Bag : MonoBehaviour {

	void Update () 
	{
		if ( Game.button == this.gameObject.name) 
						if (Game.clicked == 1) 
						{
								Game.button = null;
								Game.clicked = 0;
								if (Game.Bag == this.gameObject.name) 
								{
										Game.Bag = null;
								} 
								else 
								{	
										Game.Bag = this.gameObject.name;
								}
						}
		if ( Game.Bag == this.gameObject.name ) this.renderer.enabled = true;
		else this.renderer.enabled = false;
	}
}
