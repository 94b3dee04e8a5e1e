using UnityEngine;

/// <summary>
/// Enables the attached object on the first contact with anything not tagged "Player", and is
/// destroyed after 2 s.
/// </summary>
public class bozukaMermi2 : MonoBehaviour
{
	public GameObject obje;
	float sure;

	void Update () 
	{
		sure += Time.deltaTime;
	
		if (sure > 2)
		{
			Destroy(gameObject);
		}
	}
	
	void OnCollisionEnter (Collision nesne)
	{
		if (nesne.gameObject.tag != "Player")
		{
			obje.SetActive(true);
		}
	}
}
