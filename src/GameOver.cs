using UnityEngine;

public class GameOver : MonoBehaviour {

    public GameObject Gameover;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        print(other.gameObject.tag);

        // Only colliders tagged Player show the game-over screen; others are just logged.
        if (other.gameObject.tag == "Player")
        {
            Gameover.SetActive(true);
        }
    }
}
