/*
 * xUnit tests that each start the game in a separate process through RunningGame, press the mouse
 * with xdotool and check the game's behaviour. They check two things: the per-frame "y gameover"
 * lines the text window prints, and the game's static fields read on demand. Each test waits with
 * Until for a state to appear, then asserts on the frames or fields collected so far. Screen y
 * grows downward, so the bird is falling while its y rises and climbing while its y drops.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class GameTests
{
    /// <summary>The rises of the bird, one a run of frames in which its y falls.</summary>
    private static int[] Rises(int[] ys)
    {
        var rises = new List<int>();
        for (int i = 1; i < ys.Length; i++)
        {
            if (ys[i] < ys[i - 1])
            {
                if (i == 1 || ys[i - 1] >= ys[i - 2])
                {
                    rises.Add(0);
                }
                rises[rises.Count - 1] += ys[i - 1] - ys[i];
            }
        }
        return rises.ToArray();
    }

    [Fact]
    public void WithNoInputTheBirdFallsToTheGroundAndTheRoundEnds()
    {
        using (var game = new RunningGame())
        {
            game.Until(() => game.Frames.Contains("675 true"));
            var frames = game.Frames;
            // The landing frame is the first with y 675, so the frames before it cover the whole
            // fall.
            var landing = Array.FindIndex(frames, frame => frame.StartsWith("675 "));
            Assert.Equal("400 false", frames[0]);
            Assert.Equal("675 true", frames[landing]);
            Assert.All(frames.Take(landing), frame => Assert.EndsWith(" false", frame));
            var ys = game.Ys.Take(landing + 1).ToArray();
            // Each step from one frame to the next must keep or raise y, so the bird never climbs
            // without input.
            Assert.True(ys.Zip(ys.Skip(1), (before, after) => after >= before).All(falls => falls));
        }
    }

    [Fact]
    public void APressJumpsOnceBy66AndAnotherPressAfterAReleaseJumpsAgain()
    {
        using (var game = new RunningGame())
        {
            game.Down();
            game.Until(() => game.Read("hold")[0] == "true");
            // The y at the time the press was seen is the base. Waiting until y is more than 12
            // below it lets the whole rise end before it is measured.
            var pressedAt = game.Ys.Last();
            game.Until(() => game.Ys.Last() > pressedAt + 12);
            Assert.Equal(new[] { 66 }, Rises(game.Ys));
            game.Up();
            game.Until(() => game.Read("hold")[0] == "false");
            game.Press();
            // The second rise must exist and the last frame must already be falling, so the rise
            // is complete before it is compared.
            game.Until(() => Rises(game.Ys).Length == 2 && game.Ys.Last() > game.Ys[game.Ys.Length - 2]);
            Assert.Equal(new[] { 66, 66 }, Rises(game.Ys));
        }
    }

    [Fact]
    public void PressesInQuickSuccessionNeverTakeTheBirdAboveTheCeiling()
    {
        using (var game = new RunningGame())
        {
            // Presses go on until the bird has been near the top (y under 10). Two more presses
            // then test that it stays at 5 or lower on screen.
            game.Until(() =>
            {
                game.Press();
                return game.Ys.Min() < 10;
            });
            game.Press();
            game.Press();
            Assert.True(game.Ys.Min() >= 5);
        }
    }

    [Fact]
    public void PipesMove5PxAFrameThePassedPipeScoresOnceAndAWrappedPipeGetsANewGap()
    {
        using (var game = new RunningGame())
        {
            var seen = new List<string[]>();
            // Each call records pipe 0's x with the score at that moment, so the later asserts can
            // look back over every reading.
            Func<int> pipe = () =>
            {
                seen.Add(game.Read("pipes:0 score"));
                return int.Parse(seen.Last()[0]);
            };
            game.Fly(() => pipe() < 240);
            // While pipe 0 is still right of 240, the score must not yet have risen.
            Assert.All(seen.Where(state => int.Parse(state[0]) > 240), state => Assert.Equal("0", state[1]));
            game.Until(() => game.Number("score") == 1);
            game.Fly(() => pipe() < 140);
            // Flying on until the pipe is left of 140 must not score the same pipe a second time.
            Assert.Equal(1, game.Number("score"));
            game.Fly(() => pipe() > 900);
            var xs = seen.Select(state => int.Parse(state[0])).Distinct().ToArray();
            // Reads can skip frames, so a step between readings may be any multiple of 5. The
            // smallest positive step shows the 5 px move. The jump back up at the wrap is negative
            // and is dropped.
            var steps = xs.Zip(xs.Skip(1), (before, after) => before - after).Where(step => step > 0).ToArray();
            Assert.Equal(5, steps.Min());
            Assert.All(xs, x => Assert.Equal(0, (1024 - x) % 5));
            Assert.InRange(int.Parse(seen.Last()[0]), 1000, 1024);
            // From 1024 at 5 px a frame, the pipe passes x < -100 on this frame, and wraps there.
            const int wrapFrame = (1024 + 100) / 5 + 1;
            game.Until(() => game.Frames.Length > wrapFrame);
            // The new gap value comes from the bird's y on the wrap frame, capped at 600. Example:
            // y 300 gives 768-300=468; y 100 gives 668, which is capped to 600.
            Assert.Equal(Math.Min(600, 768 - game.Ys[wrapFrame]), game.Number("pipes:1"));
        }
    }

    [Fact]
    public void APipeEndsTheRoundInTheAirFreezesThePipesAndTheBirdFallsToTheGround()
    {
        using (var game = new RunningGame())
        {
            // Pressing without steering keeps the bird climbing into a pipe, which ends the round.
            while (game.Read("gameover")[0] == "false")
            {
                game.Press();
            }
            var x = game.Number("pipes:0");
            Assert.InRange(x, 141, 269);
            game.Until(() => game.Frames.Contains("675 true"));
            var hit = game.Frames.First(frame => frame.EndsWith(" true"));
            // The first frame showing gameover true must come before the bird reaches 675, so the
            // round ended in the air.
            Assert.True(int.Parse(hit.Split(' ')[0]) < 675);
            // After the bird has landed, pipe 0 is still at the x read when the round ended, so
            // the pipes stopped moving.
            Assert.Equal(x, game.Number("pipes:0"));
        }
    }

    [Fact]
    public void APressOnTheGameOverScreenStartsTheRoundAgain()
    {
        using (var game = new RunningGame())
        {
            game.Fly(() => game.Number("score") == 1);
            game.Until(() => game.Frames.Contains("675 true"));
            // Only frames after the landing are searched, so the first frame of the test, "400
            // false", cannot satisfy the wait below.
            var landed = game.Frames.Length;
            game.Down();
            game.Until(() => game.Frames.Skip(landed).Contains("400 false"));
            game.Up();
            var state = game.Read("pipes:0 pipes:2 pipes:4 score getready").Select(int.Parse).ToArray();
            // The frames since the restart are worked out from pipe 0's x. Example: x 1004 gives
            // (1024-1004)/5=4 frames, so pipes 2 and 4 must be at 1344 and 1784 and the score must
            // be 0.
            var frames = (1024 - state[0]) / 5;
            Assert.InRange(frames, 0, 10);
            Assert.Equal(new[] { 1024 - 5 * frames, 1364 - 5 * frames, 1804 - 5 * frames, 0 }, state.Take(4));
            // A read can fall inside a frame, after getready's count and before the pipes' move.
            Assert.InRange(60 - frames - state[4], 0, 1);
        }
    }
}
