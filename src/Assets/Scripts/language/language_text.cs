/*
 * Each frame, copies one of two inspector strings into the UI Text on the same object, chosen by
 * the shared game_common._language value, so the label follows language changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class language_text : MonoBehaviour
{
    public string _text1;
    public string _text2;
    private Text _text;
    // Use this for initialization
    void Start()
    {
        _text = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        switch (game_common._language)
        {
            case 1:
                _text.text = _text1;
                break;
            case 2:
                _text.text = _text2;
                break;
            // Any other value leaves the text as it was last set.
            default:
                break;
        }
    }
}
