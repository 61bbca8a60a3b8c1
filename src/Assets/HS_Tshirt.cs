/*
 * On a click of this object, consumes the click and toggles its name in Game.Tshirt; it renders
 * only while the slot holds its name, so one shirt shows at a time.
 */
using UnityEngine;

public class HS_Tshirt : MonoBehaviour {

	void Update () 
	{
		if ( Game.button == this.gameObject.name) 
						if (Game.clicked == 1) 
						{
								Game.button = null;
								Game.clicked = 0;
								if (Game.Tshirt == this.gameObject.name) 
								{
										Game.Tshirt = null;
								} 
								else 
								{	
										Game.Tshirt = this.gameObject.name;
								}
						}
		if ( Game.Tshirt == this.gameObject.name ) this.renderer.enabled = true;
		else this.renderer.enabled = false;
	}
}
