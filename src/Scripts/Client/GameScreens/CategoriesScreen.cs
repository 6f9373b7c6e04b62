/*
 * Registers itself as the categories screen. On its first show it builds one button for a
 * synthetic "all" category with id 0, followed by one button per database category. Choosing a
 * category hands it to OnePlayerGameScreen and navigates there.
 */
using UnityEngine;

public class CategoriesScreen : MenuScreen
{
    [SerializeField]
    public RectTransform categoriesContainer;

    [SerializeField]
    public GameObject categoryButtonPrefab;

    private bool initialized;

    private void Start()
    {
        Game.ScreenController.CategoriesScreen = this;
    }

    public override void BeginShow()
    {
        base.BeginShow();

        // The buttons are built only once, so categories added to the database later do not
        // appear.
        if (!initialized)
        {
            System.Collections.Generic.List<Category> categories = Game.DatabaseManager.GetCategories();

            CreateCategoryButton(new Category(0, "all"));

            for (int i = 0; i < categories.Count; i++)
            {
                CreateCategoryButton(categories[i]);
            }

            initialized = true;
        }
    }

    private void CreateCategoryButton(Category category)
    {
        GameObject buttonObject = Instantiate(categoryButtonPrefab);
        CategoryButton button = buttonObject.GetComponent<CategoryButton>();

        // categoryButtons is indexed by category id, so it needs an entry for id 0 and for every
        // database category id.
        button.Init(category, Game.Configuration.visualConfig.categoryButtons[category.id], new CategoryButton.ChooseCategory(OnChooseCategory));

        buttonObject.transform.SetParent(categoriesContainer, false);
    }

    public void OnChooseCategory(Category category)
    {
        OnePlayerGameScreen screen = Game.ScreenController.OnePlayerGameScreen;
        screen.SetCategory(category);
        Game.ScreenController.NavigateTo(screen, false);
        Game.Sound.PlayClick();
    }

    public override void OnBack()
    {
        base.OnBack();

        Game.ScreenController.NavigateTo(Game.ScreenController.MainMenuScreen, true);
        Game.Sound.PlayClick();
    }
}
