/*
 * Renders and accepts raycasts only while world x lies within 0.9 to 4.5, so items outside can't
 * be clicked.
 */
using UnityEngine;

	public class Hide_Show_S : MonoBehaviour 
	{
	void Update()
	{
		if(this.transform.position.x > 4.5f || this.transform.position.x < 0.9f) 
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
