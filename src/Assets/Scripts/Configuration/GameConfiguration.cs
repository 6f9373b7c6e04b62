/*
 * Groups the four configuration objects reached through Game.Configuration.
 */
using UnityEngine;

public class GameConfiguration : MonoBehaviour
{
	public VisualConfig visualConfig;
	public GameConfig gameConfig;
	public TextConfig textConfig;
	public ExternalConfig externalConfig;
}
