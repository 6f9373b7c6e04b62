/*
 * Moves between menu screens by sliding them horizontally with DOTween. Each screen registers
 * through its property setter, which parks it one screen width to the right. NavigateTo places the
 * incoming screen on the side it enters from, slides it to 0 and slides the outgoing one off the
 * other side; ShowComplete then notifies both and deactivates the old one. Back messages are
 * forwarded to the current screen.
 */
using DG.Tweening;
using Prime31.MessageKit;
using UnityEngine;

public class ScreenController : MonoBehaviour
{
	private MainMenuScreen mainMenuScreen;
	private CategoriesScreen categoriesScreen;
	private OnePlayerGameScreen onePlayerGameScreen;
	private NamesSelectionScreen namesSelectionScreen;
	private PhraseSelectionScreen phraseSelectionScreen;
	private TwoPlayersGameScreen twoPlayersGameScreen;

	private MenuScreen currentScreen;
	private MenuScreen previousScreen;

	public float screenChangeDuration = 0.5f;

	/// <summary>
	/// The distance used to park and slide screens. Awake replaces it with the scaler's reference
	/// width, and ScreenSizeChanged messages update it.
	/// </summary>
	private float screenWidth = 10;

	private void Awake()
	{
		screenWidth = FindObjectOfType<ScreenSizeScaler>().ReferenceWidth;

		MessageKit<float>.addObserver(MessageKey.ScreenSizeChanged, OnScreenSizeChanged);
		MessageKit.addObserver(MessageKey.Back, OnBack);
	}

	private void OnDestroy()
	{
		MessageKit<float>.removeObserver(MessageKey.ScreenSizeChanged, OnScreenSizeChanged);
		MessageKit.removeObserver(MessageKey.Back, OnBack);
	}

	private void OnScreenSizeChanged(float width)
	{
		screenWidth = width;
	}

	public void SetStartingScreen(MenuScreen screen)
	{
		currentScreen = screen;
		currentScreen.RectTransform.anchoredPosition = VectorUtils.SetX(currentScreen.RectTransform.anchoredPosition, 0);
		currentScreen.OnShowed();
	}

	public void NavigateTo(MenuScreen screen, bool back = false)
	{
		// ShowComplete reads these fields when the tween ends, so it acts on whichever pair is
		// stored at that moment.
		previousScreen = currentScreen;
		currentScreen = screen;
		currentScreen.gameObject.SetActive(true);

		previousScreen.BeginHide();
		currentScreen.BeginShow();

		// Going forward, the old screen slides to -width and the new one enters from +width; going
		// back reverses both. For example, with width 10 and back true, the new screen starts at
		// -10 and the old one slides to 10.
		float sign = (back ? 1 : -1) * screenWidth;

		PositionToShow(currentScreen.RectTransform, back);
		currentScreen.RectTransform.DOAnchorPosX(0, screenChangeDuration);
		previousScreen.RectTransform.DOAnchorPosX(sign, screenChangeDuration).OnComplete(ShowComplete);
	}

	private void OnBack()
	{
		if (currentScreen == null)
		{
			return;
		}

		currentScreen.OnBack();
	}

	private void ShowComplete()
	{
		previousScreen.OnHidden();
		currentScreen.OnShowed();

		// Deactivated only after the slide, so it stays visible while it moves out.
		previousScreen.gameObject.SetActive(false);
	}

	private void PositionToShow(RectTransform rectTransform, bool back = false)
	{
		float x = (back ? -1 : 1) * screenWidth;
		rectTransform.anchoredPosition = VectorUtils.SetX(rectTransform.anchoredPosition, x);
	}

	public MainMenuScreen MainMenuScreen
	{
		get
		{
			return mainMenuScreen;
		}
		set
		{
			mainMenuScreen = value;
			PositionToShow(mainMenuScreen.RectTransform, false);
		}
	}

	public CategoriesScreen CategoriesScreen
	{
		get
		{
			return categoriesScreen;
		}
		set
		{
			categoriesScreen = value;
			PositionToShow(categoriesScreen.RectTransform, false);
		}
	}

	public OnePlayerGameScreen OnePlayerGameScreen
	{
		get
		{
			return onePlayerGameScreen;
		}
		set
		{
			onePlayerGameScreen = value;
			PositionToShow(onePlayerGameScreen.RectTransform, false);
		}
	}

	public NamesSelectionScreen NamesSelectionScreen
	{
		get
		{
			return namesSelectionScreen;
		}
		set
		{
			namesSelectionScreen = value;
			PositionToShow(namesSelectionScreen.RectTransform, false);
		}
	}

	public PhraseSelectionScreen PhraseSelectionScreen
	{
		get
		{
			return phraseSelectionScreen;
		}
		set
		{
			phraseSelectionScreen = value;
			PositionToShow(phraseSelectionScreen.RectTransform, false);
		}
	}

	public TwoPlayersGameScreen TwoPlayersGameScreen
	{
		get
		{
			return twoPlayersGameScreen;
		}
		set
		{
			twoPlayersGameScreen = value;
			PositionToShow(twoPlayersGameScreen.RectTransform, false);
		}
	}
}
