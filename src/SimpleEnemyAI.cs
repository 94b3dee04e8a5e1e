/*
 * Chases a fixed target with a NavMeshAgent. Within 3 units it stops and raises the "attack" flag,
 * which Anim clears 0.45 seconds later. Damage takes one point from 5 health per call. At zero it
 * marks itself dead, breaks the model into physics pieces, removes the agent and animator, and
 * destroys itself after a second.
 */
using UnityEngine;

public class SimpleEnemyAI : MonoBehaviour {
    NavMeshAgent _nav;
    public Transform _target;
    public Animator _anim;
    float _mesafe = 0;
    bool geber = false;
    int health = 5;
	// Use this for initialization
	void Start () {
        _nav = GetComponent<NavMeshAgent>();
	}
	
	// Update is called once per frame
	void Update () {
        _mesafe = Vector3.Distance(transform.position, _target.position);
        if (_mesafe < 3 && !geber)
        {
            _anim.SetBool("attack", true);
            // A fresh Invoke is queued on every frame spent in range, so the flag keeps being
            // cleared and set again.
            Invoke("Anim", 0.45f);
            _nav.destination = transform.position;

        }
        else if (!geber)
        {
            _nav.destination = _target.position;
        }

	}
    /// <summary>
    /// Skips clearing the flag once dead, because the Animator is being destroyed.
    /// </summary>
    void Anim()
    {
        if (!geber)
        {
            _anim.SetBool("attack", false);
        }
    }
    void Damage()
    {
        print("Geber");
        health--;
        // The fifth call kills.
        if (health < 1)
        {
            geber = true;
           
            Transform[] parcaciklar = gameObject.GetComponentsInChildren<Transform>();
            foreach (Transform parcacik in parcaciklar)
            {
                // Each transform without a Rigidbody gets a Rigidbody and a BoxCollider, is
                // detached from its parent so it falls on its own, and is destroyed after a
                // second.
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
