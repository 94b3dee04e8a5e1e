using UnityEngine;

/// <summary>
/// The spawner releases _count zombies, one every _rateDeger seconds, then refills for each new
/// wave.
/// </summary>
public class zombiSpawn : MonoBehaviour {
	public Transform zombi;
	public Transform spawnpoints;
	Transform[] nokta;	
	public int _count = 3;
	float _rate = 8;
	float _rateDeger = 14;
	
	int waveKontrol = 1;
	
	void Start () 
	{
		nokta = spawnpoints.GetComponentsInChildren<Transform>();
	}

	void Update () 
	{
		_rate -= Time.deltaTime;

		if (_rate < 0 && _count > 0)
		{
			_count -= 1;
			// Index 0 is the spawnpoints parent itself, so only its children are picked.
			Instantiate (zombi,nokta[Random.Range(1,nokta.Length)].position,Quaternion.identity);
			_rate = _rateDeger;
		}
		
		
		if (_count <= 0 && gameManager.wave == waveKontrol+ 1)
		{
			waveKontrol += 1;
			// Wave n spawns n zombies; waveKontrol makes sure each wave refills the count only
			// once.
			_count = gameManager.wave;
			
			if (_rateDeger > 2)
			{
				// Each wave shortens the interval by 1 s while it is above 2.
				_rateDeger = _rateDeger - 1;
			}
		}
	}
}
