/*
 * Shows a player's name next to a sprite picked by player number. Any number other than FIRST gets
 * the second sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerNameText : MonoBehaviour
{
    [SerializeField]
    public Image image;

    [SerializeField]
    public Text text;

    [SerializeField]
    public Sprite firstPlayerSprite;

    [SerializeField]
    public Sprite secondPlayerSprite;

    public void SetPlayer(Player player)
    {
        image.sprite = player.Number == PlayerNumber.FIRST ? firstPlayerSprite : secondPlayerSprite;
        text.text = player.Name;
    }
}
