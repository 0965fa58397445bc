/*
 * Provides a generic component singleton. The constructor stores each new instance, and Instance
 * adds a fresh one to the shared SingletonManager object whenever the stored one is missing or
 * destroyed. SingletonManager creates that object on first use and keeps it across scene loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public class Singleton<T> : MonoBehaviour where T : class
{
	protected static T _instance;

	public Singleton()
	{
		_instance = this as T;
	}

	public static T Instance
	{
		get
		{
			// Casting to UnityEngine.Object makes this use Unity's null check, so a destroyed
			// component counts as null.
			if((_instance as UnityEngine.Object) == null)
			{
				// Created lazily on the shared persistent object when no instance exists yet, or the
				// last one was destroyed.
				_instance = SingletonManager.gameObject.AddComponent(typeof(T)) as T;
			}
			return _instance;
		}
	}

	public static void Instantiate()
	{
		_instance = Instance;
	}

	public void ExecuteAfterCoroutine(IEnumerator coroutine, Action action)
	{
		StartCoroutine (ExecuteAfterCoroutineActual (coroutine, action));
	}

	public IEnumerator ExecuteAfterCoroutineActual(IEnumerator coroutine, Action action)
	{
		yield return StartCoroutine (coroutine);

		action ();
	}
}

public class SingletonManager
{
	private static GameObject _gameObject = null;

	public static GameObject gameObject
	{
		get
		{
			if(_gameObject == null)
			{
				_gameObject = new GameObject("-SingletonManager");
				GameObject.DontDestroyOnLoad(_gameObject);
			}
			return _gameObject;
		}
	}
}
