/*
 * Base for every screen. It caches the RectTransform in Awake and offers empty virtual hooks for
 * showing, hiding and the back action. Subclasses that override Awake must call the base version,
 * or RectTransform stays null.
 */
using UnityEngine;

[RequireComponent(typeof(RectTransform))]
public class MenuScreen : MonoBehaviour
{
    public RectTransform RectTransform { get { return rectTransform; } }

    private RectTransform rectTransform;

    protected virtual void Awake()
    {
        rectTransform = GetComponent<RectTransform>();
    }

    public virtual void BeginShow() { }
    public virtual void OnShowed() { }
    public virtual void BeginHide() { }
    public virtual void OnHidden() { }

    public virtual void OnBack() { }
}
