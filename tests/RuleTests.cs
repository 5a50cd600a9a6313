/*
 * Checks the guards and reversals that the stage tests depend on: taps ignored while a duck walks,
 * presses undone on release, bowls locked until their turn, the two-step egg check, the
 * incubator's day counter, the exit pop-up's guards, drag5's flag check, and the loading screen
 * for a scene the project lacks. Each test reaches its state through the host's scripted input,
 * sometimes setting GameManager flags or components directly to isolate one branch.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules and branches that the jobs rest on.</summary>
public class RuleTests : GameTest
{
    [Fact]
    public void Scene1TapsWhileADuckWalksMoveNoDuck()
    {
        // The second forward tap comes one second after the first, while duck 1 still walks. Four
        // seconds later ducks 2 and 3 are still at x 0, so that tap moved no duck.
        Run("load scene1", "wait 2.5", "click farwardBtn OnClickFarwawrdButton", "wait 1", "click farwardBtn OnClickFarwawrdButton", "wait 4");
        Assert.Equal(0, Position("duck 2").x);
        Assert.Equal(0, Position("duck 3").x);
    }

    [Fact]
    public void Scene2ReleasedFenceAndBowlUndoWhatTheirPressDid()
    {
        // While the fence piece is held and dragged, left hand (01) carries a second BoxCollider.
        // Release returns the piece to x 0 and leaves a single collider.
        Run("load scene2", "wait 2.5", "press \"left-fence (0)\" 0 0", "drag 300 200");
        Assert.Equal(2, Obj("left hand (01)").GetComponents<BoxCollider>().Length);
        Run("release");
        Assert.Equal(0, Position("left-fence (0)").x);
        Assert.Single(Obj("left hand (01)").GetComponents<BoxCollider>());
        // Holding bowl-back for 2.1 seconds tilts it to -24 and plays feed-particle. Release tilts
        // it back to 0 and stops the particles within the same time.
        Run("press bowl-back 0 0", "wait 2.1");
        Assert.Equal(-24, Obj("bowl-back").transform.eulerAngles.z, 3);
        Assert.True(Obj("feed-particle").GetComponent<ParticleSystem>().isPlaying);
        Run("release", "wait 2.1");
        Assert.Equal(0, Obj("bowl-back").transform.eulerAngles.z, 3);
        Assert.False(Obj("feed-particle").GetComponent<ParticleSystem>().isPlaying);
    }

    [Fact]
    public void Scene4LaterBowlsCannotBePickedBeforeEarlierOnesAreDone()
    {
        // Pressing bowl (2) first is refused, as the host prints that it has no enabled collider,
        // and its hand stays hidden.
        Run("load scene4", "wait 2.5", "press \"bowl (2)\" 0 0");
        Assert.Contains("bowl (2) is not active with an enabled collider", printed.ToString());
        Assert.False(Sprite("hand (2)"));
        // After bowl (1) reaches the machine, bowl (2)'s collider is still off at 2 seconds and on
        // by 3.2, its hand shows, and On stays disabled while bowls remain.
        Run("press \"bowl (1)\" 0 0", "touch \"bowl (1)\" machine", "release", "wait 2");
        Assert.False(Obj("bowl (2)").GetComponent<BoxCollider>().enabled);
        Run("wait 1.2");
        Assert.True(Obj("bowl (2)").GetComponent<BoxCollider>().enabled);
        Assert.True(Sprite("hand (2)"));
        Assert.False(Obj("OnBtn").GetComponent<Button>().enabled);
    }

    [Fact]
    public void Scene7FirstCheckOnlyEnablesOffSecondCracksAndDropsTwoEggs()
    {
        // After the first check only OffMachine is found enabled, egg3 has no parent and egg4 has
        // not moved.
        Run("load scene7", "wait 3", "touch scene7 egg1", "wait 1.2", "click OnMachine OnClickOnMachine", "wait 3.2");
        Assert.True(Obj("OffMachine").GetComponent<Button>().enabled);
        Assert.Null(Obj("egg3").transform.parent);
        Assert.Equal(0, Position("egg4").y);
        // The second check parents egg3 to Main, turns on egg4's gravity, and leaves egg3 below y
        // 0.
        Run("click OffMachine OnClickOffMachine", "wait 2", "touch scene7 egg1", "wait 1.2", "click OnMachine OnClickOnMachine", "wait 3.2");
        Assert.Same(Obj("Main").transform, Obj("egg3").transform.parent);
        Assert.True(Obj("egg4").GetComponent<Rigidbody>().useGravity);
        Assert.True(Position("egg3").y < 0);
    }

    [Fact]
    public void Scene9DayCounterCracksAt14HatchesAt20StopsAt22()
    {
        Run("load scene9", "wait 2.5");
        // Times count from ON. At 14.5 seconds sprite 14 shows with no cracks; by 15.5 cracks show
        // while Egg (1)'s Animator is still off; by 21.5 Egg (7) animates; at 23.5 sprite 22 shows
        // with OFF disabled; OFF is enabled by 25.5, and no object named 23 exists.
        Run("click ON OnclickOnBtn", "wait 14.5");
        Assert.True(Sprite("14"));
        Assert.False(Sprite("crakes (0)"));
        Run("wait 1");
        Assert.True(Sprite("crakes (6)"));
        Assert.False(Obj("Egg (1)").GetComponent<Animator>().enabled);
        Run("wait 6");
        Assert.True(Obj("Egg (7)").GetComponent<Animator>().enabled);
        Run("wait 2");
        Assert.True(Sprite("22"));
        Assert.False(Obj("OFF").GetComponent<Button>().enabled);
        Run("wait 2");
        Assert.True(Obj("OFF").GetComponent<Button>().enabled);
        Assert.Null(Engine.Named("23"));
    }

    [Fact]
    public void ExitPopUpIgnoresEscapeWhileShownAndRunsWithoutTitleButtons()
    {
        // A second Escape while the pop-up shows must not hide the title buttons again, so
        // playBtn, turned back on by hand, stays on. In scene1, which has no title buttons, Escape
        // still opens the pop-up and No closes it with no exception printed.
        Run("key Escape");
        Obj("playBtn").SetActive(true);
        Run("key Escape");
        Assert.True(Obj("playBtn").activeSelf);
        Run("load scene1", "key Escape");
        Assert.True(Obj("ExitPopBg").activeSelf);
        Run("click NoBtn NoButton");
        Assert.False(Obj("ExitPopBg").activeSelf);
        Assert.DoesNotContain("Exception", printed.ToString());
    }

    [Fact]
    public void Drag5FreesOnlyTheDuckWhoseFlagIsSetAndOnlyOnce()
    {
        Run("load scene3");
        // body duck 1 is pressed with only bodyDuck2 set, and neither its egg nor that flag
        // changes. With bodyDuck1 set it flies. Its collider is then turned back on and it is
        // pressed again, yet only one flying line may appear.
        new GameObject("body duck 1").AddComponent<drag5>();
        Obj("egg (1)").GetComponent<BoxCollider>().enabled = false;
        GameManager.Instance.bodyDuck2 = true;
        Run("press \"body duck 1\" 0 0", "release");
        Assert.False(Obj("egg (1)").GetComponent<BoxCollider>().enabled);
        Assert.True(GameManager.Instance.bodyDuck2);
        GameManager.Instance.bodyDuck1 = true;
        Run("press \"body duck 1\" 0 0", "release");
        Obj("body duck 1").GetComponent<BoxCollider>().enabled = true;
        Run("press \"body duck 1\" 0 0", "release");
        Assert.Single(printed.ToString().Split('\n'), l => l.StartsWith("flying to Ground"));
    }

    [Fact]
    public void LoadingScreenOnASceneNotInThisProjectSaysSo()
    {
        // SceneNumber 5 names scene5, which the host reports as missing from the project; the
        // loading screen must not throw.
        LoadingScene.SceneNumber = 5;
        Run("load LoadingScene", "wait 1.5");
        Assert.Contains("Scene scene5 is not in this project", printed.ToString());
        Assert.DoesNotContain("Exception", printed.ToString());
    }
}
