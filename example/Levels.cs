// The engine host's part: builds each level from the scripts in src/, with their fields set as a
// scene would set them.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each entry maps a level name to a builder; Engine.Load marks the previous scene's objects
/// destroyed and clears them before calling it, and every new GameObject adds itself to
/// Engine.Objects, so a builder only creates objects and sets script fields.
/// </summary>
public static class Levels
{
    /// <summary>
    /// Must run before Engine.Start, which indexes Engine.Levels by name, so an unregistered name
    /// throws KeyNotFoundException; the names given to namalevel and nextlevel below are keys
    /// registered here.
    /// </summary>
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
        // Gives the panel a Text, whose text the host's show command prints after the object's
        // position.
        panel.AddComponent<Text>();
        var next = new GameObject("prolog2");
        // prolog2 starts inactive: Engine.Frame only calls scripts on active objects and Find
        // skips inactive ones, so it stays inert until something calls SetActive(true) on it.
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
        // A prefab leaves Engine.Objects, so Frame, Triggers, Find and the show command never see
        // it, yet it is not marked destroyed, so it stays true as a bool and Instantiate can still
        // copy it; each copy is a new GameObject and joins the scene.
        if (prefab)
            Engine.Objects.Remove(o);
        return o;
    }

    /// <summary>What the turret and the enemies carry: a sound and a trigger box.</summary>
    static GameObject Body(GameObject o)
    {
        // The default 1×1×1 Collider is what lets Engine.Triggers pair this body with others.
        o.AddComponent<AudioSource>();
        o.AddComponent<Collider>();
        return o;
    }

    static void Level1()
    {
        // Clips are bare named objects, so only their names reach the PlayClipAtPoint log lines
        // that the tests match.
        var ledakan = new AudioClip { name = "ledakan" };
        var ledakan1 = new AudioClip { name = "ledakan1" };
        GameObject benteng = Make("benteng", 0, 2, -20, "benteng");
        // Against a default 1×1×1 box, reach is (60+1)/2 = 30.5 across, (6+1)/2 = 3.5 high and
        // (2+1)/2 = 1.5 deep, so a body at (0, 4, -20) overlaps benteng.
        benteng.AddComponent<Collider>().size = new Vector3(60, 6, 2);
        benteng.AddComponent<rotasi>();

        // Instantiate given a Component returns the copy's component at the same index; a
        // Transform is always index 0, so hancur.transform yields the clone's Transform.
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
        // Passes the prefab's Rigidbody rather than its GameObject, so an Instantiate of it
        // returns the clone's Rigidbody.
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
        // AddComponent returns the new component, so the same object's Text becomes score1.
        score.AddComponent<scoring>().score1 = score.AddComponent<Text>();

        // The enemies' side.
        GameObject[] skor = { Make("skor10", prefab: true), Make("skor50", prefab: true) };
        foreach (GameObject pickup in skor)
            pickup.AddComponent<UpwardMover>();
        // larascore sits at (0, 10, -15); the tests look for a clone logged at exactly that point.
        Transform larascore = Make("larascore", 0, 10, -15).transform;
        Transform start = Make("start", -8, 2, 30).transform;
        Transform[] end = { Make("end1", -8, 2, 26).transform, Make("end2", -14, 2, 26).transform };
        var musuh1 = Body(Make("musuh1", -8, 2, 26, "musuh")).AddComponent<enemyrandomposisi>();
        musuh1.hancur = hancur.transform;
        musuh1.larascore = larascore;
        musuh1.score = skor;
        musuh1.ledakanpeluru = ledakan;
        musuh1.ledakanpeluru1 = ledakan1;
        musuh1.start = start;
        musuh1.end = end;
        // Its starting height 2.83 is the height the tests expect it to keep after a reset.
        var musuh2 = Body(Make("musuh2", 0, 2.83f, 26, "musuh")).AddComponent<RandomSpawnEnemy>();
        musuh2.hancur = hancur.transform;
        musuh2.larascore = larascore;
        musuh2.score = skor;
        musuh2.ledakanpeluru = ledakan;
        musuh2.ledakanpeluru1 = ledakan1;
        var musuh3 = Body(Make("musuh3", -4, 2, -8, "musuh")).AddComponent<AIyari>();
        musuh3.hancur = hancur.transform;
        musuh3.ledakanpeluru = ledakan;
        musuh3.ledakanpeluru1 = ledakan1;
        musuh3.start = start;
        musuh3.end = end;

        GameObject rapdool = Make("rapdool", prefab: true);
        rapdool.AddComponent<DelayedDestroy>();
        GameObject sasaran = Make("sasaran", 30, 0.84688f, 0);
        sasaran.AddComponent<Collider>().size = new Vector3(4, 4, 1);
        sasaran.AddComponent<RecycleTarget>().target = rapdool.transform;

        GameObject pelurumusuh = Make("pelurumusuh", prefab: true);
        pelurumusuh.AddComponent<Rigidbody>();
        pelurumusuh.AddComponent<Collider>();
        pelurumusuh.AddComponent<ExplodeOnPlayer>().ledakan = hancur.transform;
        GameObject meriam = Make("meriam", 20, 2, 0);
        meriam.AddComponent<LookAtTarget>().target = turret.transform;
        var shooter = meriam.AddComponent<ShootAtTarget>();
        shooter.prefabBullet = pelurumusuh.transform;
        shooter.target = turret.transform;
    }
}
