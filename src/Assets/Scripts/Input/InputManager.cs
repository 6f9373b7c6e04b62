/*
 * Turns presses of the Back button into a Back message through a two-state machine in which only
 * the active state reads input. Setting Active to false switches to the blocked state, so presses
 * are then ignored.
 */
using Prime31.MessageKit;
using Prime31.StateKit;
using UnityEngine;

public class InputManager : MonoBehaviour
{
	private class ActiveState : SKState<InputManager>
	{
		public override void update(float deltaTime)
		{
			if (Input.GetButtonDown("Back"))
			{
				_context.PostBack();
				return;
			}
		}
	}

	private class BlockedState : SKState<InputManager>
	{
		public override void update(float deltaTime)
		{
			
		}
	}

	/// <summary>
	/// Created in Start, so Update and the Active property rely on Start having run.
	/// </summary>
	private SKStateMachine<InputManager> stateMachine;

	private void Start()
	{
		stateMachine = new SKStateMachine<InputManager>(this, new ActiveState());
		stateMachine.addState(new BlockedState());
	}

	private void Update()
	{
		stateMachine.update(Time.deltaTime);
	}

	private void PostBack()
	{
		MessageKit.post(MessageKey.Back);
	}

	public bool Active
	{
		get
		{
			return stateMachine.currentState is ActiveState;
		}
		set
		{
			if (value)
			{
				stateMachine.changeState<ActiveState>();
			}
			else
			{
				stateMachine.changeState<BlockedState>();
			}
		}
	}
}
