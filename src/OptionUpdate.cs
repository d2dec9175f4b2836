using TMPro;
using UnityEngine;
using UnityEngine.UI;
using MoreMountains.Tools;

/// <summary>
/// Handles volume slider controls for Main, Music, and SFX with persistent
/// PlayerPrefs storage, and syncs values to MMSoundManager.
/// </summary>
public class OptionUpdate : MonoBehaviour
{
    #region Variables

    [SerializeField] public Slider main;
    [SerializeField] public TMP_Text mainText;
    /// <summary>
    /// Multipliers scale the slider value before it reaches MMSoundManager; slider 0.5 with mult
    /// 0.8 gives volume 0.4.
    /// </summary>
    [SerializeField] public float mainMult;

    [SerializeField] public Slider musica;
    [SerializeField] public TMP_Text musicaText;
    [SerializeField] public float musicMult;

    [SerializeField] public Slider sfx;
    [SerializeField] public TMP_Text sfxText;
    [SerializeField] public float sfxMult;

    #endregion

    #region Prefs
    private const string mainName = "mainPref";
    private const string musicaName = "musicaPref";
    private const string sfxName = "sfxPref";
    #endregion

    #region Methods

    /// <summary>
    /// Deletes all volume preference keys from PlayerPrefs.
    /// </summary>
    private void Clear()
    {
        PlayerPrefs.DeleteKey(mainName);
        PlayerPrefs.DeleteKey(musicaName);
        PlayerPrefs.DeleteKey(sfxName);
    }

    /// <summary>
    /// Refreshes slider values from PlayerPrefs each time the panel is enabled.
    /// </summary>
    private void OnEnable()
    {
        // Every open reloads the stored values, so changes not passed to Save are discarded.
        UpdateValues();
    }

    /// <summary>
    /// Persists current slider values to PlayerPrefs and flushes to disk.
    /// </summary>
    public void Save()
    {
        PlayerPrefs.SetFloat(mainName, main.value);
        PlayerPrefs.SetFloat(musicaName, musica.value);
        PlayerPrefs.SetFloat(sfxName, sfx.value);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Loads volume values from PlayerPrefs into sliders and text fields,
    /// defaults to 1 (100%) if no saved value exists.
    /// </summary>
    public void UpdateValues()
    {
        // Missing keys fall back to 1, shown as "100".
        if (PlayerPrefs.HasKey(mainName))
            onEditMain(PlayerPrefs.GetFloat(mainName));
        else
            onEditMain(1);
        if (PlayerPrefs.HasKey(musicaName))
            onEditMusica(PlayerPrefs.GetFloat(musicaName));
        else
            onEditMusica(1);
        if (PlayerPrefs.HasKey(sfxName))
            onEditSfx(PlayerPrefs.GetFloat(sfxName));
        else
            onEditSfx(1);
    }

    /// <summary>
    /// Applies Main volume to slider, updates display text (0-100), and
    /// sets MMSoundManager master volume multiplied by mainMult.
    /// </summary>
    public void onEditMain(float value)
    {
        // SetValueWithoutNotify stops the slider's callback from calling back into this method.
        main.SetValueWithoutNotify(value);
        // Truncates rather than rounds: 0.567 shows as "56".
        mainText.text = ((int)(value * 100)).ToString();
        MMSoundManager.Instance.SetVolumeMaster(value * mainMult);
    }

    /// <summary>
    /// Applies Main volume from the main slider's current value.
    /// </summary>
    public void onEditMain()
    {
        onEditMain(main.value);
    }

    /// <summary>
    /// Applies Music volume to slider, updates display text, and sets
    /// MMSoundManager music volume multiplied by musicMult.
    /// </summary>
    public void onEditMusica(float value)
    {
        musica.SetValueWithoutNotify(value);
        musicaText.text = ((int)(value * 100)).ToString();
        MMSoundManager.Instance.SetVolumeMusic(value * musicMult);
    }

    /// <summary>
    /// Applies Music volume from the music slider's current value.
    /// </summary>
    public void onEditMusica()
    {
        onEditMusica(musica.value);
    }

    /// <summary>
    /// Applies SFX volume to slider, updates display text, and sets
    /// MMSoundManager SFX volume multiplied by sfxMult.
    /// </summary>
    public void onEditSfx(float value)
    {
        sfx.SetValueWithoutNotify(value);
        sfxText.text = ((int)(value * 100)).ToString();
        MMSoundManager.Instance.SetVolumeSfx(value * sfxMult);
    }

    /// <summary>
    /// Applies current SFX slider value.
    /// </summary>
    public void onEditSfx()
    {
        onEditSfx(sfx.value);
    }
    #endregion
}
