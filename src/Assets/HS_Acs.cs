using UnityEngine;

public class HS_Acs : MonoBehaviour {

	void Update () 
	{
		if ( Game.button == this.gameObject.name) 
						if (Game.clicked == 1) 
						{
								Game.button = null;
								Game.clicked = 0;
								if (Game.Acessories == this.gameObject.name) 
								{
										Game.Acessories = null;
								} 
								else 
								{	
										Game.Acessories = this.gameObject.name;
								}
						}
		if ( Game.Acessories == this.gameObject.name ) this.renderer.enabled = true;
		else this.renderer.enabled = false;
	}
}
