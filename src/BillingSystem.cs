using UnityEngine;

/// <summary>
/// One-time items bought through the carrier billing SDK, and the SIM's carrier.
/// </summary>
public class BillingSystem
{
	// one-time items:
	public const int BIT_UNLOCK_FULL_GAME = 0;
	public const int BIT_UNLOCK_PLANE_FLAME = 1;
	public const int BIT_UNLOCK_PLANE_FIREBALL = 2;
	public const int BIT_DOUBLE_COINS = 3;

	public static BillingSystemCarrier s_carrier = BillingSystemCarrier.BSC_NONE;
	/// <summary>
	/// This build bills through the carrier's own SDK, not the 3-net one.
	/// </summary>
	public static bool s_3net = false;

	/// <summary>
	/// Indexed by BillingSystemCarrier.
	/// </summary>
	static string[] s_carrier_short_names = { "none", "cm", "cu", "ct", "ct189", "3net" };

	public static void Init()
	{
		s_carrier = (BillingSystemCarrier)CarrierBilling.simCarrier;
	}

	public static bool IsBought(int _item)
	{
		return CarrierBilling.IsBought(_item);
	}

	public static void DebugClearOneTimeItem(int _item)
	{
		CarrierBilling.Clear(_item);
	}

	public static string GetCarrierShortName()
	{
		return s_carrier_short_names[(int)s_carrier];
	}

	public static void ExitApp()
	{
		CarrierBilling.Exit();
		Application.Quit();
	}
}
