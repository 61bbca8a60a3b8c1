/*
 * On a click of this object, consumes the click and toggles its name in Game.Stockings; it renders
 * only while the slot holds its name, so one pair shows at a time.
 */
using UnityEngine;

public class HS_Stockings : MonoBehaviour {

	void Update () 
	{
		if ( Game.button == this.gameObject.name) 
						if (Game.clicked == 1) 
						{
								Game.button = null;
								Game.clicked = 0;
								if (Game.Stockings == this.gameObject.name) 
								{
										Game.Stockings = null;
								} 
								else 
								{	
										Game.Stockings = this.gameObject.name;
								}
						}
		if ( Game.Stockings == this.gameObject.name ) this.renderer.enabled = true;
		else this.renderer.enabled = false;
	}
}
