/*
 * Drives Host.Run with scripted input lines and checks the printed scene lines and per-frame car
 * lines.
 */
using System.IO;
using Xunit;

public class HostTests
{
    static string[] Play(params string[] lines)
    {
        var output = new StringWriter();
        Host.Run(new StringReader(string.Join("\n", lines)), output);
        return output.ToString().TrimEnd().Split('\n');
    }

    [Fact]
    public void Solo_car_speeds_up_brakes_and_turns_both_ways()
    {
        Assert.Equal(new[] { "scene 0", "scene 1",
            "speed 0 maxed False turn 0", "speed 20 maxed False turn 10",
            "speed 40 maxed False turn 10", "speed 30 maxed False turn 0" },
            Play("Solo", "UpArrow", "UpArrow RightArrow", "DownArrow", "LeftArrow"));
    }

    [Fact]
    public void UpArrow_adds_nothing_once_speed_is_read_over_40()
    {
        // Six frames print 0, 20, 40, 60, 80, 80; the slice skips the two scene lines and the
        // first two frames.
        Assert.Equal(new[] { "speed 40 maxed False turn 0", "speed 60 maxed True turn 0",
            "speed 80 maxed True turn 0", "speed 80 maxed True turn 0" },
            Play("Solo", "UpArrow", "UpArrow", "UpArrow", "UpArrow", "UpArrow", "UpArrow")[4..]);
    }

    [Fact]
    public void Quit_goes_back_one_scene_and_Desktop_ends_the_run()
    {
        // Desktop in the menu ends the run, so the last Solo is never read.
        Assert.Equal(new[] { "scene 0", "scene 1", "scene 0" }, Play("Solo", "Quit", "Desktop", "Solo"));
    }

    [Fact]
    public void Multiplayer_steers_only_this_clients_car()
    {
        // Each frame prints two lines, this client's car first since Run adds it first; only that
        // car gains speed.
        Assert.Equal(new[] { "scene 0", "scene 2",
            "speed 0 maxed False turn 0", "speed 0 maxed False turn 0",
            "speed 20 maxed False turn 0", "speed 0 maxed False turn 0" },
            Play("Multipalyer", "UpArrow", "UpArrow"));
    }
}
