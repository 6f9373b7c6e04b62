/*
 * Drives one keyboard key. Initialize stores its char and a callback, caches the Image, Button and
 * child Text, and shows the char. SetState applies the sprite, text color and interactability for
 * ACTIVE, WRONG or CORRECT from Game.Configuration.visualConfig. OnClick hands the char to the
 * callback.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
[RequireComponent(typeof(Button))]
public class KeyboardButton : MonoBehaviour
{
    public enum State
    {
        ACTIVE,
        WRONG,
        CORRECT
    }

    public delegate void SelectKey(char key);

    private char key;
    private Image image;
    private Button button;
    private Text text;
    private SelectKey selectKey;
    private State state;

    public void Initialize(char key, SelectKey selectKey)
    {
        this.key = key;
        this.selectKey = selectKey;

        image = GetComponent<Image>();
        button = GetComponent<Button>();
        text = GetComponentInChildren<Text>();

        text.text = key.ToString();

        // Sets the state field without applying any visuals, so ACTIVE keeps the prefab's own look
        // until another state has been set.
        state = State.ACTIVE;
    }

    public void SetState(State state)
    {
        // Returns early on an unchanged state, which is why a fresh button ignores
        // SetState(ACTIVE).
        if (this.state == state)
            return;

        Sprite sprite;
        Color color;
        bool interactable;

        switch (state)
        {
            case State.WRONG:
                sprite = Game.Configuration.visualConfig.keyboardWrongButton;
                color = Game.Configuration.visualConfig.keyboardButtonUsedColor;
                interactable = false;
                break;
            case State.CORRECT:
                sprite = Game.Configuration.visualConfig.keyboardCorrectButton;
                color = Game.Configuration.visualConfig.keyboardButtonUsedColor;
                interactable = false;
                break;
            // Handles ACTIVE, the only other enum value.
            default:
                sprite = Game.Configuration.visualConfig.keyboardButton;
                color = Game.Configuration.visualConfig.keyboardButtonColor;
                interactable = true;
                break;
        }

        image.sprite = sprite;
        text.color = color;
        button.interactable = interactable;

        this.state = state;
    }

    public void OnClick()
    {
        // Initialize must have run first, or selectKey is null.
        selectKey(key);
    }
}
