/*
 * A pool of UI Text components that uses the generic pool unchanged.
 */
using UnityEngine.UI;

public class TextPool : ObjectPool<Text>
{

}
