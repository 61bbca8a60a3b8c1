/*
 * Plays a press animation on the object whose name matches Game.button: scale dips from sizeMax
 * along a sine curve, snaps to sizeMin, then waits until the press ends and rises back along a
 * cosine curve.
 */
using UnityEngine;

public class Button : MonoBehaviour {
	private int sw;				//1 - увеличиваем, 2 - уменьшаем, 0 - не делаем ничего.
	private float t;			//Параметр для ф-ии косинус/синус
	private float lastSize = 1;	//Размер на предыдущем кадре
	public float sizeMax = 1;		//Максимальный размер
	public float sizeMin = 0.85f;		//Минимальный размер
	
	void Update () {
	int pressed = 0;	
		if (this.name == Game.button) {
		
		if(sw == 0) sw = 2;  
			pressed = 1;
		}
			
		// The dip keeps running while the press is held; the rise in the sw == 1 branch waits
		// until the name no longer matches Game.button.
		if (sw == 2) {
			t+=20*Time.deltaTime;
			// At t = π/2, about 0.079 s in, size bottoms out at sizeMax - 0.15, which is 0.85 with
			// the defaults; once size rises again the dip is over.
			float size=Mathf.Abs(Mathf.Sin(t))*(-0.15f)+sizeMax; 
			if(size>lastSize)
			{
				transform.localScale = new Vector3(sizeMin,sizeMin,1);
				t=0;
				sw=1;
			}
			else
			{
				transform.localScale = new Vector3(size,size,1);
				lastSize=size;
			}
		}
		else
		{
			if(sw == 1 && pressed!=1)
			{
				t+=20*Time.deltaTime;
				float size=Mathf.Abs(Mathf.Cos(t))*(-0.15f)+sizeMax; 
				if(size<lastSize)
				{
					transform.localScale = new Vector3(sizeMax,sizeMax,1);
					t=0;
					sw=0;
					lastSize=1f;	
				}
				else
				{
					transform.localScale = new Vector3(size,size,1);
					lastSize=size;
				}
			}
		}
	}
}
