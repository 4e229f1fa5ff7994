/*
 * Turns itself off and hides its game object once destoryTime seconds of scaled game time have
 * passed after Start, and its empty Initialize overloads are there for subclasses to override.
 */
using UnityEngine;

public class SelfDisable : MonoBehaviour
{
	protected float startTime;

	public float destoryTime = 0.3f;

	private void Start()
	{
		this.startTime = Time.time;
	}

	public virtual void Initialize(Vector3 position, float minEmission, float maxEmission)
	{
	}

	public virtual void Initialize(Vector3 position, float minEmission, float maxEmission, bool isLeft)
	{
	}

	public virtual void Update()
	{
		if (Time.time - this.startTime > this.destoryTime)
		{
			base.enabled = false;
			GameHelper.SetActive(base.gameObject, false);
		}
	}
}
