/*
 * Keeps one component of each subclass type in a static slot: the first one to wake claims it,
 * later ones destroy their game object, and the slot is cleared when its owner is destroyed.
 */
using System;
using UnityEngine;

public abstract class Singleton<T> : MonoBehaviour where T : Singleton<T>
{
	protected static Singleton<T> _instance;

	public static T Instance
	{
		get
		{
			// ReferenceEquals skips Unity's overloaded null test, so this returns null only while
			// the slot is empty.
			if (object.ReferenceEquals(Singleton<T>._instance, null))
			{
				return null;
			}
			return (T)Singleton<T>._instance;
		}
	}

	protected virtual void Awake()
	{
		if (Singleton<T>._instance == null)
		{
			Singleton<T>._instance = this;
		}
		else if (Singleton<T>._instance != this)
		{
			Debug.LogWarning("one instance already created :" + Singleton<T>._instance.name + " destroy this new one!");
			UnityEngine.Object.Destroy(base.gameObject);
			return;
		}
	}

	protected virtual void OnDestroy()
	{
		if (Singleton<T>._instance == this)
		{
			Singleton<T>._instance = null;
		}
	}
}
