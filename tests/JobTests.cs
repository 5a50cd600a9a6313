/*
 * Drives the game through the host with scripted input lines and checks each stage from start to
 * end: the title screen, the exit pop-up, the loading screen, and scenes 1, 2, 4, 7, 9, 10 and 3.
 * The base class gives each test a fresh host and GameManager, so a test first loads the scene it
 * needs and waits for its start-up motion before giving input. Checks read object state,
 * transforms and components directly, or search the captured console output for lines the host
 * prints, such as scene loads and store-page openings.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each job in shared/DESIGN.md, through the host as the game runs in it.</summary>
public class JobTests : GameTest
{
    /// <summary>
    /// Exact line the host prints when a button opens the store page; tests count the trimmed
    /// output lines equal to it.
    /// </summary>
    const string StorePage = "Application.OpenURL: http://itunes.com/apps/SolmeZa";

    [Fact]
    public void TitleScreenDropsAndSpinsPlayButtonThenDucksWalk()
    {
        // The title sprite starts hidden. One second into the drop the play button rests at y
        // -0.26 and is turning, and the banner is placed. After 1.5 more seconds the callout
        // hides, the first duck has walked right of x 0, and its foot is rotated.
        Assert.False(Sprite("title"));
        Run("wait 1");
        Assert.Contains("Play btn is Rotating", printed.ToString());
        Assert.Contains("Ad banner: Bottom", printed.ToString());
        Assert.Equal(-0.26, Position("playBtn").y, 3);
        Assert.NotEqual(0, Obj("playBtn").transform.eulerAngles.z);
        Assert.True(Sprite("title"));
        Assert.True(Sprite("callout_text"));
        Run("wait 1.5");
        Assert.False(Sprite("callout_text"));
        Assert.True(Position("duck 1").x > 0);
        Assert.NotEqual(0, Obj("right-foot 1").transform.eulerAngles.z);
    }

    [Fact]
    public void TitlePlayShowsLoadingScreenThenScene1()
    {
        Run("click playBtn OnClickPlayBtn");
        // Play goes through the loading screen with SceneNumber 1, and scene1 appears only after
        // the loading delay, which 1.5 seconds covers.
        Assert.Equal(1, LoadingScene.SceneNumber);
        Assert.Contains("Scene loaded: LoadingScene", printed.ToString());
        Run("wait 1.5");
        Assert.Contains("Scene loaded: scene1", printed.ToString());
    }

    [Fact]
    public void TitleMoreGamesAndRateUsOpenTheStorePage()
    {
        Run("click More-Fun OnClickMoreGames", "click Rate-us OnClickRateUs");
        // Counting matching lines instead of using Contains proves that both buttons fired, since
        // a single line would also pass Contains.
        Assert.Equal(2, printed.ToString().Split('\n').Count(l => l.Trim() == StorePage));
    }

    [Fact]
    public void ExitPopUpShowsInAListedColourHidesTitleButtonsAndAnswers()
    {
        // Escape opens the pop-up. Its background colour must be one of the pop-up's arrayOfColors
        // entries, and all three title buttons hide while it shows.
        Run("key Escape");
        var background = Obj("ExitPopBg");
        Assert.True(background.activeSelf);
        Assert.Contains(background.GetComponent<Image>().color, Obj("ExitPopUp").GetComponent<ExitPopUp>().arrayOfColors);
        Assert.False(Obj("playBtn").activeSelf || Obj("Rate-us").activeSelf || Obj("More-Fun").activeSelf);
        // No closes the pop-up and brings back all three title buttons.
        Run("click NoBtn NoButton");
        Assert.False(background.activeSelf);
        Assert.True(Obj("playBtn").activeSelf && Obj("Rate-us").activeSelf && Obj("More-Fun").activeSelf);
        // Rate and more-fun inside the pop-up must each add one store-page line, and Yes must
        // quit.
        Run("click RateBtn rateButton", "click MoreFunBtn moreFunButton", "click YesBtn YesButton");
        Assert.Equal(2, printed.ToString().Split('\n').Count(l => l.Trim() == StorePage));
        Assert.Contains("Application.Quit", printed.ToString());
    }

    [Fact]
    public void BackgroundMusicKeepsPlayingAcrossSceneLoads()
    {
        // The music object is taken before Play. After scene1 loads, Assert.Same checks that the
        // object found by that name is the same one, still playing.
        Run("wait 0.1");
        var music = Obj("bg_music");
        Run("click playBtn OnClickPlayBtn", "wait 1.5");
        Assert.Contains("Scene loaded: scene1", printed.ToString());
        Assert.Same(music, GameObject.Find("bg_music"));
        Assert.True(music.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void LoadingScreenLoadsTheSceneSceneNumberNames()
    {
        // SceneNumber is set directly to 7. The screen must still hold scene7 back at 0.5 seconds
        // and load it by 1.5 seconds, so its delay falls between the two.
        LoadingScene.SceneNumber = 7;
        Run("load LoadingScene", "wait 0.5");
        Assert.DoesNotContain("Scene loaded: scene7", printed.ToString());
        Run("wait 1");
        Assert.Contains("Scene loaded: scene7", printed.ToString());
    }

    [Fact]
    public void Scene1TapsWalkEachDuckIntoItsTrap()
    {
        // Each forward tap comes after a 2.5 second pause. Duck 1 goes into its trap and duck11
        // appears, duck 2 is gone 1.3 seconds after its tap, and duck 3 stops at x -2.8 with its
        // Animator off before the next button offers scene 3.
        Run("load scene1", "wait 2.5", "click farwardBtn OnClickFarwawrdButton", "wait 3.2");
        Assert.False(Obj("duck 1").activeSelf);
        Assert.True(Obj("duck11").activeSelf);
        Run("wait 2.5", "click farwardBtn OnClickFarwawrdButton", "wait 1.3");
        Assert.False(Obj("duck 2").activeSelf);
        Run("wait 2.5", "click farwardBtn OnClickFarwawrdButton", "wait 1.5");
        Assert.Equal(-2.8, Position("duck 3").x, 3);
        Assert.False(Obj("duck 3").GetComponent<Animator>().enabled);
        Run("wait 2");
        AssertNextScene(3);
    }

    [Fact]
    public void Scene2DuckTapsWalkDucksInTurnThenCameraPans()
    {
        // Each duck tap walks the next duck: after 7.2 seconds duck 2 is at x -2.62, after the
        // second tap duck 3 is at -8.27, and the third tap leaves the camera panned to x 10.28
        // after 12 seconds.
        Run("load scene2", "wait 2.5", "click duck OnClickDuck", "wait 7.2");
        Assert.Equal(-2.62, Position("duck 2").x, 3);
        Run("click duck OnClickDuck", "wait 7.2");
        Assert.Equal(-8.27, Position("duck 3").x, 3);
        Run("click duck OnClickDuck", "wait 12");
        Assert.Equal(10.28, Position("Main Camera").x, 3);
    }

    [Fact]
    public void Scene2FencePiecesDraggedInOrderBuildTheFence()
    {
        Run("load scene2", "wait 2.5");
        BuildFence();
        // Ten seconds after the last piece, the fence pieces sit in place, the camera has panned
        // to x 12.94, and balcha has a Drag so that it can be used as the rake next.
        Run("wait 10");
        Assert.Equal(8.43, Position("left-fence (0)").x, 3);
        Assert.Equal(0.1, Position("right-fence (2)").y, 3);
        Assert.Equal(12.94, Position("Main Camera").x, 3);
        Assert.NotNull(Obj("balcha").GetComponent<Drag>());
    }

    [Fact]
    public void Scene2RakeSweepsGrassBowlFeedsGrainsDucksEat()
    {
        Run("load scene2", "wait 2.5");
        BuildFence();
        // balcha is pressed once and touched against all 67 grass objects in turn; on release
        // every grass must be inactive and balcha's sprite hidden.
        Run("press balcha 0 0");
        foreach (var grass in Host.Numbered("grass", 67)) Run("touch balcha \"" + grass + "\"");
        Run("release");
        Assert.DoesNotContain(Host.Numbered("grass", 67), g => Obj(g).activeSelf);
        Assert.False(Sprite("balcha"));
        // Each of the 29 grain particles is touched to the held bowl-back. On release duck 1 is
        // swapped for Duck 1 Anima, which walks to x 16.78 within 15 seconds before the next
        // button offers scene 5.
        Run("press bowl-back 0 0");
        foreach (var grain in Host.Numbered("partical", 29)) Run("touch \"" + grain + "\" bowl-back");
        Run("release");
        Assert.False(Obj("duck 1").activeSelf);
        Assert.True(Obj("Duck 1 Anima").activeSelf);
        Run("wait 15");
        Assert.Equal(16.78, Position("Duck 1 Anima").x, 3);
        AssertNextScene(5);
    }

    [Fact]
    public void Scene4FiveBowlsEmptiedThenMachineRuns()
    {
        Run("load scene4", "wait 2.5");
        // The first of the six generated names is skipped. The five remaining bowls are dragged to
        // the machine in order, 3.2 seconds apart, which leaves time for each following bowl to be
        // enabled.
        foreach (var bowl in Host.Numbered("bowl", 6).Skip(1))
            Run("press \"" + bowl + "\" 0 0", "drag -200 100", "touch \"" + bowl + "\" machine", "release", "wait 3.2");
        // With every bowl emptied, On is enabled and the dough is parented to Main. The machine
        // then plays food particles at 3 seconds and stops them within 3.2 more, after which the
        // next button offers scene 2.
        Assert.True(Obj("OnBtn").GetComponent<Button>().enabled);
        Assert.Same(Obj("Main").transform, Obj("dough").transform.parent);
        Run("click OnBtn OnClickONBtn", "wait 3");
        Assert.True(Obj("foodParticle").GetComponent<ParticleSystem>().isPlaying);
        Run("wait 3.2");
        Assert.False(Obj("foodParticle").GetComponent<ParticleSystem>().isPlaying);
        AssertNextScene(2);
    }

    [Fact]
    public void Scene7BeltStopsAtSensorChecksAndRunsToItsEnd()
    {
        // Touching scene7 to egg1 starts the belt, which stops at the sensor within 1.2 seconds;
        // the line's x at that stop is kept so that the first On and Off check can be shown to
        // move it further.
        Run("load scene7", "wait 3", "touch scene7 egg1", "wait 1.2");
        var stoppedAt = Position("line").x;
        Run("click OnMachine OnClickOnMachine", "wait 3.2", "click OffMachine OnClickOffMachine", "wait 2");
        Assert.True(Position("line").x > stoppedAt);
        // The second check drops egg4 to y -3.9, and after Off the line runs to its end at x 21.4.
        Run("touch scene7 egg1", "wait 1.2", "click OnMachine OnClickOnMachine", "wait 5.2");
        Assert.Equal(-3.9, Position("egg4").y, 3);
        Run("click OffMachine OnClickOffMachine", "wait 8");
        Assert.Equal(21.4, Position("line").x, 3);
        AssertNextScene(9);
    }

    [Fact]
    public void Scene9IncubatorHatchesChicksThatGoIntoTheBox()
    {
        // The incubator runs 25.2 seconds before Off, by which time Egg (1) is gone. Each of the
        // seven chicks is then dragged into chicken-box-back.
        Run("load scene9", "wait 2.5", "click ON OnclickOnBtn", "wait 25.2", "click OFF OnClickOffBtn");
        Assert.False(Obj("Egg (1)").activeSelf);
        foreach (var chick in Host.Numbered("chk", 7))
            Run("press \"" + chick + "\" 0 0", "drag 100 -100", "touch \"" + chick + "\" chicken-box-back", "release");
        Run("wait 2.2");
        // 2.2 seconds after the last chick is dropped, chk (6) has settled at x -2.22; the box
        // front is then closed onto the back.
        Assert.Equal(-2.22, Position("chk (6)").x, 3);
        Run("press chicken-box-front 0 0", "touch chicken-box-front chicken-box-back", "release", "wait 1.2");
        AssertNextScene(10);
    }

    [Fact]
    public void Scene10TapSendsDuckOffCameraFollowsHomeButtonLoadsTitle()
    {
        // duck 1 starts at x -2. A tap sends it off and the camera follows to x 8.4 within 11
        // seconds, and then the home button shows. Home uses the next-scene handler name but leads
        // to SceneNumber 0, the title with its MainScene.
        Run("load scene10", "wait 2.5");
        Assert.Equal(-2, Position("duck 1").x, 3);
        Run("click \"duck 1\" OnClickDucKs", "wait 11");
        Assert.Equal(8.4, Position("Main Camera").x, 3);
        Assert.True(Obj("homebtn").GetComponent<Image>().enabled);
        Run("click homebtn OnClickNextSceneBtn", "wait 1.5");
        Assert.Equal(0, LoadingScene.SceneNumber);
        Assert.NotNull(Obj("MainScene").GetComponent<MainScene>());
    }

    [Fact]
    public void EggDragRaisesEggHidesItsHandAndDropsItBack()
    {
        Run("load scene3");
        // A tagged egg is built by hand at x 1 with sortingOrder 5 and a Drag.
        var egg = new GameObject("egg (2)") { tag = "egg" };
        egg.AddComponent<SpriteRenderer>().sortingOrder = 5;
        egg.AddComponent<Drag>();
        egg.transform.position = new Vector3(1, 1, 0);
        // Pressing raises its order to 9. A drag of 100 moves it to x 2, so here 100 drag units
        // make one world unit, and hand (2) hides. Release puts it back at x 1 with order 5.
        Run("press \"egg (2)\" 0 0");
        Assert.Equal(9, egg.GetComponent<SpriteRenderer>().sortingOrder);
        Run("drag 100 0");
        Assert.Equal(2, egg.transform.position.x, 3);
        Assert.False(Sprite("hand (2)"));
        Run("release");
        Assert.Equal(1, egg.transform.position.x, 3);
        Assert.Equal(5, egg.GetComponent<SpriteRenderer>().sortingOrder);
    }

    [Fact]
    public void FreedDuckBodyReleaseFliesDuckAndMakesEggPickable()
    {
        Run("load scene3");
        // bodyDuck2 is set and what it governs starts disabled. Press and release on body duck 2
        // must then enable the egg's collider, disable its own collider, restart duck 2's Animator
        // and clear the flag.
        new GameObject("body duck 2").AddComponent<drag5>();
        Obj("egg (2)").GetComponent<BoxCollider>().enabled = false;
        Obj("duck 2").GetComponent<Animator>().enabled = false;
        GameManager.Instance.bodyDuck2 = true;
        Run("press \"body duck 2\" 0 0", "release");
        Assert.True(Obj("egg (2)").GetComponent<BoxCollider>().enabled);
        Assert.False(Obj("body duck 2").GetComponent<BoxCollider>().enabled);
        Assert.True(Obj("duck 2").GetComponent<Animator>().enabled);
        Assert.False(GameManager.Instance.bodyDuck2);
    }
}
