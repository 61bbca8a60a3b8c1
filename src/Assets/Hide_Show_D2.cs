/*
 * Only while world y lies within -1.8 to 0.1 are both bikini renderers on and this collider
 * pickable; outside, both are hidden and it can't be clicked.
 */
using UnityEngine;

public class Hide_Show_D2 : MonoBehaviour 
{
	public GameObject bikini1;
	public GameObject bikini2;
	void Update()
	{
		if(this.transform.position.y > 0.1f || this.transform.position.y < -1.8f) 
		{
			bikini1.renderer.enabled = false;
			bikini2.renderer.enabled = false;
			this.collider.enabled = false; 
		}
		else 
		{
			bikini1.renderer.enabled = true;
			bikini2.renderer.enabled = true;
			this.collider.enabled = true; 
		}
	}
}
