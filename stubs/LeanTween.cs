// Stand-in for the LeanTween tweening library: a small working replacement for the one call the game
// makes, moving an LTRect's corner over time in the host's frame loop.
using System;
using System.Collections.Generic;
using UnityEngine;

public class LTRect
{
	public Rect rect;

	public LTRect(float x, float y, float width, float height) => rect = new Rect(x, y, width, height);
}

public enum LeanTweenType { linear, easeOutQuad }

public class LeanTween
{
	class Move
	{
		public LTRect target;
		public Vector2 from, to;
		public float time, elapsed;
		public bool easeOutQuad;
	}

	static readonly List<Move> moves = new List<Move>();

	/// <summary>
	/// Moves the rect's corner to that point over that time; the options may name an "ease".
	/// </summary>
	public static void move(LTRect ltRect, Vector2 to, float time, object[] optional)
	{
		int ease = Array.IndexOf(optional, "ease");
		moves.Add(new Move { target = ltRect, from = new Vector2(ltRect.rect.x, ltRect.rect.y), to = to, time = time, easeOutQuad = ease >= 0 && LeanTweenType.easeOutQuad.Equals(optional[ease + 1]) });
	}

	internal static void Step()
	{
		foreach (Move move in moves.ToArray())
		{
			move.elapsed += Time.deltaTime;
			float t = move.time <= 0 ? 1 : Math.Min(1, move.elapsed / move.time);
			float e = move.easeOutQuad ? t * (2 - t) : t;
			move.target.rect.x = t >= 1 ? move.to.x : move.from.x + (move.to.x - move.from.x) * e;
			move.target.rect.y = t >= 1 ? move.to.y : move.from.y + (move.to.y - move.from.y) * e;
			if (t >= 1)
				moves.Remove(move);
		}
	}

	internal static void Reset() => moves.Clear();
}
