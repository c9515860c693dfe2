/*
 * Checks the rules the game's jobs rest on by booting a fresh run through Play, typing commands
 * and reading the open scene, RCC_Settings and statics. Each test starts with Start, which resets
 * statics and PlayerPrefs, so no test sees another's state.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// The rules the jobs rest on.
/// </summary>
public class RuleTests
{
    [Fact]
    public void TruckCounter_IsHeldAt0And2()
    {
        Start("Truck Selection");
        // At 0, a left click leaves the counter at 0 and hides LeftArrow. Three right clicks from
        // 0 stop at 2.
        Do("click MoveAround CounterLeft");
        Assert.Equal(0, MoveAround.Counter);
        Assert.False(On("LeftArrow"));
        Do("click MoveAround CounterRight", "click MoveAround CounterRight", "click MoveAround CounterRight");
        Assert.Equal(2, MoveAround.Counter);
    }

    [Fact]
    public void NoStoredControl_LeavesTheControllerAsItWas()
    {
        Start();
        // Both flags are set before loading. The fresh prefs file stores no control choice, so
        // loading Green must keep them.
        RCC_Settings.Instance.useAccelerometerForSteering = true;
        RCC_Settings.Instance.useSteeringWheelForSteering = true;
        Do("load Green");
        Assert.True(RCC_Settings.Instance.useAccelerometerForSteering);
        Assert.True(RCC_Settings.Instance.useSteeringWheelForSteering);
    }

    /// <summary>
    /// Joins truck position, yaw, skybox name, mission text and active object names, so two levels
    /// match only when all of these agree.
    /// </summary>
    static string Layout(int level)
    {
        LevelSelection.TruckLevels = level;
        Game.Command("load Green");
        var truck = Obj("Truck").transform;
        var shown = UnityEngine.SceneManagement.SceneManager.objects.Where(o => o.activeSelf).Select(o => o.name);
        return truck.position + " " + truck.rotation.eulerAngles.y + " " + RenderSettings.skybox.name + " " + Obj("MissionText").GetComponent<UnityEngine.UI.Text>().text + " " + string.Join(",", shown);
    }

    [Fact]
    public void Levels_N_NPlus8_AndNPlus16_AreLaidOutAlike()
    {
        Start();
        var layouts = Enumerable.Range(1, 8).Select(Layout).ToList();
        // The first eight layouts must all differ, or the equal checks below would prove nothing.
        Assert.Equal(8, layouts.Distinct().Count());
        for (int level = 1; level <= 8; level++)
        {
            Assert.Equal(layouts[level - 1], Layout(level + 8));
            Assert.Equal(layouts[level - 1], Layout(level + 16));
        }
    }

    [Theory]
    [InlineData("Menu", "Menu", "ExitPanel", "Paused()")]
    [InlineData("Levels", "Truck Selection", "RightArrow", "BackPress()")]
    public void Escape_OpensTheExitPanelInMenuAndGoesBackFromLevels(string scene, string after, string shown, string adCall)
    {
        // Escape in Menu stays there and shows ExitPanel. From Levels it goes back to Truck
        // Selection. Each logs its own ADManager call.
        var console = Start(scene);
        Do("key Escape");
        Assert.Equal(after, Scene);
        Assert.True(On(shown));
        Assert.Contains("ADManager." + adCall, console.ToString());
    }
}
