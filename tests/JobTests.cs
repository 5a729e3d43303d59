/*
 * Drives the program through Build and Step and checks what its frames print. Each test builds
 * first, because Build clears any earlier scene. Static fields outside the scene, such as
 * LoadTimer.LoadMap, carry over between tests and are reset by hand where it matters.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static Program;

// One class, as the tests share static state.
public class JobTests
{
    // What the player sees in these frames that matches the pattern.
    static string Frames(string pattern, params string[] lines)
    {
        var seen = new System.IO.StringWriter();
        // Output from Build's own frame goes to the earlier writer, so only the frames of the
        // given lines are matched.
        System.Console.SetOut(seen);
        System.Array.ForEach(lines, Step);
        return string.Join(" ", Regex.Matches(seen.ToString(), pattern));
    }

    [Theory]
    [InlineData("fov 40 Weapon (0, -0.2, 0.4) fov 60 Weapon (0.3, -0.3, 0.5)", @"fov \d+|Weapon .*\)", "Fire2", "")]
    [InlineData("True False False True", @"(?<=Shooting=)\w+", "Fire1", "", "Fire1", "Fire1")]
    [InlineData("Scope2 Scope2 Scope3 Scope1", @"Scope\d", "optic=1", "optic=3", "optic=2", "optic=0")]
    [InlineData("offlineMode True", @"offlineMode \w+", "")]
    [InlineData("Panel text 'Player1   1' text 'Player2   0' Panel text 'Player1   1' text 'Player2   0'", "Panel|text.*", "G", "Tab", "", "Tab", "")]
    [InlineData("ClassID 1 Primary ClassID 2 ClassID 3 Secendary ClassID 3 Player (0, 1, 5) material CustomSkin", @"ClassID \d|Primary|Secendary|Player \(.*", "Assalt", "Heavy", "Recon", "Spawn")]
    public void Job(string seen, string pattern, params string[] lines)
    {
        Build(0);
        Assert.Equal(seen, Frames(pattern, lines));
    }

    [Fact]
    public void LoadScreen()
    {
        Build(4);
        // Build already ran one frame with map 4, so this new ID reaches only the frame below.
        global::LoadScreen.LoadMapID = 1;
        Assert.Equal("LoadMap DEV ROOM sprite Map4", Frames("LoadMap.*|sprite.*", ""));
        Assert.Equal(1, Object.FindObjectOfType<ChangeLoadScreen>().MapID);
        LoadTimer.LoadMap = null;
        // ID 5 lies beyond Map4, the last map sprite that Build provides.
        Build(5);
        Assert.Equal("LoadMap  sprite ", Frames("LoadMap.*|sprite.*", ""));
    }

    [Fact]
    public void Shots()
    {
        foreach (var gun in new[] { "Normal", "Pistol", "Sniper" })
        {
            Build(0);
            Assert.Equal($"{gun}BulletFX sound {gun}GunShot at (1, 0, 0) volume 0.2 BulletFX (1, 0, 0) facing (0, 0, 10) Ricoshae (1, 0, 10) facing (0, 0, 10)",
                Frames(@"\w+BulletFX|sound.*|\w+ \(1.*", gun + "BulletFX 1,0,0 1,0,10"));
        }
    }

    [Fact]
    public void PlayerSkin()
    {
        Build(0);
        Step("Spawn");
        var other = PhotonNetwork.Instantiate("Player", new Vector3(), new Quaternion(), 0).GetComponent<PhotonView>();
        // Instantiate made the local player the owner, so handing the copy to the second player
        // makes isMine false for it.
        other.owner = PhotonNetwork.playerList[1];
        other.RPC("ChangeSkin", PhotonTargets.All, "DefaultSkin");
        Assert.Equal("material CustomSkin material DefaultSkin", Frames("material.*", ""));
    }
}
