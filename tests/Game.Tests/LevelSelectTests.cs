using UnityEngine;
using Xunit;

public class LevelSelectTests
{
    private static void OpenLevelSelect()
    {
        Game.Start("TestScene");
        Engine.Step();
        SceneConstant.ShowCommonScene(0);
        Engine.Step();
    }

    [Fact]
    public void PracticeComesFirstAndItsFirstLevelOpensItsDetailsOnTheWayToTheGarage()
    {
        OpenLevelSelect();
        Assert.Equal("clicked UIRoot/btnStory", Commands.Run("click UIRoot/btnStory"));
        Assert.Equal("UIRoot/practicePanel is not active", Commands.Run("show UIRoot/practicePanel"));

        Commands.Run("click UIRoot/btnParctice");
        Assert.Equal(levelstate.Play, GameObject.Find("Practice66").GetComponent<PracticeMode>().state);
        Assert.Equal(levelstate.Lock, GameObject.Find("Practice67").GetComponent<PracticeMode>().state);

        Commands.Run("click UIRoot/practicePanel/Practice66");
        Assert.Equal(66, LevelInfoManager.GetSelectedLevelInfo().Id);
        Assert.Contains("labelRule  label \"" + LevelInfoData.datas[66].RaceType.ModeName + "\"", Commands.Show("LevelInfo"));

        Commands.Run("click LevelInfo/btnStart");
        Assert.False(GameObject.Find("LevelInfo"));
        Assert.False(GameObject.Find("UIRoot"));
        Assert.Equal(0, SceneConstant.SceneLast);
    }

    [Fact]
    public void TheStoryCarouselWrapsRoundItsNineChapters()
    {
        OpenLevelSelect();
        LevelInfoManager.UnlockNextPractice(66);
        LevelInfoManager.UnlockNextPractice(67);
        LevelInfoManager.UnlockNextPractice(68);
        Commands.Run("click UIRoot/btnStory");
        Engine.Run(0.2f);
        Assert.Equal(9, LevelView.instance.ItemChapterList.Count);
        Assert.Equal(0, GameSettings.IndexLevelPage);

        Commands.Run("click UIRoot/imgPrev");
        Assert.Equal(8, GameSettings.IndexLevelPage);
        Commands.Run("click UIRoot/imgNext");
        Assert.Equal(0, GameSettings.IndexLevelPage);
        Assert.Contains("Chapter0/Itemlevel(Clone)", Commands.Show("UIRoot/itemGrid"));
    }
}
