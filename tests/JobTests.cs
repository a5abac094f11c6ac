using Xunit;

public class JobTests : SceneTest
{
    [Fact]
    public void MenuStartShowsTheWelcomePromptsOnAFirstRun()
    {
        Assert.True(UI.UnlockGamePrompt.activeSelf);
        Assert.True(UI.FreeCashPrompt.activeSelf);
        Assert.True(Scene.Ads.IsGamePromptUsed);
    }
}
