// Stand-in for the carrier billing SDK (a Java library on the phone, called through a plug-in).
// There is no SIM and no billing server here: nothing is ever bought, unless a test's own call to
// Purchase says so.
using System.Collections.Generic;

public static class CarrierBilling
{
	static readonly HashSet<int> s_bought = new HashSet<int>();

	/// <summary>The SIM's carrier as the SDK numbers it; 0, none, without a SIM.</summary>
	public static int simCarrier { get; private set; }

	/// <summary>True once the SDK's exit dialog has closed the game.</summary>
	public static bool exited { get; private set; }

	public static bool IsBought(int _item) => s_bought.Contains(_item);

	public static void Purchase(int _item) => s_bought.Add(_item);

	public static void Clear(int _item) => s_bought.Remove(_item);

	public static void Exit() => exited = true;
}
