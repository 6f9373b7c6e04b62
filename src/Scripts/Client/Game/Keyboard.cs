/*
 * Builds a grid of key buttons from a char array, with one row prefab per row, and indexes the
 * buttons by their char. Each button's click goes through SelectKey to OnKeySelectedEvent. Reset
 * and SetUsedKeys change button states by char. Create must run before either of them, because the
 * dictionary is null until then.
 */
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(RectTransform))]
public class Keyboard : MonoBehaviour
{
    public delegate void OnKeySelected(char key);
    public event OnKeySelected OnKeySelectedEvent;

    public RectTransform RectTransform { get; private set; }

    [SerializeField]
    public GameObject keyPrefab, rowPrefab;

    private Dictionary<char, KeyboardButton> buttons;

    private void Start()
    {
        RectTransform = GetComponent<RectTransform>();
    }

    public void Create(char[] chars, int numColumns)
    {
        Clear();

        // Example: 26 chars in 7 columns gives ceil(3.71) = 4 rows, and the last row holds 5 keys.
        int numRows = Mathf.CeilToInt(chars.Length / (float)numColumns);

        if (buttons == null)
            buttons = new Dictionary<char, KeyboardButton>();

        for (int r = 0; r < numRows; r++)
        {
            GameObject rowObject = Instantiate(rowPrefab);
            rowObject.transform.SetParent(transform, false);

            for (int c = 0; c < numColumns; c++)
            {
                int index = c + r * numColumns;
                // Skips the empty slots at the end of the last row.
                if (index >= chars.Length)
                    continue;

                char keyChar = chars[index];

                GameObject keyObject = Instantiate(keyPrefab);
                KeyboardButton button = keyObject.GetComponent<KeyboardButton>();

                button.Initialize(keyChar, new KeyboardButton.SelectKey(SelectKey));
                // Dictionary.Add throws on a duplicate key, so chars must be distinct.
                buttons.Add(keyChar, button);

                keyObject.transform.SetParent(rowObject.transform, false);
            }
        }
    }

    public void Reset()
    {
        foreach (var value in buttons.Values)
        {
            value.SetState(KeyboardButton.State.ACTIVE);
        }
    }

    private void Clear()
    {
        if (buttons != null)
            buttons.Clear();

        // Goes backwards because DestroyImmediate removes each child at once, which shifts the
        // indices of the children after it.
        for (int i = transform.childCount - 1; i >= 0; i--)
        {
            DestroyImmediate(transform.GetChild(i).gameObject);
        }
    }

    private void SelectKey(char key)
    {
        if (OnKeySelectedEvent != null)
            OnKeySelectedEvent(key);
    }

    public void SetUsedKeys(List<char> correctChars, List<char> wrongChars)
    {
        for (int i = 0; i < correctChars.Count; i++)
        {
            // Every char in both lists must be a key passed to Create; otherwise the indexer
            // throws KeyNotFoundException.
            buttons[correctChars[i]].SetState(KeyboardButton.State.CORRECT);
        }

        for (int i = 0; i < wrongChars.Count; i++)
        {
            buttons[wrongChars[i]].SetState(KeyboardButton.State.WRONG);
        }
    }
}
