/*
 * Each physics frame, reads move and jump input, weakens it while airborne and as flight time or
 * horizontal speed grow, then adds it and a fixed downward gravity term to the velocity before
 * moving.
 */
using Godot;

public partial class PlayerPhysicsController : CharacterBody2D
{
	[Export] public float FloatingMovePenalty { get; set; } = 0.1f;
	[Export] public float FloatingJumpPenalty { get; set; } = 0.1f;
	[Export] public float JumpStrengthDecay { get; set; } = 2f;
	[Export] public float MovementDecay { get; set; } = 2f;
	[Export] public float MovementScale { get; set; } = 10;
	[Export] public float JumpScale { get; set; } = 12;
	[Export] public Label DebugTextLabel { get; set; }
	[Export] public float Gravity { get; set; } = 9.8f;
	private float _timeInFlight = 0;
	
	public override void _PhysicsProcess(double delta)
	{
		var moveStrength = Input.GetAxis("move_left", "move_right") * MovementScale;
		var upStrength = Input.GetAxis("look_up", "look_down");
		var jumpStrength = -Input.GetActionStrength("jump") * JumpScale;
		var grounded = IsOnFloor();

		if (!grounded)
		{
			moveStrength *= FloatingMovePenalty;
			jumpStrength *= FloatingJumpPenalty;
		}

		// Jump strength is negative (upward in Godot's y-down space), so only a grounded jump
		// press restarts the flight timer.
		if (grounded && jumpStrength < 0)
			_timeInFlight = 0;

		// With decay 2 and 0.5 s in flight, the jump is scaled by e^-1 ≈ 0.37.
		jumpStrength *= Mathf.Exp(-JumpStrengthDecay * _timeInFlight);
		// Input fades as speed rises: at |Velocity.X| = 1 and decay 2 it keeps about 14%.
		moveStrength *= Mathf.Exp(-MovementDecay * Mathf.Abs(Velocity.X));
		
		Vector2 moveVelocity = new Vector2(moveStrength, Gravity + jumpStrength);
		DebugTextLabel.Text = $"grounded: {grounded}\nmv: {moveVelocity}\njumpStrength: {jumpStrength}\ntimeInFlight: {_timeInFlight}";
		
		// The frame's push is added as is, with no scaling by delta.
		Velocity += moveVelocity;
		MoveAndSlide();
		
		if (!grounded)
			_timeInFlight += (float)delta;
		base._Process(delta);
	}
}
