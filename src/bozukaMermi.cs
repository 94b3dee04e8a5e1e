/*
 * Sends 50 damage to any "bocek"-tagged object entering this trigger.
 */
using UnityEngine;

public class bozukaMermi : MonoBehaviour
{

	void OnTriggerEnter (Collider nesne)
	{
		if (nesne.gameObject.tag == "bocek")
		{
			nesne.collider.SendMessageUpwards("Damage",50);
		}
	}

}
