// The engine host's part: builds each level from the scripts in src/, with their fields set as a
// scene would set them.
using UnityEngine;
using UnityEngine.UI;

public static class Levels
{
    public static void Register()
    {
        Engine.Levels["opening"] = () => new GameObject("opening").AddComponent<opening>().namalevel = "prolog";
        Engine.Levels["prolog"] = Prolog;
        Engine.Levels["intro"] = () => new GameObject("intro").AddComponent<IntroWindow>().penjelasan =
            "Musuh datang dari utara. Putar meriam, tembak musuh, dan lindungi benteng.";
        Engine.Levels["level1"] = Level1;
    }

    static void Prolog()
    {
        var panel = new GameObject("prolog");
        panel.AddComponent<Text>();
        var next = new GameObject("prolog2");
        next.SetActive(false);
        var typewriter = panel.AddComponent<TypewriterText>();
        typewriter.judul = "Prolog";
        typewriter.textlain = new[] { "Musuh datang.", "Lindungi benteng!" };
        typewriter.gamelimit = 5;
        typewriter.prologsumber = panel;
        typewriter.proloselanjutnya = next;
        typewriter.nextlevell = true;
        typewriter.nextlevel = "intro";
    }

    static void Level1()
    {
    }
}
