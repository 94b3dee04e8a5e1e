using UnityEngine;

/// <summary>
/// Spawns bocek waves; when a wave's count is used up it starts the next global wave with 2 * wave
/// enemies.
/// </summary>
public class bocekSpawn : MonoBehaviour {
    public Transform bocek;
    public Transform spawnpoints;
    Transform[] nokta;
    public int _count = 10;
    float _rate = 4;
    float _rateDeger = 8;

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
                // Index 0 is the parent itself, so only its children are picked.
                Instantiate(bocek, nokta[Random.Range(1, nokta.Length)].position, Quaternion.identity);
                _rate = _rateDeger;
            }
        }
        if (_count <= 0)
        {
            gameManager.wave++;
            _count = 2 * gameManager.wave;
            // Shortens the spawn interval to the current timer minus 0.5 only while that timer is
            // above 2.
            if (_rate > 2)
            {
                _rateDeger = _rate - 0.5f;
            }
        }

	}
}
