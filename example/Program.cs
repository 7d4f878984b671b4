// Stand-in host, not the game's code: it plays the Unity player's part. It
// builds the scenes from code (scenes.cs), loads "menu", then reads commands
// from standard input until it ends:
//   click NAME     presses the Button of the active object NAME
//   wait SECONDS   runs that much game time, in frames of 1/30 s
//   show NAME      prints the object: active or not, its Text, its Image's sprite and fill
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

scenes.register();
foreach (string name in engine.scenes.Keys.ToList())
{
    Action build = engine.scenes[name];
    engine.scenes[name] = () => { build(); Console.WriteLine("scene " + name + " loaded"); };
}
host.start();
for (string line; (line = Console.ReadLine()) != null;)
{
    string[] words = line.Trim().Split(' ', 2);
    string name = words.Length > 1 ? words[1] : "";
    switch (words[0])
    {
        case "click":
            if (!host.click(name))
                Console.WriteLine(name + ": not there to click");
            break;
        case "wait":
            host.wait(float.Parse(name, CultureInfo.InvariantCulture));
            break;
        case "show":
            Console.WriteLine(host.show(name));
            break;
        case "":
            break;
        default:
            Console.WriteLine("click NAME, wait SECONDS or show NAME");
            break;
    }
}
