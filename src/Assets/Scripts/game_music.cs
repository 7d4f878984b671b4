using UnityEngine;

public class game_music : MonoBehaviour {

    public AudioSource [] _au;

	// Use this for initialization
	void Start () {
        int i = Random.Range(0,6);
        game_common.sound_play(_au[i]);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
