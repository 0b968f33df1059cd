// Stands in for the Godot 4 engine, which can't run here.
global using Mathf = System.MathF;

namespace Godot;

public class ExportAttribute : Attribute;

public record struct Vector2(float X, float Y)
{
	public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.X + b.X, a.Y + b.Y);
	public override string ToString() => $"({X}, {Y})";
}

public class Label
{
	public string Text { get; set; }
}

public static class Input
{
	private static readonly HashSet<string> _held = [];
	public static void ActionPress(string action) => _held.Add(action);
	public static void ActionRelease(string action) => _held.Remove(action);
	public static float GetActionStrength(string action) => _held.Contains(action) ? 1 : 0;
	public static float GetAxis(string negative, string positive) => GetActionStrength(positive) - GetActionStrength(negative);
}

public class CharacterBody2D
{
	// y over a floor at 0, y down; a move takes 1/60 s.
	private float _y;
	public Vector2 Velocity { get; set; }
	public bool IsOnFloor() => _y == 0;
	/// <summary>
	/// Unlike Godot's MoveAndSlide, which collides with scene bodies and slides along them, this
	/// ignores X and only clamps Y at the floor.
	/// </summary>
	public void MoveAndSlide()
	{
		_y = MathF.Min(_y + Velocity.Y / 60, 0);
		if (_y == 0)
			Velocity = Velocity with { Y = 0 };
	}

	public virtual void _PhysicsProcess(double delta)
	{
	}

	public virtual void _Process(double delta)
	{
	}
}
