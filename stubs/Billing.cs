// Stand-in for the app store's billing service: no store here, so every purchase is answered
// "not paid" unless a test sets Paid. The answer comes back at once.
using System;
using System.Collections.Generic;

public static class Billing
{
	public static bool Paid;	// only a test sets it
	public static List<int> Requested = new List<int>();	// the points asked for, in order

	public static void Purchase(int point, Action<int, bool> answer)
	{
		Requested.Add(point);
		answer(point, Paid);
	}
}
