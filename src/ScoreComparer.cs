using UnityEngine;
using System.Collections;

/// <summary>
/// Sorts PlayerScoreData with the highest score first.
/// </summary>
public class ScoreComparer : IComparer
{
	public int Compare(object _a, object _b)
	{
		return (_b as PlayerScoreData).score.CompareTo((_a as PlayerScoreData).score);
	}
}
