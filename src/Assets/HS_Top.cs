using UnityEngine;

public class HS_Top : MonoBehaviour {

	void Update () 
	{
		if ( Game.button == this.gameObject.name) 
						if (Game.butt == 1) 
						{
								Game.button = null;
								Game.butt = 0;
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
