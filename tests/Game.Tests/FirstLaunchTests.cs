/*
 * Loads the launch scene at index 0 and checks that a first run shows the setup panel and its own
 * camera instead of the main menu, stores default prefs, relabels on a language change, marks the
 * chosen graphics level and saves it, and moves on to the main menu once closed. A second test
 * shows that later launches skip the setup and put a saved control sensitivity back to 35 when it
 * is out of range.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FirstLaunchTests : HostTest
{
    static string Label(string name) { return GameObject.Find(name).GetComponent<Text>().text; }

    [Fact]
    public void FirstLaunchShowsTheSetupAndSavesTheDefaults()
    {
        Host.Load(0);
        Host.Frame();

        Assert.True(GameObject.Find("FirstOpenPanel") && GameObject.Find("FirstOpenCamera"));
        Assert.False(GameObject.Find("Main Camera") || GameObject.Find("MainCanvas"));
        Assert.Equal(new[] { "Low", "Medium", "High", "Language", "Graphics", "OK" },
            new[] { "LowQualityButtonText", "MediumQualityButtonText", "HighQualityButtonText", "Language Text", "Graphic Text", "OkText" }.Select(Label));
        Assert.Equal(0, QualitySettings.GetQualityLevel());
        Assert.True(GameObject.Find("LowBackground") && !GameObject.Find("MediumBackground"));
        // GetInt with -1 as the default tells a saved 0 for ControlIndex apart from a missing key.
        Assert.Equal(new[] { 1, 0, 1 }, new[] { "FirstOpen", "ControlIndex", "TotalHeart" }.Select(k => PlayerPrefs.GetInt(k, -1)));
        Assert.Equal(35, PlayerPrefs.GetFloat("ControlSensivity"));

        var firstOpen = GameObject.Find("FirstOpen").GetComponent<FirstOpen>();
        firstOpen.ChangeLanguage("TR");
        Assert.Equal("Dil", Label("Language Text"));
        firstOpen.GraphicSettings(4);
        Assert.True(GameObject.Find("HighBackground") && !GameObject.Find("LowBackground"));
        Assert.Equal(4, PlayerPrefs.GetInt("QualityLevelIndex"));

        // Closing needs two frames before the setup objects are gone and the main menu shows the
        // Turkish header chosen above.
        firstOpen.CloseFirstOpen();
        Host.Frame();
        Host.Frame();
        Assert.False(GameObject.Find("FirstOpenPanel") || GameObject.Find("FirstOpenCamera"));
        Assert.Equal("Ana Menü", Label("MainMenuHeaderText"));
    }

    [Theory]
    [InlineData(61f, 35f, 1)]
    [InlineData(10f, 10f, 3)]
    public void ALaterLaunchResetsASensitivityOutsideItsRange(float saved, float kept, int hearts)
    {
        PlayerPrefs.SetInt("FirstOpen", 1);
        PlayerPrefs.SetFloat("ControlSensivity", saved);
        PlayerPrefs.SetInt("TotalHeart", 3);
        Host.Load(0);

        Assert.Equal(kept, PlayerPrefs.GetFloat("ControlSensivity"));
        Assert.Equal(hearts, PlayerPrefs.GetInt("TotalHeart"));
        Assert.False(GameObject.Find("FirstOpenPanel"));
    }
}
