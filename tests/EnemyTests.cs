/*
 * Checks the level1 enemies, the target and the cannon by loading the level through Play, placing
 * objects by writing their transform positions, advancing the fixed 60-frames-per-second clock
 * with host command strings, and then asserting on positions, rotations and logged lines.
 * ShootDown is shared by the shooting tests: it moves an enemy into the turret's lane, sends the
 * turret tembak and checks what a kill is expected to log.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests
{
    /// <summary>The turret shoots the enemy put in its lane: explosions, a pickup at larascore, ledakanpeluru1, a reset.</summary>
    static void ShootDown(Transform enemy)
    {
        // x 0 and z -5 put the enemy straight ahead of the turret's start at (0, 2, -15), and
        // keeping y keeps the enemy's own height.
        enemy.position = new Vector3(0, enemy.position.y, -5);
        Play.Do("send turret tembak", "wait 0.5");
        Assert.Equal(1, Play.Logged("(Clone) at (0.00, 10.00, -15.00)"));
        Assert.Equal(2, Play.Logged("Instantiate hancur(Clone)"));
        Assert.Equal(1, Play.Logged("PlayClipAtPoint ledakan1"));
        // Back near the start and end points, whose z values are 30 and 26.
        Assert.InRange(enemy.position.z, 20, 30);
    }

    [Fact]
    public void AdvancingEnemyResetsOnEachContactAndPastTheEnd()
    {
        Play.Load("level1");
        Transform musuh1 = Play.Find("musuh1");
        ShootDown(musuh1);

        float z = musuh1.position.z;
        Play.Do("wait 1");
        // A drop of 10 in z over 1 s (60 frames) means an advance of 10 units a second toward
        // benteng.
        Assert.Equal(z - 10, musuh1.position.z, 1);

        // benteng plus 2 up is (0, 4, -20): dy 2 < 3.5 and dz 0 fall inside benteng's box for a
        // 1×1×1 body.
        foreach (Vector3 contact in new[] { Play.Find("turret").position, Play.Find("benteng").position + Vector3.up * 2 })
        {
            musuh1.position = contact;
            Play.Do("wait 0.1");
            Assert.Equal(1, Play.Logged("Instantiate hancur(Clone) at " + contact));
            // The sound is logged where the enemy has been reset, at z 26, so x is read after the
            // reset.
            Assert.Equal(1, Play.Logged("PlayClipAtPoint ledakan at (" + musuh1.position.x.ToString("0.00") + ", 2.00, 26.00)"));
        }

        musuh1.position = new Vector3(-8, 2, -27);
        Play.Do("wait 0.1");
        Assert.InRange(musuh1.position.z, 24, 26);
    }

    [Fact]
    public void RandomEnemyRerollsItsLaneOnReset()
    {
        Play.Load("level1");
        Transform musuh2 = Play.Find("musuh2");
        ShootDown(musuh2);

        musuh2.position = new Vector3(0, 5, -27);
        Play.Do("wait 0.1");
        Assert.InRange(musuh2.position.x, -25, 24);
        Assert.Equal(2.83f, musuh2.position.y);

        musuh2.position = new Vector3(0, 2.83f, -19);
        Play.Do("wait 0.1");
        Assert.Equal(1, Play.Logged("Instantiate hancur(Clone) at (0.00, 2.83, -19.00)"));
        Assert.Equal(1, Play.Logged("PlayClipAtPoint ledakan at"));
        Assert.InRange(musuh2.position.z, 24, 26);
    }

    [Fact]
    public void ChaserStopsShortOfThePlayerFacingIt()
    {
        Play.Load("level1");
        Transform musuh3 = Play.Find("musuh3"), turret = Play.Find("turret");
        Play.Do("wait 4");
        Vector3 toPlayer = turret.position - musuh3.position;
        Assert.InRange(toPlayer.magnitude, 3.9f, 4);
        // Precision 0 compares the yaw angles rounded to whole degrees.
        Assert.Equal(Quaternion.LookRotation(toPlayer).eulerAngles.y, musuh3.eulerAngles.y, 0);
        Assert.Equal(0, musuh3.eulerAngles.x);

        // (-25, 2, 10) is about 35.4 from the turret's start, the square root of 25² + 25², well
        // past the 10-unit sphere drawn below, and the chaser is expected to stay put there.
        musuh3.position = new Vector3(-25, 2, 10);
        Play.Do("wait 0.1");
        Vector3 given = musuh3.position;
        Play.Do("wait 1");
        Assert.Equal(given, musuh3.position);

        // Engine.Frame never calls OnDrawGizmosSelected, so the test sends it.
        Play.Do("send musuh3 OnDrawGizmosSelected");
        Assert.Equal(1, Play.Logged("DrawWireSphere " + given + " 3 " + Color.yellow));
        Assert.Equal(1, Play.Logged("DrawWireSphere " + given + " 10 " + Color.red));

        musuh3.position = Play.Find("benteng").position;
        Play.Do("wait 0.1");
        Assert.Equal(1, Play.Logged("Play musuh3"));
        Assert.Contains(musuh3.position, new[] { new Vector3(-8, 2, 26), new Vector3(-14, 2, 26) });
    }

    [Fact]
    public void TargetRunsForwardAndWrapsBackWhenFarOrHit()
    {
        Play.Load("level1");
        Transform sasaran = Play.Find("sasaran");
        Play.Do("wait 1");
        Assert.InRange(sasaran.position.z, 12, 15);
        // 60 matches over the 60 frames of that second.
        Assert.Equal(60, Engine.Lines.Count(l => l.Contains(" Hello1") && "2345".Contains(l[^1])));

        sasaran.position = new Vector3(0, 0, 82.42919f);
        Play.Do("wait 0.01");
        Assert.InRange(sasaran.position.z, -100.1f + 0.2f, -100.1f + 0.25f);
        Assert.InRange(sasaran.position.x, -60, 59);
        Assert.Equal(0.84688f, sasaran.position.y, 4);

        sasaran.position = new Vector3(0, 1, -14);
        Play.Do("send turret tembak", "wait 0.05");
        Assert.Equal(1, Play.Logged("Instantiate rapdool(Clone) at (0.00, 1.00, -14"));
        Assert.InRange(sasaran.position.z, -100.1f, -99);
    }

    [Fact]
    public void CannonTurnsToThePlayerAndFiresInOddSeconds()
    {
        Play.Load("level1");
        Transform meriam = Play.Find("meriam");
        Play.Do("wait 0.9");
        Assert.InRange(meriam.eulerAngles.y - Quaternion.LookRotation(Play.Find("turret").position - meriam.position).eulerAngles.y, -1, 1);
        Play.Do("wait 2");
        // Time.time is frame/60, logged with three decimals, so 1.000 is frame 60 and the next
        // shot is expected at 3.000.
        Assert.Equal(1, Play.Logged("1.000 Instantiate pelurumusuh(Clone) at (20.00, 2.00, 0.00)"));
        Assert.Equal(1, Play.Logged("Instantiate pelurumusuh"));
        Assert.Equal(1, Play.Logged("Instantiate hancur(Clone)"));
        Assert.Equal(1, Play.Logged("Destroy pelurumusuh(Clone)"));
        Play.Do("wait 0.2");
        Assert.Equal(1, Play.Logged("3.000 Instantiate pelurumusuh"));
    }

    [Fact]
    public void PickupRisesAndIsRemovedThreeSecondsLater()
    {
        Play.Load("level1");
        ShootDown(Play.Find("musuh1"));
        Transform pickup = Engine.Objects.Single(o => o.name.StartsWith("skor")).transform;
        float y = pickup.position.y;
        Play.Do("wait 1");
        Assert.Equal(y + 10, pickup.position.y, 1);
        Play.Do("wait 1.6");
        // The implicit bool is still true: the pickup is not yet destroyed 2.6 s after the kill.
        Assert.True(pickup);
        Play.Do("wait 0.3");
        // Removed between 2.6 s and 2.9 s after the kill.
        Assert.Equal(1, Play.Logged("Destroy skor"));
    }
}
