/*
 * Checks that GamePlayR, started on level 1's Games object, passes the GameResR data to the
 * managers and starts a round with the guns equipped for the tutorial step. It also checks that
 * nothing is passed on when WeaponManagerR is missing.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class GamePlayRTests
{
    [Theory]
    [InlineData(0, "gun1(Clone) gun5(Clone)")]
    [InlineData(1, "gun5(Clone) gun1(Clone)")]
    [InlineData(2, "")]
    public void RoundStartsOnceWithTheTutorialStepsGuns(int step, string guns)
    {
        Program.Menu();
        Program.Round(step);
        // Start is sent a second time and the gun list is expected to be unchanged, so a round
        // starts only once. The names end in (Clone) because Instantiate renames the copies.
        GameObject.FindGameObjectWithTag("Games").SendMessage("Start");
        List<string> names = new List<string>();
        foreach (GameObject gun in GameR.gameManager.guns) names.Add(gun.name);
        Assert.Equal(guns, string.Join(" ", names.ToArray()));
        GameResR res = GamePlayR.gameRes;
        Assert.Same(GameObject.FindGameObjectWithTag("Games").GetComponent<GameResR>(), res);
        Assert.NotNull(GamePlayR.gameSoundResPlay);
        Assert.Same(res.weapons, GameR.weaponManager.weapons);
        Assert.Same(res.maps, GameR.mapManager.maps);
        Assert.Same(res.decoy, GameR.propManager.decoy);
    }

    [Fact]
    public void WithoutWeaponManagerNothingIsRegisteredAndNoRoundStarts()
    {
        // Built by hand like Round but without WeaponManagerR, so GameR.weaponManager stays null.
        Application.LoadLevel(1);
        GameObject game = new GameObject("GameR");
        game.AddComponent<GameManagerR>().ydcount = 2;
        game.AddComponent<MapManagerR>();
        game.AddComponent<PropManagerR>();
        game.AddComponent<GameR>();
        GameObject games = new GameObject("Games");
        games.tag = "Games";
        GameResR res = games.AddComponent<GameResR>();
        res.maps = new GameObject[0];
        res.decoy = new GameObject("decoy");
        games.AddComponent<GamePlayR>();
        games.SendMessage("Start");
        // maps and decoy are expected to stay null even though GameResR holds them, because
        // nothing was passed on.
        Assert.Null(GameR.mapManager.maps);
        Assert.Null(GameR.propManager.decoy);
        Assert.Empty(GameR.gameManager.guns);
    }
}
