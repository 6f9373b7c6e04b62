/*
 * Mirrors the sound setting onto a DisableableButton. It applies the setting on Start, follows
 * SoundChanged messages, and refreshes on every later enable.
 */
using Prime31.MessageKit;
using UnityEngine;

[RequireComponent(typeof(DisableableButton))]
public class SoundButton : MonoBehaviour
{
    private DisableableButton button;
    private bool initialized;

    private void Start()
    {
        button = GetComponent<DisableableButton>();
        OnSoundChanged(Game.Settings.SoundEnabled);
        MessageKit<bool>.addObserver(MessageKey.SoundChanged, OnSoundChanged);

        initialized = true;
    }

    private void OnEnable()
    {
        // The guard is needed because OnEnable runs before Start on first activation, when button
        // is still null.
        if (initialized)
            OnSoundChanged(Game.Settings.SoundEnabled);
    }

    private void OnDestroy()
    {
        MessageKit<bool>.removeObserver(MessageKey.SoundChanged, OnSoundChanged);
    }

    private void OnSoundChanged(bool enabled)
    {
        button.Enabled = enabled;
    }
}
