// Does the engine's part: its main loop on standard input.
using Godot;

var player = new PlayerPhysicsController { DebugTextLabel = new Label() };
string[] held = [];
while (Console.ReadLine() is string line)
{
	Array.ForEach(held, Input.ActionRelease);
	held = line.Split(' ');
	Array.ForEach(held, Input.ActionPress);
	player._PhysicsProcess(1.0 / 60);
	Console.WriteLine($"{player.DebugTextLabel.Text}\nvelocity: {player.Velocity}\n");
}
