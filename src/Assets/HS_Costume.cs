/*
 * On a click of this object, consumes the click and toggles its name in Game.Costume; it renders
 * only while the slot holds its name, so one costume shows at a time.
 */
using UnityEngine;

public class HS_Costume : MonoBehaviour {

	void Update () 
	{
		if ( Game.button == this.gameObject.name) 
						if (Game.clicked == 1) 
						{
								Game.button = null;
								Game.clicked = 0;
								if (Game.Costume == this.gameObject.name) 
								{
										Game.Costume = null;
								} 
								else 
								{	
										Game.Costume = this.gameObject.name;
								}
						}
		if ( Game.Costume == this.gameObject.name ) this.renderer.enabled = true;
		else this.renderer.enabled = false;
	}
}
