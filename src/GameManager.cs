/// <summary>
/// Keeps the game's state and hands sound states on to the SoundManager.
/// </summary>
public class GameManager : SingeltonBase<GameManager>
{
    public enum GameState { MAINMENU, GAMEPLAY, PAUSED, STORE, LOCKEDLEVELUNLOCK, LEVELNOTUNLOCKED, UNLOCKALLLEVELS }

    public enum SoundState { BUTTONCLICKSOUND, MUTESOUND, UNMUTESOUND }

    public GameState currentState;

    public GameState GetCurrentGameState()
    {
        return currentState;
    }

    public void ChangeState(GameState state)
    {
        currentState = state;
    }

    /// <summary>
    /// The click plays only while isSound is on.
    /// </summary>
    public void ChangeState(SoundState state)
    {
        if (state != SoundState.BUTTONCLICKSOUND)
        {
            SingeltonBase<SoundManager>.Instance.MuteSound(state == SoundState.MUTESOUND);
        }
        else if (UserPrefs.isSound)
        {
            SingeltonBase<SoundManager>.Instance.ButtonClickSound();
        }
    }

    public void ChangeState(SoundState sound, GameState state)
    {
        ChangeState(sound);
        ChangeState(state);
    }
}
