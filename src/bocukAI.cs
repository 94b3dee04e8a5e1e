using UnityEngine;

/// <summary>
/// An enemy that finds the Player-tagged object at Start and chases it with its agent. Within 2
/// units it faces the player, stops, and writes its position and a 0.2-second hit window into
/// damageholder's static fields, which drain player health. Beyond 3 units it chases, and hops up
/// and forward when a short forward ray meets geometry tagged "level". Damage takes hasar from 6
/// health and, on death, adds score and a kill, plays the death clip, scatters the child pieces and
/// destroys the enemy after a second.
/// </summary>
public class bocukAI : MonoBehaviour {

    public NavMeshAgent _nav;
    Transform _target;
    public Animator _anim;
    bool geber = false;
    bool ses = false;
    float _mesafe = 0;
    public AudioClip olme;
    int health = 6;
    // Use this for initialization
    void Start () {
        _target = GameObject.FindGameObjectWithTag("Player").transform;
    }
	
	// Update is called once per frame
	void Update () {
        _mesafe = Vector3.Distance(transform.position, _target.position);
        // Between 2 and 3 units neither branch sets a destination, so the agent keeps its last
        // one.
        if (_mesafe <= 2)
        {
            transform.LookAt(new Vector3(_target.position.x, transform.position.y, _target.position.z));
            // Written every frame in range, so the hit window stays at 0.2 until the enemy leaves
            // and then runs out.
            damageholder.target = transform.position;
            damageholder.sure = 0.2f;
            if (!geber)
            {
                _nav.destination = transform.position;
            }
        }
        if (!geber && _mesafe > 3)
        {
            _nav.destination = _target.position;
            RaycastHit hit;
            Vector3 fwd = transform.TransformDirection(Vector3.forward);

            if (Physics.Raycast(transform.position, fwd, out hit, 1.6f))
            {
                if (hit.collider.gameObject.tag == "level")
                {
                    // With the agent off, the transform can be moved directly, one unit up plus
                    // one unit along its facing, before the agent snaps back on.
                    this.GetComponent<NavMeshAgent>().enabled = false;
                    transform.position = transform.position + Vector3.up + fwd;
                    this.GetComponent<NavMeshAgent>().enabled = true;
                }
            }
        }
	}
    void Damage(int hasar)
    {
        // The enemy stays alive for a second after death, so this guard stops later hits from
        // scoring again.
        if (!geber)
        {
            print("Geber  " + health);
            // With hasar 2, health goes 6 → 4 → 2 → 0, so the third hit kills.
            health -= hasar;
            if (health < 1)
            {
                geber = true;

                gameManager.score += 125;
                gameManager.kill++;
                if (!ses)
                {
                    audio.PlayOneShot(olme);
                    ses = true;
                }

                Transform[] parcaciklar = gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform parcacik in parcaciklar)
                {
                    if (!parcacik.GetComponent<Rigidbody>())
                    {
                        parcacik.gameObject.AddComponent<Rigidbody>();
                        parcacik.gameObject.AddComponent<BoxCollider>();
                        Destroy(parcacik.gameObject, 1f);
                        parcacik.parent = null;
                    }
                }
                Destroy(gameObject.GetComponent<NavMeshAgent>());
                Destroy(gameObject.GetComponent<Animator>());
                Destroy(gameObject, 1f);
            }
        }
    }
}
