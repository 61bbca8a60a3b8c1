/*
 * Only while world y lies within -1.8 to 0.1 does this object render and accept raycasts, and the
 * referenced hair, eyes, lips and both bikini renderers turn on with it; outside the window all of
 * them are hidden and it can't be clicked.
 */
using UnityEngine;

public class Hide_Show_D_Skin : MonoBehaviour 
{
	public GameObject hair;
	public GameObject eyes;
	public GameObject lips;
	public GameObject bikini1;
	public GameObject bikini2;
	void Update()
	{
		if(this.transform.position.y > 0.1f || this.transform.position.y < -1.8f) 
		{
			this.renderer.enabled = false;
			hair.renderer.enabled = false;
			eyes.renderer.enabled = false;
			lips.renderer.enabled = false;
			bikini1.renderer.enabled = false;
			bikini2.renderer.enabled = false;
			this.collider.enabled = false; 
		}
		else 
		{
			this.renderer.enabled = true;
			hair.renderer.enabled = true;
			eyes.renderer.enabled = true;
			lips.renderer.enabled = true;
			bikini1.renderer.enabled = true;
			bikini2.renderer.enabled = true;
			this.collider.enabled = true; 
		}
	}
}
