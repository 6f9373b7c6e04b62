/*
 * Animates the child Image dots in a cycle that shows zero, then one, two and more dots, up to all
 * of them, with each step lasting delay seconds. The loop runs in a coroutine that stops on
 * disable and restarts on enable.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class LoadingDots : MonoBehaviour
{
    [SerializeField]
    public float delay = 0.5F;

    private Image[] dots;
    private float[] dotsAlpha;
    private int index;

    private Coroutine animationCoroutine;

    private void Start()
    {
        dots = GetComponentsInChildren<Image>();

        // Each dot's original alpha is stored so a visible dot gets it back after being hidden.
        dotsAlpha = new float[dots.Length];
        for (int i = 0; i < dots.Length; i++)
            dotsAlpha[i] = dots[i].color.a;
            
        animationCoroutine = StartCoroutine(AnimateDots(delay));
    }

    private void OnEnable()
    {
        // dots is null until Start, so the first enable is skipped and Start launches the first
        // coroutine.
        if (dots != null)
            animationCoroutine = StartCoroutine(AnimateDots(delay));
    }

    private void OnDisable()
    {
        StopCoroutine(animationCoroutine);
    }

    private IEnumerator AnimateDots(float delay)
    {
        while (true)
        {
            HideAllDots(index);
            index++;
            // Index runs from 0 to dots.Length inclusive. With 3 dots the visible counts are 0, 1,
            // 2, 3, then 0 again.
            if (index > dots.Length)
                index = 0;

            yield return new WaitForSeconds(delay);
        }
    }

    private void HideAllDots(int visibleDots)
    {
        for (int i = 0; i < dots.Length; i++)
        {
            Color color = dots[i].color;
            color.a = i < visibleDots ? dotsAlpha[i] : 0.0F;
            dots[i].color = color;
        }
    }
}
