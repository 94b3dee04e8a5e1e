/*
 * Drops an ammo crate every 15 s and a health crate every 25 s, each at a random child of
 * spawnpoints collected once in Start.
 */
using UnityEngine;

public class kutuSpawn : MonoBehaviour
{
	public Transform kutuMermi,kutuCan;
	float sureMermi,sureCan;
	public Transform spawnpoints;
	Transform[] nokta;
	
	void Start () 
	{
		nokta = spawnpoints.GetComponentsInChildren<Transform>();
	}

	void Update () 
	{
		sureMermi += Time.deltaTime;
		sureCan += Time.deltaTime;
		if (sureMermi > 15)
		{
			// Index 0 is the parent itself, so only its children are picked.
			Instantiate(kutuMermi,nokta[Random.Range(1,nokta.Length)].position,Quaternion.identity);
			// The timer resets to zero, discarding any overshoot past 15.
			sureMermi = 0;
		}
		
		if (sureCan > 25)
		{
			Instantiate(kutuCan,nokta[Random.Range(1,nokta.Length)].position,Quaternion.identity);
			sureCan = 0;
		}
	}
}
