using UnityEngine;

/// <summary>
/// Spawns eagles, the prefab held in zombi, starting from the global wave after waveKontrol, with
/// wave - 3 per wave.
/// </summary>
public class kartalSpawn : MonoBehaviour {
    public int _count;
    public Transform zombi;
    public Transform spawnpoints;
    Transform[] nokta;
    float _rate = 5;
    float _rateDeger =10;
    int waveKontrol = 1;

    // Use this for initialization
	void Start () {
        nokta = spawnpoints.GetComponentsInChildren<Transform>();
	}
	
	// Update is called once per frame
	void Update () {
        _rate -= Time.deltaTime;
        if (_rate < 0)
        {
            if (_count > 0)
            {
                _count--;
                // Index 0 is the parent position, so only its children are picked.
                Instantiate(zombi, nokta[Random.Range(1, nokta.Length)].position, Quaternion.identity);
                _rate = _rateDeger;
            }
        }
        // Refills only once per new global wave, tracked by waveKontrol; a wave below 4 gives zero
        // or fewer zombies.
        if (_count <=0 && gameManager.wave == waveKontrol + 1)
        {
            waveKontrol++;
            _count = gameManager.wave-3;
            if (_rateDeger > 2)
            {
                _rateDeger = _rateDeger - 1;
            }
        }

	}
}
