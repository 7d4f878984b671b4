// Stand-in host, not the game's code: what Unity's player does between the
// frames, for Program.cs and the tests.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class host
{
    public const float _frame = 1 / 30f;

    public static void start()
    {
        Application.LoadLevelAsync("menu");
        wait(2 * _frame);
    }

    public static void wait(float f_seconds)
    {
        for (int i = (int)Math.Round(f_seconds / _frame); i > 0; i--)
            engine.frame(_frame);
    }

    // a player's press on what the last frame showed: only an active button takes it
    public static bool click(string f_name)
    {
        engine.frame(_frame);
        Button bt = GameObject.Find(f_name)?.GetComponent<Button>();
        bt?.onClick.Invoke();
        return bt != null;
    }

    public static GameObject find(string f_name) => engine.objects.FirstOrDefault(gb => gb.name == f_name);

    public static string show(string f_name)
    {
        GameObject gb = find(f_name);
        if (gb == null)
            return f_name + ": not there";
        string s = f_name + ": " + (gb.activeInHierarchy ? "active" : "inactive");
        Text text = gb.GetComponent<Text>();
        if (text != null)
            s += ", text \"" + text.text + "\"";
        Image image = gb.GetComponent<Image>();
        if (image != null)
            s += ", sprite " + (image.sprite == null ? "none" : image.sprite.name) + ", fill " + image.fillAmount;
        return s;
    }
}
