/*
 * Destroys its object 15 s after its updates begin.
 */
using UnityEngine;

public class kutuKapat : MonoBehaviour
{
	float sure;

	void Update () 
	{
		sure += Time.deltaTime;
		if (sure > 15)
		{
			Destroy(gameObject);
		}
	}
}
