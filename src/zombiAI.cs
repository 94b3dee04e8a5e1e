using UnityEngine;

/// <summary>
/// Chases the Player-tagged object with a NavMeshAgent. Within 2 units it raises "saldir", faces
/// the player, stops, and writes its position and a 0.2-second hit window into damageholder's
/// static fields; otherwise it clears the flag. Beyond 3 units it chases, and hops up and forward
/// when a short ray hits "level"-tagged geometry. Damage takes hasar from 8 health; on death it
/// adds 230 score and a kill, plays the death clip, swaps the live model for olmeAnimasyon and
/// destroys itself after a second.
/// </summary>
public class zombiAI : MonoBehaviour {
    public NavMeshAgent _nav;
    Transform _target;
    public GameObject _anim;
    bool geber=false;
    bool ses = false;
    float _mesafe = 0;
    public AudioClip olme;
    public GameObject olmeAnimasyon;
    Animator anim;
    bool saldir;
    int health = 8;
	// Use this for initialization
	void Start () {
        _target = GameObject.FindGameObjectWithTag("Player").transform;
        // This Animator drives "saldir"; the _anim field is a separate GameObject, used only on
        // death.
        anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
    void Update()
    {
        _mesafe = Vector3.Distance(transform.position, _target.position);
        // Leaving the 2-unit range leaves the destination at the enemy's own position, so it only
        // resumes chasing past 3 units.
        if (!geber && _mesafe <= 2)
        {
            anim.SetBool("saldir", true);
            transform.LookAt(new Vector3(_target.position.x, transform.position.y, _target.position.z));
            damageholder.target = transform.position;
            damageholder.sure = 0.2f;
            _nav.destination = transform.position;
   
        }
        else if (!geber)
        {
            anim.SetBool("saldir", false);
        }
        if (!geber && _mesafe > 3 )
        {
            _nav.destination = _target.position;
            RaycastHit hit;
            Vector3 fwd = transform.TransformDirection(Vector3.forward);

            if (Physics.Raycast(transform.position, fwd, out hit, 1.6f))
            {
                if (hit.collider.gameObject.tag == "level")
                {
                    // Turning the agent off lets the transform jump one unit up and one forward
                    // before the agent takes over again.
                    this.GetComponent<NavMeshAgent>().enabled = false;
                    transform.position = transform.position + Vector3.up + fwd;
                    this.GetComponent<NavMeshAgent>().enabled = true;
                }
            }
        }
	}
    void Damage(int hasar)
    {
        // The enemy lingers for a second after death, so this guard keeps later hits from scoring
        // twice.
        if (!geber)
        {
            print("Geber");
            health -= hasar;
            // With hasar 1 it takes eight hits; with hasar 3 it takes three (8 → 5 → 2 → −1).
            if (health < 1)
            {
                geber = true;

                gameManager.score += 230;
                gameManager.kill++;
                if (!ses)
                {
                    audio.PlayOneShot(olme);
                    ses = true;
                
                }
               
                Destroy(gameObject.GetComponent<NavMeshAgent>());
                Destroy(gameObject.GetComponent<Animator>());
                // Removes the _anim object and shows olmeAnimasyon in its place.
                Destroy(_anim);
                olmeAnimasyon.SetActive(true);
                Destroy(gameObject, 1f);
                

            }

        }
    }
}
