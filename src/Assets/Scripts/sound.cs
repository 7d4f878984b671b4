/*
 * Holds AudioSources that other scripts find by name and play by index.
 */
using UnityEngine;

public class sound : MonoBehaviour {

    public AudioSource[] _sound;//0点击，1错误，3升级，4开始
}
