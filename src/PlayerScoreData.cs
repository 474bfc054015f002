using UnityEngine;

[System.Serializable]
public class PlayerScoreData
{
	public string player_name = string.Empty;
	public int score = 0;
	/// <summary>
	/// Percent of the game completed.
	/// </summary>
	public int completed = 0;
}
