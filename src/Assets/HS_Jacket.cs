/*
 * On a click of this object, consumes the click and toggles its name in Game.Jacket; it renders
 * only while the slot holds its name, so one jacket shows at a time.
 */
using UnityEngine;

public class HS_Jacket : MonoBehaviour {

	void Update () 
	{
		if ( Game.button == this.gameObject.name) 
						if (Game.clicked == 1) 
						{
								Game.button = null;
								Game.clicked = 0;
								if (Game.Jacket == this.gameObject.name) 
								{
										Game.Jacket = null;
								} 
								else 
								{	
										Game.Jacket = this.gameObject.name;
								}
						}
		if ( Game.Jacket == this.gameObject.name ) this.renderer.enabled = true;
		else this.renderer.enabled = false;
	}
}
