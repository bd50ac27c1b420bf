/*
 * Plays the game's sound effects through one shared AudioSource, each Play method firing its own
 * clip assigned in the Inspector. Callers reach it through sound, which returns the instance
 * stored in Awake or, before that, the first one found in the scene.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public AudioSource audioSource;
    public AudioClip clickButton;
    public AudioClip soundBuyCoin;
    public AudioClip soundCarHorn;
    public AudioClip soundCoinCollision;
    public AudioClip soundDialogOn;
    public AudioClip soundPurchase;
    public AudioClip soundRewarded;
    public AudioClip soundUnlockTable;
    public AudioClip soundUpCoin;
    public AudioClip soundUpgrades;

    private static SoundManager _sound;
    public static SoundManager sound
    {
        get
        {
            if (_sound == null)
            {
                _sound = FindObjectOfType<SoundManager>();
            }
            return _sound;
        }
    }

    void Awake()
    {
        // Assigned without a check, so with two SoundManagers the one awoken last is returned.
        _sound = this;
    }

    public void PlayClickButton()
    {
        // PlayOneShot layers the clip over any sound already playing on the source instead of
        // replacing it.
        audioSource.PlayOneShot(clickButton);
    }

    public void PlaySoundBuyCoin()
    {
        audioSource.PlayOneShot(soundBuyCoin);
    }

    public void PlaySoundCarHorn()
    {
        audioSource.PlayOneShot(soundCarHorn);
    }

    public void PlaySoundCoinCollision()
    {
        audioSource.PlayOneShot(soundCoinCollision);
    }

    public void PlaySoundDialogOn()
    {
        audioSource.PlayOneShot(soundDialogOn);
    }

    public void PlaySoundPurchase()
    {
        audioSource.PlayOneShot(soundPurchase);
    }

    public void PlaySoundRewarded()
    {
        audioSource.PlayOneShot(soundRewarded);
    }

    public void PlaySoundUnlockTable()
    {
        audioSource.PlayOneShot(soundUnlockTable);
    }

    public void PlaySoundUpCoin()
    {
        audioSource.PlayOneShot(soundUpCoin);
    }

    public void PlaySoundUpgrades()
    {
        audioSource.PlayOneShot(soundUpgrades);
    }
}
