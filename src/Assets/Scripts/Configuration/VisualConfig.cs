/*
 * Serializable art settings: category label and button sprites, three key sprites and two key
 * colors.
 */
using UnityEngine;

[System.Serializable]
public class VisualConfig
{
	public Sprite[] categoryLabels;
	public Sprite[] categoryButtons;

	public Sprite keyboardButton;
	public Sprite keyboardCorrectButton;
	public Sprite keyboardWrongButton;

	public Color keyboardButtonColor;
	public Color keyboardButtonUsedColor;
}
