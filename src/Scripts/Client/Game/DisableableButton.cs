/*
 * A two-state button: setting Enabled shows the on or off sprite, and the button is interactable
 * when on, or also when off if clickableWhenOff is set.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
[RequireComponent(typeof(Button))]
public class DisableableButton : MonoBehaviour
{
    [SerializeField]
    public Sprite onSprite, offSprite;

    [SerializeField]
    public bool clickableWhenOff;

    public bool Enabled
    {
        set
        {
            GetComponent<Image>().sprite = value ? onSprite : offSprite;
            GetComponent<Button>().interactable = value || clickableWhenOff;
        }
    }
}
