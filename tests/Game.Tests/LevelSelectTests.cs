/*
 * Walks the level select screen: practice levels must be played before story mode, a locked
 * practice level can't be chosen, and choosing one opens its details panel, whose start button
 * leaves for the garage. The second test unlocks the practice levels and the first story level,
 * then checks the nine-chapter carousel's paging and the stars and lock shown on each tile.
 */
using UnityEngine;
using Xunit;

public class LevelSelectTests
{

    [Fact]
    public void PracticeComesFirstAndItsFirstLevelOpensItsDetailsOnTheWayToTheGarage()
    {
        Game.OpenLevelSelect();
        Commands.Run("click UIRoot/btnStory");
        // While practice is locked, the story button only shows a toast and the practice panel
        // stays hidden.
        Assert.Contains("please unlock Practice level", Commands.Show("PanelRoot"));
        Assert.Equal("UIRoot/practicePanel is not active", Commands.Run("show UIRoot/practicePanel"));

        Commands.Run("click UIRoot/btnParctice");
        // Practice66 is the first practice level and starts playable.
        Assert.Equal(levelstate.Play, GameObject.Find("Practice66").GetComponent<PracticeMode>().state);
        LevelInfo selected = LevelInfoManager.GetSelectedLevelInfo();
        Commands.Run("click UIRoot/practicePanel/Practice67");
        Assert.Contains("please Unlock Before Level", Commands.Show("PanelRoot"));
        // Clicking a locked practice level leaves the previously selected level in place.
        Assert.Same(selected, LevelInfoManager.GetSelectedLevelInfo());

        Commands.Run("click UIRoot/practicePanel/Practice66");
        Assert.Equal(66, LevelInfoManager.GetSelectedLevelInfo().Id);
        Assert.Contains("labelRule  label \"" + LevelInfoData.datas[66].RaceType.ModeName + "\"", Commands.Show("LevelInfo"));

        Commands.Run("click LevelInfo/btnStart");
        Assert.False(GameObject.Find("LevelInfo"));
        Assert.False(GameObject.Find("UIRoot"));
        // Starting destroys both the details panel and the level select UI and leaves SceneLast at
        // 0.
        Assert.Equal(0, SceneConstant.SceneLast);
    }

    [Fact]
    public void TheStoryCarouselShowsEachLevelsLockAndStarsAndWrapsRoundItsNineChapters()
    {
        Game.OpenLevelSelect();
        LevelInfoManager.UnlockNextPractice(66);
        LevelInfoManager.UnlockNextPractice(67);
        LevelInfoManager.UnlockNextPractice(68);
        LevelInfoData.datas[0].UnlockStars = 2;
        // Two stars on level 0, then opening the next level, make tile 1 playable while tile 2
        // stays locked.
        LevelInfoManager.UnlockNextLevel(0);
        Commands.Run("click UIRoot/btnStory");
        Engine.Run(0.2f);
        Assert.Equal(9, LevelView.instance.ItemChapterList.Count);
        Assert.Equal(0, GameSettings.IndexLevelPage);

        // Stepping back from page 0 wraps to page 8, the ninth chapter, and stepping forward
        // returns to 0.
        Commands.Run("click UIRoot/imgPrev");
        Assert.Equal(8, GameSettings.IndexLevelPage);
        Commands.Run("click UIRoot/imgNext");
        Assert.Equal(0, GameSettings.IndexLevelPage);
        string chapter = Commands.Show("UIRoot/itemGrid/Chapter0");
        // With two stars, Star1 is lit and Star2 is not.
        Assert.Contains("Itemlevel(Clone)/panelStars/Star1  sprite starenable", chapter);
        Assert.DoesNotContain("Itemlevel(Clone)/panelStars/Star2  sprite starenable", chapter);
        NewItemLevelWidget[] tiles = LevelView.instance.GetItemChapterWidget(0).NewItemLevelList.ToArray();
        Assert.False(tiles[1].imgLock.gameObject.activeSelf);
        Assert.True(tiles[2].imgLock.gameObject.activeSelf);
    }
}
