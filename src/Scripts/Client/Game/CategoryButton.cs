/*
 * A button for one category. Init stores the category, a callback and the sprite to show, and each
 * click passes the stored category to that callback, so Init must run before the first click.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
[RequireComponent(typeof(Button))]
public class CategoryButton : MonoBehaviour
{
    public delegate void ChooseCategory(Category category);

    private Category category;
    private ChooseCategory chooseCategory;

    public void Init(Category category, Sprite sprite, ChooseCategory chooseCategory)
    {
        this.category = category;
        this.chooseCategory = chooseCategory;

        GetComponent<Image>().sprite = sprite;
    }

    public void OnClick()
    {
        chooseCategory(category);
    }
}
