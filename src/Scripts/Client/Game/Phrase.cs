/*
 * Shows a char array as one pooled Text per char, parented under this object in order. Before each
 * rebuild, existing children are deactivated and detached instead of destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

public class Phrase : MonoBehaviour
{
    public void SetPhrase(char[] phrase)
    {
        Clear();

        for (int i = 0; i < phrase.Length; i++)
        {
            Text text = Game.Factory.phraseTextPool.Obtain();
            text.text = phrase[i].ToString();
            text.transform.SetParent(transform, false);

            text.gameObject.SetActive(true);
        }
    }

    private void Clear()
    {
        for (int i = transform.childCount - 1; i >= 0; i--)
        {
            Transform child = transform.GetChild(i);
            child.gameObject.SetActive(false);
            // Detaching keeps the child count from growing over repeated SetPhrase calls.
            child.SetParent(null, false);
        }
    }
}
