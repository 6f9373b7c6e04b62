/*
 * Lays out "won / total" as three Texts on one horizontal line, centered within this
 * RectTransform's width. Each number's box is sized to its preferred width, capped by maxWonWidth
 * or maxTotalWidth, and the fixed spacings go between the boxes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    public RectTransform RectTransform { get; private set; }

    [SerializeField]
    public Text wonText;
    [SerializeField]
    public float wonSpacing;

    [SerializeField]
    public Text slashText;
    [SerializeField]
    public float totalSpacing;

    [SerializeField]
    public Text totalText;

    [SerializeField]
    public float maxWonWidth;
    [SerializeField]
    public float maxTotalWidth;

    private void Awake()
    {
        RectTransform = GetComponent<RectTransform>();

        // The slash width is set only once, here, from its preferred width.
        slashText.rectTransform.sizeDelta = slashText.rectTransform.sizeDelta.SetX(slashText.preferredWidth);
    }

    public void SetScore(int won, int total)
    {
        wonText.text = won.ToString();
        totalText.text = total.ToString();

        float wonWidth = Mathf.Min(wonText.preferredWidth, maxWonWidth);
        float totalWidth = Mathf.Min(totalText.preferredWidth, maxTotalWidth);

        wonText.rectTransform.sizeDelta = wonText.rectTransform.sizeDelta.SetX(wonWidth);
        totalText.rectTransform.sizeDelta = totalText.rectTransform.sizeDelta.SetX(totalWidth);

        float totalWidthSum = wonWidth + wonSpacing + slashText.preferredWidth + totalSpacing + totalWidth;

        // Example: a 300-wide container with 40 + 10 + 20 + 10 + 60 = 140 gives a start x of 80.
        float x = (RectTransform.sizeDelta.x - totalWidthSum) * 0.5F;

        float currentX = x;

        wonText.rectTransform.anchoredPosition = wonText.rectTransform.anchoredPosition.SetX(currentX);
        currentX += wonWidth + wonSpacing;

        slashText.rectTransform.anchoredPosition = slashText.rectTransform.anchoredPosition.SetX(currentX);
        // Uses the slash's preferred width, which matches the size set in Awake.
        currentX += slashText.preferredWidth + totalSpacing;

        totalText.rectTransform.anchoredPosition = totalText.rectTransform.anchoredPosition.SetX(currentX);
    }

    /// <summary>
    /// An editor context menu that previews the layout with five-digit numbers.
    /// </summary>
    [ContextMenu("Update UI")]
    private void UpdateUI()
    {
        Awake();
        SetScore(10000, 10000);
    }
}
