/// <summary>
/// Runs a side-scrolling jump game in the Small Basic graphics window. A text glyph falls under
/// constant gravity, each fresh left-click kicks it upward, and three pipe pairs scroll left with a
/// gap it must fit through. All state lives in static Primitive fields that _Main initialises and
/// then changes inside one busy loop, where only every 80th pass draws a frame. Each frame clears
/// the window and moves the glyph; unless the game is over, it also scrolls and respawns pipes,
/// tests collisions, counts passed pipes and reads the mouse. It then draws the pipes, clamps the
/// glyph to the floor and ceiling, and draws the glyph. Hitting a pipe sets gameover and the glyph
/// keeps falling, and a click once it lies on the floor restores every starting value.
/// </summary>
internal sealed class _SmallBasicProgram
{
    /// <summary>
    /// Busy-loop counter: each pass of the main loop adds one, a frame runs only when it equals
    /// tick, and the frame then sets it back to 0.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive ticker;
    /// <summary>
    /// Passes of the main loop per drawn frame, so the frame rate depends on how long one pass
    /// takes, including its text window output.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive tick;
    private static Microsoft.SmallBasic.Library.Primitive mousex;
    private static Microsoft.SmallBasic.Library.Primitive mousey;
    private static Microsoft.SmallBasic.Library.Primitive @false;
    private static Microsoft.SmallBasic.Library.Primitive @true;
    /// <summary>
    /// Set when a jump is taken and cleared only while the left button is up, so holding the button
    /// down gives one jump, not one per frame.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive hold;
    /// <summary>
    /// Becomes "true" when the glyph hits a pipe or the floor; while set, pipes, ground, score and
    /// mouse input stop updating, but gravity and drawing go on.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive gameover;
    /// <summary>
    /// Vertical speed in pixels per frame, positive downward; gravity adds 1 every frame and a jump
    /// sets it to -12.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive yspeed;
    /// <summary>
    /// Index 0 is the glyph's x (240, never changed), index 1 its top y, index 2 the text drawn as
    /// the glyph. Collision treats it as a box 30 wide and 48 tall.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive movieclip;
    /// <summary>
    /// Three pipes stored as pairs: indexes 0, 2 and 4 hold the left x of a 100-wide column, and
    /// the following odd index holds the centre y of its 160-pixel gap (80 above and below).
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive pipes;
    /// <summary>
    /// Ground stripe phase from 0 to 48; the stripe is drawn at x equal to -5 times this value.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive groundoffset;
    private static Microsoft.SmallBasic.Library.Primitive score;
    /// <summary>
    /// One flag per pipe (index 0, 1, 2 for the pipes at 0, 2, 4): set when the glyph passes that
    /// pipe so it scores once, cleared when the pipe respawns.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive pipepass;
    private static Microsoft.SmallBasic.Library.Primitive movespeed;
    /// <summary>
    /// Frames left in which the "Get Ready!" text and the Korean click-to-jump hint are shown; the
    /// game already runs underneath them.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive getready;
    /// <summary>
    /// Defines the entry point of the program.
    /// </summary>
    internal static void _Main()
    {
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        ticker = 0;
        tick = 80;
        Microsoft.SmallBasic.Library.GraphicsWindow.Width = 1024;
        Microsoft.SmallBasic.Library.GraphicsWindow.Height = 768;
        Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = 48;
        mousex = Microsoft.SmallBasic.Library.Mouse.MouseX - Microsoft.SmallBasic.Library.GraphicsWindow.Left;
        mousey = Microsoft.SmallBasic.Library.Mouse.MouseY - Microsoft.SmallBasic.Library.GraphicsWindow.Top;
        @false = "false";
        @true = "true";
        hold = @false;
        gameover = @false;
        yspeed = 0;
        // The glyph starts at (240, 400) with no vertical speed.
        movieclip = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(240, movieclip, 0);
        movieclip = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(400, movieclip, 1);
        movieclip = Microsoft.SmallBasic.Library.Primitive.SetArrayValue("ÿ", movieclip, 2);
        pipes = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(1024, pipes, 0);
        // The first gap centre mirrors the glyph's height: 768 - 400 = 368. The cap of 600 keeps
        // the lower column at least 650 - 600 = 50 pixels tall.
        pipes = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(768 - Microsoft.SmallBasic.Library.Primitive.GetArrayValue(movieclip, 1), pipes, 1);
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 1) > 600)))
        {
            pipes = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(600, pipes, 1);
        }
        // The other two pipes start off screen at 1364 and 1804, 340 and 440 past the first, with
        // fixed gaps at 532 and 120, so the opening three pipes are the same in every game.
        pipes = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(1364, pipes, 2);
        pipes = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(532, pipes, 3);
        pipes = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(1804, pipes, 4);
        pipes = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(120, pipes, 5);
        groundoffset = 0;
        score = 0;
        pipepass = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(@false, pipepass, 0);
        pipepass = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(@false, pipepass, 1);
        pipepass = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(@false, pipepass, 2);
        movespeed = 10;
        getready = 60;
        // Each frame sets ticker back to 0, so this condition holds again afterwards and the loop
        // keeps running while the program is open.
        while (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((ticker < tick)))
        {
            ticker = (ticker + 1);
            mousex = Microsoft.SmallBasic.Library.Mouse.MouseX - Microsoft.SmallBasic.Library.GraphicsWindow.Left;
            mousey = Microsoft.SmallBasic.Library.Mouse.MouseY - Microsoft.SmallBasic.Library.GraphicsWindow.Top;
            // The text window is rewritten on every pass, not only per frame, and shows ticker,
            // the glyph's y and gameover.
            Microsoft.SmallBasic.Library.TextWindow.Clear();
            Microsoft.SmallBasic.Library.TextWindow.WriteLine(ticker);
            Microsoft.SmallBasic.Library.TextWindow.WriteLine(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(movieclip, 1));
            Microsoft.SmallBasic.Library.TextWindow.WriteLine(gameover);
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((ticker == tick)))
            {
                // The window is redrawn from scratch each frame, so everything visible must be
                // drawn again below.
                Microsoft.SmallBasic.Library.GraphicsWindow.Clear();
                // The glyph moves by the current speed before gravity is added at the end of the
                // frame. After a jump sets -12, the frame-end +1 makes the next move -11, so it
                // rises 11 + 10 + ... + 1 = 66 pixels before falling.
                movieclip = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(movieclip, 1) + yspeed), movieclip, 1);
                if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((gameover == @false)))
                {
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((getready > 0)))
                    {
                        getready = (getready - 1);
                        Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText((-128 + (1024 / 2)), 200, (1024 + 48), "Get Ready!");
                        Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText((-192 + (1024 / 2)), 350, (1024 + 48), "클릭하면 점프합니다.");
                    }
                    // Each pipe moves 5 pixels left. Once its left edge is below -100 the 100-wide
                    // column is fully off screen, so it returns to 1024, its pass flag clears and
                    // its gap is recentred from the glyph's current y. For example, y 500 gives
                    // 268, while y 100 gives 668, which is capped to 600.
                    pipes = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 0) - 5), pipes, 0);
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 0) < -100)))
                    {
                        pipes = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(1024, pipes, 0);
                        pipepass = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(@false, pipepass, 0);
                        pipes = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(768 - Microsoft.SmallBasic.Library.Primitive.GetArrayValue(movieclip, 1), pipes, 1);
                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 1) > 600)))
                        {
                            pipes = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(600, pipes, 1);
                        }
                    }
                    // Same scroll and respawn for the second pipe, using gap index 3 and pass flag
                    // 1.
                    pipes = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 2) - 5), pipes, 2);
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 2) < -100)))
                    {
                        pipes = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(1024, pipes, 2);
                        pipepass = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(@false, pipepass, 1);
                        pipes = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(768 - Microsoft.SmallBasic.Library.Primitive.GetArrayValue(movieclip, 1), pipes, 3);
                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 3) > 600)))
                        {
                            pipes = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(600, pipes, 3);
                        }
                    }
                    // Same scroll and respawn for the third pipe, using gap index 5 and pass flag
                    // 2.
                    pipes = Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 4) - 5), pipes, 4);
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 4) < -100)))
                    {
                        pipes = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(1024, pipes, 4);
                        pipepass = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(@false, pipepass, 2);
                        pipes = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(768 - Microsoft.SmallBasic.Library.Primitive.GetArrayValue(movieclip, 1), pipes, 5);
                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 5) > 600)))
                        {
                            pipes = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(600, pipes, 5);
                        }
                    }
                    // The glyph (x 240 to 270) overlaps the column (x to x + 100) when the pipe x
                    // lies between 140 and 270. Inside that range it is a hit if its top is above
                    // gap - 80 or its bottom (y + 48) is below gap + 80. For a gap at 368, the
                    // safe y runs from 288 to 400.
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(movieclip, 0) + 30) > Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 0))))
                    {
                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(movieclip, 0) < (Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 0) + 100))))
                        {
                            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(movieclip, 1) < (Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 1) - 80))))
                            {
                                gameover = @true;
                            }
                            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(movieclip, 1) + 48) > (Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 1) + 80))))
                            {
                                gameover = @true;
                            }
                        }
                    }
                    // Same collision test against the second pipe and its gap at index 3.
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(movieclip, 0) + 30) > Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 2))))
                    {
                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(movieclip, 0) < (Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 2) + 100))))
                        {
                            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(movieclip, 1) < (Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 3) - 80))))
                            {
                                gameover = @true;
                            }
                            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(movieclip, 1) + 48) > (Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 3) + 80))))
                            {
                                gameover = @true;
                            }
                        }
                    }
                    // Same collision test against the third pipe and its gap at index 5.
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(movieclip, 0) + 30) > Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 4))))
                    {
                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(movieclip, 0) < (Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 4) + 100))))
                        {
                            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(movieclip, 1) < (Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 5) - 80))))
                            {
                                gameover = @true;
                            }
                            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(movieclip, 1) + 48) > (Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 5) + 80))))
                            {
                                gameover = @true;
                            }
                        }
                    }
                    // A point is scored as soon as the column's left edge moves left of the
                    // glyph's x, while they still overlap. The pass flag keeps it to one point
                    // until that pipe respawns.
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(movieclip, 0) > Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 0))))
                    {
                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipepass, 0) == @false)))
                        {
                            pipepass = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(@true, pipepass, 0);
                            score = (score + 1);
                        }
                    }
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(movieclip, 0) > Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 2))))
                    {
                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipepass, 1) == @false)))
                        {
                            pipepass = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(@true, pipepass, 1);
                            score = (score + 1);
                        }
                    }
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(movieclip, 0) > Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 4))))
                    {
                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipepass, 2) == @false)))
                        {
                            pipepass = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(@true, pipepass, 2);
                            score = (score + 1);
                        }
                    }
                    // The phase runs 0 to 48 and then wraps, so the stripe slides left 5 pixels
                    // per frame up to 240 pixels and then jumps back.
                    groundoffset = (groundoffset + 1);
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((groundoffset > 48)))
                    {
                        groundoffset = 0;
                    }
                    Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText((groundoffset * -5), 675, (1024 + (48 * 7)), "-----------------------------------------------------------------------------------");
                    // The score is drawn at a large size, and the size is then restored to 48,
                    // which the other text on the screen uses.
                    Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = 96;
                    Microsoft.SmallBasic.Library.GraphicsWindow.FontName = "OCR A Extended";
                    Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText((-96 + (1024 / 2)), 100, (1024 + 48), score);
                    Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = 48;
                    // A jump needs the button down while hold is clear; hold stays set until a
                    // frame sees the button up, so a held button is not a new press.
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Mouse.IsLeftButtonDown))
                    {
                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((hold == @false)))
                        {
                            yspeed = -12;
                            hold = @true;
                        }
                    }
                    else
                    {
                        hold = @false;
                    }
                }
                else
                {
                    // After a hit, ground and score are still drawn, but groundoffset does not
                    // advance, so the stripe stops moving.
                    Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText((groundoffset * -5), 675, (1024 + (48 * 7)), "-----------------------------------------------------------------------------------");
                    Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = 96;
                    Microsoft.SmallBasic.Library.GraphicsWindow.FontName = "OCR A Extended";
                    Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText((-96 + (1024 / 2)), 100, (1024 + 48), score);
                    Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = 48;
                }
                // Both states draw all pipes. The upper column spans from y 0 to gap - 80, and the
                // lower one starts at gap + 80 with height 650 - gap, so it always ends at y 730.
                Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 0), 0, 100, (Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 1) - 80));
                Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 0), (Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 1) + 80), 100, (650 - Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 1)));
                Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 2), 0, 100, (Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 3) - 80));
                Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 2), (Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 3) + 80), 100, (650 - Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 3)));
                Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 4), 0, 100, (Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 5) - 80));
                Microsoft.SmallBasic.Library.GraphicsWindow.DrawRectangle(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 4), (Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 5) + 80), 100, (650 - Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 5)));
                // Gravity: the speed grows by 1 each frame, with no upper limit other than the
                // floor clamp below.
                yspeed = (yspeed + 1);
                // The floor is at y 675: the glyph is clamped there, stops and ends the game.
                // Because y is set to 675, the condition fails after one pass, so this loop acts
                // as an if. The restart click is read only here.
                while (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(movieclip, 1) > 675)))
                {
                    movieclip = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(675, movieclip, 1);
                    yspeed = 0;
                    gameover = @true;
                    // Switches to a font for the Korean game-over and click-to-retry lines drawn
                    // below.
                    Microsoft.SmallBasic.Library.GraphicsWindow.FontName = "휴먼아미체";
                    Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText((-128 + (1024 / 2)), 200, (1024 + 48), "게임 오버...");
                    Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText((-192 + (1024 / 2)), 350, (1024 + 48), "다시 하려면 클릭!");
                    // A click restores every starting value; ticker is not touched here because
                    // the frame end resets it anyway. Since hold is cleared while the button is
                    // still down, the next frame's input check sees a press and the glyph jumps at
                    // once. The rest of this frame draws the glyph at its restored position.
                    if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Mouse.IsLeftButtonDown))
                    {
                        hold = @false;
                        gameover = @false;
                        yspeed = 0;
                        movieclip = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(240, movieclip, 0);
                        movieclip = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(400, movieclip, 1);
                        movieclip = Microsoft.SmallBasic.Library.Primitive.SetArrayValue("ÿ", movieclip, 2);
                        pipes = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(1024, pipes, 0);
                        pipes = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(768 - Microsoft.SmallBasic.Library.Primitive.GetArrayValue(movieclip, 1), pipes, 1);
                        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(pipes, 1) > 600)))
                        {
                            pipes = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(600, pipes, 1);
                        }
                        pipes = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(1364, pipes, 2);
                        pipes = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(532, pipes, 3);
                        pipes = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(1804, pipes, 4);
                        pipes = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(120, pipes, 5);
                        groundoffset = 0;
                        score = 0;
                        pipepass = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(@false, pipepass, 0);
                        pipepass = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(@false, pipepass, 1);
                        pipepass = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(@false, pipepass, 2);
                        getready = 60;
                    }
                }
                // Ceiling: a y below 5 becomes 6 in a single pass. The upward speed is kept, so
                // the glyph stays pinned there until gravity turns it around.
                while (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((Microsoft.SmallBasic.Library.Primitive.GetArrayValue(movieclip, 1) < 5)))
                {
                    movieclip = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(6, movieclip, 1);
                }
                // The glyph text is drawn in a symbol font at the glyph's position in a 50-wide
                // box. The font is then switched back so the next frame's text does not use the
                // symbols.
                Microsoft.SmallBasic.Library.GraphicsWindow.FontName = "Webdings";
                Microsoft.SmallBasic.Library.GraphicsWindow.DrawBoundText(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(movieclip, 0), Microsoft.SmallBasic.Library.Primitive.GetArrayValue(movieclip, 1), 50, Microsoft.SmallBasic.Library.Primitive.GetArrayValue(movieclip, 2));
                Microsoft.SmallBasic.Library.GraphicsWindow.FontName = "Arial";
                // Restarting the count makes the next frame wait another 80 passes.
                ticker = 0;
            }
        }
        Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }
}
