/*
 * Tests level1's player objects through Play, sending messages, axis values, keys and buttons, and
 * then checking transforms, UI text and counts in the log. Each Do clears the log first, so each
 * count covers only that batch of commands.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayerTests
{
    [Fact]
    public void TurretTurnsWhileHeldAndFiresAlongItsBarrel()
    {
        Play.Load("level1");
        Transform turret = Play.Find("turret");
        // Holding right for 0.5 s reaches 90 degrees, which is 180 degrees a second. Precision 1
        // in the asserts allows rounding.
        Play.Do("send turret aktivekanan", "wait 0.5", "send turret aktivekanan1", "wait 0.5");
        Assert.Equal(90, turret.eulerAngles.y, 1);
        // Vibration is turned on here so that firing logs Vibrate.
        turret.GetComponent<TurretController>().vibration = true;
        Play.Do("send turret tembak", "wait 1");
        Assert.Equal(1, Play.Logged("Instantiate peluru(Clone) at (0.00, 2.00, -15.00)"));
        Assert.Equal(1, Play.Logged("PlayClipAtPoint ledakan at (0.00, 2.00, -15.00)"));
        Assert.Equal(1, Play.Logged("Play turret"));
        Assert.Equal(1, Play.Logged("Vibrate"));
        // The turret faces +x at 90 degrees, so after one second the bullet is 20 units along x.
        Assert.Equal(20, Play.Find("peluru(Clone)").position.x, 1);

        // Vibrationn turns vibration off. Turning left for 0.25 s takes 90 degrees back to 45.
        Play.Do("send turret Vibrationn", "send turret aktivekiri", "wait 0.25", "send turret tembak", "send turret aktivekiri1", "wait 0.25");
        Assert.Equal(45, turret.eulerAngles.y, 1);
        Assert.Equal(0, Play.Logged("Vibrate"));
    }

    [Fact]
    public void HorizontalTurnerTurnsByTheAxisEachFrame()
    {
        Play.Load("level1");
        Play.Do("axis Horizontal 1", "wait 0.5");
        // In 0.5 s at 30 frames the turner gains 2.3 degrees a frame, 69 degrees in all.
        Assert.Equal(2.3f * 30, Play.Find("turner").eulerAngles.y, 1);
        Assert.NotNull(Play.Find("turner").GetComponent<CharacterController>());
    }

    [Fact]
    public void PlayerMovementDrivesAlongItsOwnForward()
    {
        Play.Load("level1");
        Transform mover = Play.Find("mover");
        Play.Do("axis Vertical 1", "wait 1");
        Assert.Equal(-7, mover.position.z, 1);
        // Turning for 0.9 s gives 90 degrees, so the following forward drive moves the mover along
        // x instead of z.
        Play.Do("axis Vertical 0", "axis Horizontal 1", "wait 0.9", "axis Horizontal 0", "axis Vertical 1", "wait 0.5");
        Assert.Equal(90, mover.eulerAngles.y, 1);
        Assert.Equal(8, mover.position.x, 1);
    }

    [Fact]
    public void BombFiresAndCountsDownBeforeItShowsAgain()
    {
        Play.Load("level1");
        var weapon = Play.Find("bomb").GetComponent<specialweapon>();
        Text waktumundur = weapon.waktumundur.GetComponent<Text>();
        Play.Do("wait 0.1");
        Assert.Equal("5", waktumundur.text);
        Assert.False(weapon.bomtextur.activeSelf);
        Play.Do("wait 5");
        Assert.Equal("0", waktumundur.text);
        Assert.True(weapon.bomtextur.activeSelf);

        // Firing restarts the countdown, which shows 19 by 1.1 s.
        Play.Do("send bomb tembak", "wait 1.1");
        Assert.Equal(1, Play.Logged("Instantiate peluru(Clone) at (0.00, 2.00, -15.00)"));
        Assert.Equal(1, Play.Logged("Instantiate bom(Clone) at (0.00, 2.00, -15.00)"));
        Assert.Equal(1, Play.Logged("PlayClipAtPoint ledakan"));
        Assert.Equal(1, Play.Logged("Play bomb"));
        Assert.Equal(1, Play.Logged("Vibrate"));
        Assert.False(weapon.bomtextur.activeSelf);
        Assert.Equal("19", waktumundur.text);
        Play.Do("wait 3.5");
        // By 4.6 s after firing, the bomb has moved 46 units along z from -15.
        Assert.Equal(-15 + 46, Play.Find("bom(Clone)").position.z, 1);
        Play.Do("wait 0.3");
        Assert.Equal(1, Play.Logged("Destroy bom(Clone)"));
        // About 20 s after firing, the countdown ends and the texture shows again.
        Play.Do("wait 15.2");
        Assert.True(weapon.bomtextur.activeSelf);
    }

    [Fact]
    public void ScoreClimbsToItsTargetAndKeyOrButtonAddsHundred()
    {
        Play.Load("level1");
        Text score = Play.Find("score").GetComponent<Text>();
        Play.Do("wait 0.1");
        Assert.Equal("60", score.text);
        Play.Do("wait 1");
        Assert.Equal("500", score.text);
        // The key and the button each add 100, so the score goes from 500 to 700.
        Play.Do("key b", "button Tembak", "wait 0.5");
        Assert.Equal("700", score.text);
    }

    [Fact]
    public void BulletThatHitsAnEnemyExplodesThereAndIsGone()
    {
        Play.Load("level1");
        Play.Do("send turret tembak", "wait 1.5");
        Assert.Equal(1, Play.Logged("Instantiate hancur(Clone) at (0.00, 2.00, 1"));
        Assert.Equal(1, Play.Logged("Destroy peluru(Clone)"));
        Assert.Null(GameObject.Find("peluru(Clone)"));
    }

    [Fact]
    public void BulletThatMissesIsRemovedEightSecondsLater()
    {
        Play.Load("level1");
        // Turned to 90 degrees, the bullet misses and is removed between 7.9 s and 8.1 s.
        Play.Do("send turret aktivekanan", "wait 0.5", "send turret aktivekanan1", "send turret tembak", "wait 7.9");
        Assert.NotNull(GameObject.Find("peluru(Clone)"));
        Play.Do("wait 0.2");
        Assert.Equal(1, Play.Logged("Destroy peluru(Clone)"));
    }
}
