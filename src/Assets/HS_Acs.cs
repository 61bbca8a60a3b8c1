/*
 * On a click of this object, consumes the click and toggles its name in Game.Accessories; the
 * renderer shows only while that slot holds its name, so one accessory shows at a time.
 */
using UnityEngine;

public class HS_Acs : MonoBehaviour {

	void Update () 
	{
		if ( Game.button == this.gameObject.name) 
						if (Game.clicked == 1) 
						{
								Game.button = null;
								Game.clicked = 0;
								if (Game.Accessories == this.gameObject.name) 
								{
										Game.Accessories = null;
								} 
								else 
								{	
										Game.Accessories = this.gameObject.name;
								}
						}
		if ( Game.Accessories == this.gameObject.name ) this.renderer.enabled = true;
		else this.renderer.enabled = false;
	}
}
