/*
 * Cross-fades the hangman drawing between two child Images as the error count grows. SetNumErrors
 * swaps which Image is current, loads the new sprite into it, and tweens a shared alpha from 0 to
 * 1. SetAlpha shows the current Image at that alpha and the previous one at 1 − alpha². Reset goes
 * back to the first sprite at full alpha.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Hangman : MonoBehaviour
{
    [SerializeField]
    public bool useAdditionalSprite;

    [SerializeField]
    public Sprite[] sprites;

    private Image currentImage, previousImage;
    private float imageAlpha;

    private int currentIndex;

    [SerializeField]
    public float animationTime = 1.0F;

    private void Awake()
    {
        Image[] images = GetComponentsInChildren<Image>();

        // Uses the first two Images found in hierarchy order, so at least two must exist.
        currentImage = images[0];
        previousImage = images[1];
    }

    public void Reset()
    {
        currentIndex = 0;
        currentImage.sprite = sprites[0];
        SetAlpha(1.0F);
    }

    public void SetNumErrors(int errors)
    {
        int nextIndex = errors;
        // Mapping example: without the additional sprite, errors 0, 1, 3 give indices 0, 2, 4, so
        // sprite 1 is never shown and sprites needs errors + 1 entries.
        if (!useAdditionalSprite && nextIndex >= 1) //We skip the first sprite since not useAdditionalSprite
            nextIndex++;

        if (currentIndex == nextIndex)
            return;

        currentIndex = nextIndex;

        Image auxiliar = previousImage;
        previousImage = currentImage;
        currentImage = auxiliar;

        currentImage.sprite = sprites[nextIndex];

        SetAlpha(0.0F);

        DOTween.To(GetAlpha, SetAlpha, 1.0F, animationTime).SetEase(Ease.Linear);
    }

    public float GetAlpha()
    {
        return imageAlpha;
    }

    public void SetAlpha(float alpha)
    {
        imageAlpha = alpha;

        currentImage.color = ColorUtils.SetA(currentImage.color, imageAlpha);
        // At alpha 0.5 the old image is still at 0.75, so it fades out later than the new one
        // fades in.
        previousImage.color = ColorUtils.SetA(previousImage.color, Mathf.Clamp01(1 - imageAlpha * imageAlpha));
    }
}
