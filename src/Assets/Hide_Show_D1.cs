/*
 * Renders and accepts raycasts only while world y lies within -2.2 to 0.4, so items outside can't
 * be clicked.
 */
using UnityEngine;

public class Hide_Show_D1 : MonoBehaviour 
{
	void Update()
	{
		if(this.transform.position.y > 0.4f || this.transform.position.y < -2.2f) 
		{
			this.renderer.enabled = false;
			this.collider.enabled = false;  
		}
		else 
		{
			this.renderer.enabled = true;
			this.collider.enabled = true; 
		}
	}
}
