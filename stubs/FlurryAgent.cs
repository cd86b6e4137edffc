// Stand-in for the Flurry analytics plug-in: each event is printed.
using System;

public class FlurryAgent
{
	static readonly FlurryAgent instance = new FlurryAgent();

	public static FlurryAgent Instance { get { return instance; } }

	public void logEvent(string eventName) { Console.WriteLine("flurry: " + eventName); }
}
