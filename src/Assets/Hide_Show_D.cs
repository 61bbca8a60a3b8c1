/*
 * Renders and accepts raycasts only while world y lies within -1.8 to 0.1, so items outside can't
 * be clicked.
 */
using UnityEngine;

public class Hide_Show_D : MonoBehaviour 
{
	void Update()
	{
		if(this.transform.position.y > 0.1f || this.transform.position.y < -1.8f) 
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
