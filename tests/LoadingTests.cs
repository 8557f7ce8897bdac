using Xunit;

public class LoadingTests : SceneTests
{
    [Fact]
    public void LevelButtonLeadsThroughLoadingToRidingWithTheLevelTime()
    {
        Ride(1);

        Assert.Equal(GameManager.GameState.GAMEPLAY, State);
        Assert.Equal("1 : 00", Get<UILabel>("timerLabel").text);
    }
}
