/*
 * Steps PlayerPhysicsController at 60 frames per second through the stub Input and checks its
 * label text and velocity; Input's held set is static, so each test releases what it pressed.
 */
using Godot;
using Xunit;

public class PlayerPhysicsControllerTests
{
	private readonly PlayerPhysicsController _player = new() { DebugTextLabel = new Label() };

	private void Frames(int count)
	{
		while (count-- > 0)
			_player._PhysicsProcess(1.0 / 60);
	}

	[Fact]
	public void WalkIsDamped()
	{
		_player.MovementScale = 1;
		Input.ActionPress("move_right");
		Frames(2);
		Input.ActionRelease("move_right");
		// The trailing comma limits the check to the X part, which must be e to the -2 after two
		// frames.
		Assert.Contains($"mv: ({MathF.Exp(-2)},", _player.DebugTextLabel.Text);
	}

	[Fact]
	public void JumpFallAndLand()
	{
		_player.JumpScale = 100;
		_player.MovementDecay = 0;
		Input.ActionPress("jump");
		Input.ActionPress("move_right");
		Frames(1);
		Assert.Equal(9.8f - 100, _player.Velocity.Y);
		Frames(2);
		Input.ActionRelease("jump");
		Input.ActionRelease("move_right");
		var jump = -10 * MathF.Exp(-2 / 60f);
		Assert.Equal($"grounded: False\nmv: (1, {9.8f + jump})\njumpStrength: {jump}\ntimeInFlight: {1 / 60f}", _player.DebugTextLabel.Text);
		Frames(40);
		Assert.Equal(0, _player.Velocity.Y);
	}
}
