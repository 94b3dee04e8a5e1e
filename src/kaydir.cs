/*
 * Spins the character about its Y axis by rotationSpeed degrees each frame. A touch drag that hits
 * a collider within 10 units changes the speed, and with no input the speed eases back to zero.
 */
using UnityEngine;

public class kaydir : MonoBehaviour {
	public float rotationSpeed;
	public GameObject karakter;
	
	void Update () 
	{
		karakter.transform.Rotate (0,rotationSpeed,0);
		
		if (Input.touchCount > 0 || Input.GetMouseButton(0))
		{
			for (int i=0 ; i<Input.touchCount ; i++)
			{
				Touch touch = Input.GetTouch(i);
				
				Ray ray = Camera.main.ScreenPointToRay(touch.position);
				RaycastHit hit;
				
				if (Physics.Raycast (ray, out hit, 10) && touch.phase == TouchPhase.Moved)
				{
					// Dragging 20 pixels right over a 0.02 s frame lowers the speed by 0.8.
					rotationSpeed -= touch.deltaPosition.x * Time.deltaTime * 2;
					karakter.transform.Rotate (0,rotationSpeed,0);
				}
			}
		}
		else
		{
			if (rotationSpeed > .5f)
			{
				rotationSpeed -= Time.deltaTime * 50;
			}
			
			if (rotationSpeed < -.5f)
			{
				rotationSpeed +=Time.deltaTime * 50;
			}
			
			if (rotationSpeed < .5f && rotationSpeed > -.5f)
			{
				rotationSpeed = 0;
			}
		}
	}
}
