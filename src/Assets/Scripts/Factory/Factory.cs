/*
 * Gives access to the text pool used for phrase text objects.
 */
using UnityEngine;

public class Factory : MonoBehaviour
{
	public TextPool phraseTextPool;
}
