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

    /// <summary>An object of the scene, or with prefab on, one that only Instantiate copies into it.</summary>
    static GameObject Make(string name, float x = 0, float y = 0, float z = 0, string tag = "Untagged", bool prefab = false)
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, y, z);
        if (prefab)
            Engine.Objects.Remove(o);
        return o;
    }

    /// <summary>What the turret and the enemies carry: a sound and a trigger box.</summary>
    static GameObject Body(GameObject o)
    {
        o.AddComponent<AudioSource>();
        o.AddComponent<Collider>();
        return o;
    }

    static void Level1()
    {
        var ledakan = new AudioClip { name = "ledakan" };
        var ledakan1 = new AudioClip { name = "ledakan1" };
        GameObject benteng = Make("benteng", 0, 2, -20, "benteng");
        benteng.AddComponent<Collider>().size = new Vector3(60, 6, 2);
        benteng.AddComponent<rotasi>();

        GameObject hancur = Make("hancur", prefab: true);
        hancur.AddComponent<DelayedDestroy>();
        GameObject peluru = Make("peluru", tag: "peluru", prefab: true);
        peluru.AddComponent<Rigidbody>();
        peluru.AddComponent<Collider>();
        peluru.AddComponent<EnemyContactDestroyer>().hancur = hancur.transform;
        peluru.AddComponent<DelayedDestroy>();

        // The player's side.
        GameObject turret = Body(Make("turret", 0, 2, -15, "Player"));
        var controller = turret.AddComponent<TurretController>();
        controller.peluru = peluru.GetComponent<Rigidbody>();
        controller.laras = turret.transform;
        controller.ledakanpeluru = ledakan;
        Make("turner", -3, 2, -17).AddComponent<HorizontalTurner>();
        Make("mover", 3, 2, -17).AddComponent<PlayerMovement>();

        GameObject bom = Make("bom", prefab: true);
        bom.AddComponent<pelurubom>();
        GameObject waktumundur = Make("waktumundur");
        waktumundur.AddComponent<Text>();
        GameObject bomtextur = Make("bomtextur");
        bomtextur.SetActive(false);
        GameObject bomb = Make("bomb");
        bomb.AddComponent<AudioSource>();
        var weapon = bomb.AddComponent<specialweapon>();
        weapon.peluru = peluru;
        weapon.laras = turret.transform;
        weapon.peluruBOM = bom;
        weapon.larasBOM = turret.transform;
        weapon.ledakanpeluru = ledakan;
        weapon.gamelimit = 5;
        weapon.waktumundur = waktumundur;
        weapon.bomtextur = bomtextur;

        GameObject score = Make("score");
        score.AddComponent<scoring>().score1 = score.AddComponent<Text>();
    }
}
