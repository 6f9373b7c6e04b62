/*
 * Chooses the CanvasScaler reference width on Awake: tabletWidth for screens of at least 7 inches
 * diagonal, and phoneWidth otherwise. It stores the chosen width in ReferenceWidth and posts it
 * with ScreenSizeChanged.
 */
using Prime31.MessageKit;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(CanvasScaler))]
public class ScreenSizeScaler : MonoBehaviour
{
    [SerializeField]
    public float phoneWidth = 720;

    [SerializeField]
    public float tabletWidth = 1200;
    public float ReferenceWidth { get; private set; }

    private void Awake()
    {
        CanvasScaler canvasScaler = GetComponent<CanvasScaler>();

        float screenWidth = 0;
        if (IsTablet())
            screenWidth = tabletWidth;
        else
            screenWidth = phoneWidth;

        canvasScaler.referenceResolution = canvasScaler.referenceResolution.SetX(screenWidth);
        ReferenceWidth = screenWidth;

        MessageKit<float>.post(MessageKey.ScreenSizeChanged, screenWidth);
    }

    private bool IsTablet()
    {
        float diagonalDistance = Mathf.Sqrt(Screen.width * Screen.width + Screen.height * Screen.height);
        // If Screen.dpi reports 0, the division gives infinity and the device counts as a tablet.
        float inches = diagonalDistance / Screen.dpi;

        Debug.Log("Device size: " + inches + " inches");

        // Example: 1080×1920 at 440 dpi gives a diagonal of about 2203 pixels, or 5.0 inches,
        // which is a phone.
        return inches >= 7.0F;
    }
}
