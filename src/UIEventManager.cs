/// <summary>
/// Forwards a named UI event with an id first to every registered listener, then to the
/// UIStateManager singleton when one exists.
/// </summary>
public class UIEventManager : Singleton<UIEventManager>
{
	public delegate void XEventListener(string name, int id);

	private event XEventListener xEventListeners;

	protected override void Awake()
	{
		base.Awake();
	}

	public void RegisterListener(XEventListener action)
	{
		this.xEventListeners += action;
	}

	public void UnRegisterListener(XEventListener action)
	{
		this.xEventListeners -= action;
	}

	public void HandleEvent(string eventName, int id)
	{
		if (this.xEventListeners != null)
		{
			// A listener that throws stops the later listeners and the state manager dispatch.
			this.xEventListeners(eventName, id);
		}
		if (Singleton<UIStateManager>.Instance != null)
		{
			Singleton<UIStateManager>.Instance.DispatchEvent(eventName, id);
		}
	}
}
