// Stand-in for the Google Analytics service: prints each hit it is sent and keeps them in a list; sends nothing.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public readonly List<string> hits = new List<string>();

	public void StartSession()
	{
		Send("session start");
	}

	public void LogEvent(EventHitBuilder builder)
	{
		Send("event " + builder);
	}

	public void LogScreen(string title)
	{
		Send("screen " + title);
	}

	void Send(string hit)
	{
		hits.Add(hit);
		Debug.Log("Analytics: " + hit);
	}
}

public class EventHitBuilder
{
	string category, action;
	long value;

	public EventHitBuilder SetEventCategory(string eventCategory)
	{
		category = eventCategory;
		return this;
	}

	public EventHitBuilder SetEventAction(string eventAction)
	{
		action = eventAction;
		return this;
	}

	public EventHitBuilder SetEventValue(long eventValue)
	{
		value = eventValue;
		return this;
	}

	public override string ToString()
	{
		return category + "|" + action + "|" + value;
	}
}
