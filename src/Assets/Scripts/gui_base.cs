/*
 * Lays out a UI element by fractions of the screen and slides it along one axis toward a show or
 * hide position. Update moves _x or _y each frame according to _fade_direct and _fade_f, switches
 * the objects in _gbs on or off, and calls flash to write the fractional layout into the
 * RectTransform. flash records the screen size and _w/_h it used, so Update can lay the element
 * out again when the window or size changes. A slide starts when _fade_direct is set to a
 * direction and stops by setting it back to none once the target is reached.
 */
using UnityEngine;

public class gui_base : MonoBehaviour {

    public float _x;
    public float _y;
    public float _w;
    public float _h;
    /// <summary>
    /// The screen size and _w/_h values from the last flash call, compared in Update to detect
    /// changes.
    /// </summary>
    private int _s_w;
    private int _s_h;
    private float _t_w;
    private float _t_h;

    public int _index;
    /// <summary>
    /// Holds a fade_direction value as an int, so Update compares it through casts.
    /// </summary>
    public int _fade_direct;
    /// <summary>
    /// True slides toward _fade_in_pos and shows _gbs; false slides toward _fade_out_pos and hides
    /// them.
    /// </summary>
    public bool _fade_f;
    /// <summary>
    /// The target is on the x axis for left and right slides and on the y axis for up and down
    /// slides.
    /// </summary>
    public float _fade_in_pos;
    public float _fade_out_pos;

    public GameObject[] _gbs;

    public float _speed;
    

    public enum fade_direction
    { 
        none,
        left,
        right,
        up,
        down
    }

	// Use this for initialization
	void Start () {
        flash();
        // Setting _t_h to a value that differs from _h makes the first Update see a change and
        // call flash again.
        _t_h = _h+1;
	}

	// Update is called once per frame
	void Update () {
        switch (_fade_direct)
        {
            case (int)fade_direction.none:
                break;
            case (int)fade_direction.left:
                if (_fade_f)
                {
                    if (_x > _fade_in_pos)
                    {
                        // Near the target the position snaps instead of stepping, so it does not
                        // overshoot. For example, _x = 0.52 with a target of 0.5 differs by 0.02,
                        // so _x becomes 0.5. On the next frame _x is no longer greater, so the
                        // else branch sets the direction to none.
                        if ((_x - _fade_in_pos) < 0.05f)
                        {
                            _x = _fade_in_pos;
                            set_gameobject(true);
                        }
                        else
                        {
                            // The step is scaled by the shared speed, the frame time and this
                            // element's _speed, so the slide rate does not depend on frame rate.
                            _x -= game_common._Gui_fade_speed * Time.deltaTime * _speed;
                        }
                    }
                    else
                    {
                        _x = _fade_in_pos;
                        _fade_direct = (int)fade_direction.none;
                        set_gameobject(true);
                    }
                    flash();
                }
                else
                {
                    // The linked objects are hidden on every frame of a slide-out, before the
                    // element moves.
                    set_gameobject(false);
                    // There is no snap when hiding: the position may pass the target and is then
                    // clamped to it.
                    if (_x > _fade_out_pos)
                    {
                        _x -= game_common._Gui_fade_speed * Time.deltaTime * _speed;
                    }
                    else
                    {
                        _x = _fade_out_pos;
                        _fade_direct = (int)fade_direction.none;
                    }
                    flash();
                }
                break;
            // Mirrors the left case with x increasing.
            case (int)fade_direction.right:
                if (_fade_f)
                {
                    if (_x < _fade_in_pos)
                    {
                        if ((_fade_in_pos - _x) < 0.05f)
                        {
                            _x = _fade_in_pos;
                            set_gameobject(true);
                        }
                        else
                        {
                            _x += game_common._Gui_fade_speed * Time.deltaTime * _speed;
                        }
                    }
                    else
                    {
                        _x = _fade_in_pos;
                        _fade_direct = (int)fade_direction.none;
                        set_gameobject(true);
                    }
                    flash();
                }
                else
                {
                    set_gameobject(false);
                    if (_x < _fade_out_pos)
                    {
                        _x += game_common._Gui_fade_speed * Time.deltaTime * _speed;
                    }
                    else
                    {
                        _x = _fade_out_pos;
                        _fade_direct = (int)fade_direction.none;
                    }
                    flash();
                }
                break;
            // Up increases _y and down decreases it, matching positive local y upward.
            case (int)fade_direction.up:
                if (_fade_f)
                {
                    if (_y < _fade_in_pos)
                    {
                        if ((_fade_in_pos - _y) < 0.05f)
                        {
                            _y = _fade_in_pos;
                            set_gameobject(true);
                        }
                        else
                        {
                            _y += game_common._Gui_fade_speed * Time.deltaTime * _speed;
                        }
                    }
                    else
                    {
                        _y = _fade_in_pos;
                        _fade_direct = (int)fade_direction.none;
                        set_gameobject(true);
                    }
                    flash();
                }
                else
                {
                    set_gameobject(false);
                    if (_y < _fade_out_pos)
                    {
                        _y += game_common._Gui_fade_speed * Time.deltaTime * _speed;
                    }
                    else
                    {
                        _y = _fade_out_pos;
                        _fade_direct = (int)fade_direction.none;
                    }
                    flash();
                }
                break;
            case (int)fade_direction.down:
                if (_fade_f)
                {
                    if (_y > _fade_in_pos)
                    {
                        if ((_y - _fade_in_pos) < 0.05f)
                        {
                            _y = _fade_in_pos;
                            set_gameobject(true);
                        }
                        else
                        {
                            _y -= game_common._Gui_fade_speed * Time.deltaTime * _speed;
                        }
                    }
                    else
                    {
                        _y = _fade_in_pos;
                        _fade_direct = (int)fade_direction.none;
                        set_gameobject(true);
                    }
                    flash();
                }
                else
                {
                    set_gameobject(false);
                    if (_y > _fade_out_pos)
                    {
                        _y -= game_common._Gui_fade_speed * Time.deltaTime * _speed;
                    }
                    else
                    {
                        _y = _fade_out_pos;
                        _fade_direct = (int)fade_direction.none;
                    }
                    flash();
                }
                break;
            default:
                break;
        }

        // Layout is written again only when the screen or the requested size changed since the
        // last flash.
        if (_s_w != Screen.width || _s_h != Screen.height || _t_w != _w || _t_h != _h)
        {
            flash();
        }
	}

    private void set_gameobject(bool f_b)
    {
        if (_gbs == null)
            return;
        foreach (GameObject gb in _gbs)
        {
            gb.active = f_b;
        }
    }

    public void flash()
    {       
        // Fractions become pixels. For example, _x = 0.25 on a 1920-wide screen gives a local x of
        // 480.
        transform.GetComponent<RectTransform>().localPosition = new Vector3(_x * Screen.width, _y * Screen.height, 0);
        transform.GetComponent<RectTransform>().sizeDelta = new Vector2(_w * Screen.width, _h * Screen.height);
        _s_h = Screen.height;
        _s_w = Screen.width;
        _t_w = _w;
        _t_h = _h;
        // The sibling index is applied again on each call, so the element keeps draw order _index.
        transform.SetSiblingIndex(_index);
    }

    
}
