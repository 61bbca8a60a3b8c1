/*
 * On a click of this object, consumes the click and toggles its name in Game.Dress; it renders
 * only while the slot holds its name, so one dress shows at a time.
 */
using UnityEngine;

public class HS_Dress : MonoBehaviour {

	void Update () 
	{
		if ( Game.button == this.gameObject.name) 
						if (Game.clicked == 1) 
						{
								Game.button = null;
								Game.clicked = 0;
								if (Game.Dress == this.gameObject.name) 
								{
										Game.Dress = null;
								} 
								else 
								{	
										Game.Dress = this.gameObject.name;
								}
						}
		if ( Game.Dress == this.gameObject.name ) this.renderer.enabled = true;
		else this.renderer.enabled = false;
	}
}
