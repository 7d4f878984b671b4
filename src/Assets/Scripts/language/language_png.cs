using UnityEngine;
using UnityEngine.UI;


public class language_png : MonoBehaviour {

    public Sprite _png1;
    public Sprite _png2;
    private Image _png;

	// Use this for initialization
	void Start () {
        _png = this.GetComponent<Image>();
	}

	// Update is called once per frame
	void Update () {

        switch (game_common._language)
        {
            case 1://en
                _png.sprite = _png1;
                break;
            case 2://zh
                _png.sprite = _png2;
                break;
            default:
                break;
        }

	}
}
