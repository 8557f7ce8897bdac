/*
 * Shows the loading screen and mutes sound, then starts loading the gameplay scene asynchronously
 * after 1.5 s. It enters GAMEPLAY 2 s after the load finishes, or at once if tap-to-start is
 * pressed. DontDestroyOnLoad keeps this object and its coroutines alive across the scene change,
 * and destroying the object clears UserPrefs.isloading.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Loading menu event listner.
/// </summary>
public class LoadingMenuEventListner : MonoBehaviour
{
    public GameObject spinner;
    public GameObject tapToStart;

    public GameObject addMessage;
    AsyncOperation async;
    /// <summary>
    /// Awake this instance.
    /// </summary>

    void Awake()
    {
        UserPrefs.isloading = true;
        if (UserPrefs.isMusic)
        {
            // Music is switched off for the load, and isAudioDisabled records that this happened.
            UserPrefs.isMusic = false;
            UserPrefs.isAudioDisabled = true;
        }
    }

    /// <summary>
    /// Start this instance.
    /// </summary>
    void Start()
    {
        UserPrefs.isloading = true;
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.MUTESOUND);
        DontDestroyOnLoad(gameObject);
        StartCoroutine("LoadingScene");
        if (UserPrefs.isIgnoreAds)
        {
            addMessage.SetActive(false);
        }
    }

    /// <summary>
    /// Raises the destroy event.
    /// </summary>
    void OnDestroy()
    {
        UserPrefs.isloading = false;

    }

    IEnumerator LoadingScene()
    {
         yield return new WaitForSeconds(1.5f);
         async = Application.LoadLevelAsync("Sky Racing Bike_01");
        // Yielding the AsyncOperation resumes only once the scene has finished loading.
        yield return async;
        StartCoroutine("OnSceneLoaded");
    }
    IEnumerator OnSceneLoaded()
    {
        yield return new WaitForSeconds(2f);
        if (UserPrefs.isSound)
        {
            // Sound is restored only if the user has it enabled.
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.UNMUTESOUND);
        }
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.GAMEPLAY);
        Destroy(gameObject);

    }

    /// <summary>
    /// Raises the touch to start press event.
    /// </summary>
    public void OnTouchToStartPress()
    {
      SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.GAMEPLAY);
        Destroy(gameObject);
    }
}
