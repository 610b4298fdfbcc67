/*
 * Form1 is tested by setting its controls and clicking its buttons, each test inside a new temp
 * working directory where Form1 keeps settings.xml. While each test runs, a WinForms timer closes
 * every other open form and records it in boxes, so tests can count the message boxes shown. Pump
 * runs the message loop until a condition holds or time runs out, which is what lets timers and
 * deferred calls fire. The run tests start the recorder.exe and game.exe under StandIns, which
 * append their own names to starts.log, so the log records the start order; EndStandIns then kills
 * any such process not running before.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DxToryCrashFixGUI;
using Xunit;

// settings.xml lives in the working directory, which the whole process shares: one class, run in turn.
public class Form1Tests : IDisposable
{
    /// <summary>
    /// Climbs four levels from the test output folder into the built StandIn output; the run tests
    /// need recorder.exe and game.exe there.
    /// </summary>
    static readonly string StandIns = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/StandIn/bin"));
    readonly string oldDirectory = Directory.GetCurrentDirectory();
    readonly string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    /// <summary>
    /// HashSet.Add returns false for a form already seen, so a box that stays open over several
    /// ticks is closed once and counted once.
    /// </summary>
    readonly HashSet<Form> boxes = new HashSet<Form>();
    /// <summary>
    /// A WinForms timer ticks only while messages are pumped, which includes the modal loop a
    /// message box runs, so a box shown inside PerformClick is still closed and the click returns.
    /// </summary>
    readonly System.Windows.Forms.Timer dismiss = new System.Windows.Forms.Timer { Interval = 100 };

    public Form1Tests()
    {
        Directory.CreateDirectory(directory);
        // Set before any Form1 is made, so settings.xml and starts.log land in the empty folder;
        // started processes inherit this directory too.
        Directory.SetCurrentDirectory(directory);
        // Closes every message box, wherever it was shown from.
        dismiss.Tick += (s, e) =>
        {
            // ToArray copies the list first because closing forms changes Application.OpenForms;
            // BeginInvoke defers Close to the form's own queue.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is Form1)).ToArray())
                if (boxes.Add(f)) f.BeginInvoke(new MethodInvoker(f.Close));
        };
        dismiss.Start();
    }

    public void Dispose()
    {
        dismiss.Dispose();
        // Restored first so the temp folder is no longer the working directory when it is deleted.
        Directory.SetCurrentDirectory(oldDirectory);
        Directory.Delete(directory, true);
    }

    static Form1 Open()
    {
        // Shown rather than only built, so it has a handle and appears in Application.OpenForms
        // while Pump runs the loop.
        Form1 form = new Form1();
        form.Show();
        return form;
    }

    /// <summary>
    /// Looks only at direct children by Name; an unknown name yields null.
    /// </summary>
    static T Get<T>(Form1 form, string name) where T : Control => (T)form.Controls[name];

    /// <summary>
    /// done() is checked once more after the loop, so a condition met on the last pass still
    /// counts; at the default 10000 ms and 20 ms sleeps that is about 500 passes.
    /// </summary>
    static bool Pump(Func<bool> done, int milliseconds = 10000)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done() && watch.ElapsedMilliseconds < milliseconds)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        return done();
    }

    static void Save(string program, string gta)
    {
        // Written by hand to fix the exact shape: an empty value becomes a self-closing element,
        // the form the first test expects Form1 to write.
        File.WriteAllText("settings.xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Locations>\n"
            + (gta == "" ? "  <GTA_Location />\n" : "  <GTA_Location>" + gta + "</GTA_Location>\n")
            + (program == "" ? "  <Program_Location />\n" : "  <Program_Location>" + program + "</Program_Location>\n")
            + "</Locations>\n");
    }

    [Fact]
    public void FirstStartWritesBothLocationsEmpty()
    {
        using (Form1 form = Open())
        {
            Assert.Equal("", Get<TextBox>(form, "tbProgram").Text);
            Assert.Equal("", Get<TextBox>(form, "tbGTA").Text);
        }
        // The second open reads the file the first left, so empty boxes here show that empty
        // values survive a round trip.
        using (Form1 form = Open())
        {
            Assert.Equal("", Get<TextBox>(form, "tbProgram").Text);
            Assert.Equal("", Get<TextBox>(form, "tbGTA").Text);
        }
        string xml = File.ReadAllText("settings.xml");
        Assert.Contains("<GTA_Location />", xml);
        Assert.Contains("<Program_Location />", xml);
    }

    [Theory]
    [InlineData("/opt/recorder.exe", "/opt/game.exe")]
    [InlineData("/opt/recorder.exe", "")]
    [InlineData("", "/opt/game.exe")]
    public void LaterStartFillsBothBoxes(string program, string gta)
    {
        Save(program, gta);
        using (Form1 form = Open())
        {
            Assert.Equal(program, Get<TextBox>(form, "tbProgram").Text);
            Assert.Equal(gta, Get<TextBox>(form, "tbGTA").Text);
        }
    }

    [Fact]
    public void SaveLocationsKeepsBothForTheNextStart()
    {
        string program = Path.Combine(directory, "recorder.exe");
        // An empty file is enough for the program path to name an existing file.
        File.WriteAllText(program, "");
        using (Form1 form = Open())
        {
            Get<TextBox>(form, "tbProgram").Text = program;
            Get<TextBox>(form, "tbGTA").Text = "steam://rungameid/271590";
            Get<Button>(form, "btnSaveLocations").PerformClick();
        }
        // The save shows exactly one message box.
        Assert.Single(boxes);
        using (Form1 form = Open())
        {
            Assert.Equal(program, Get<TextBox>(form, "tbProgram").Text);
            Assert.Equal("steam://rungameid/271590", Get<TextBox>(form, "tbGTA").Text);
        }
    }

    [Theory]
    [InlineData("", "game.exe")]
    [InlineData("missing.exe", "game.exe")]
    [InlineData("recorder.exe", "missing.exe")]
    public void SaveLocationsRefusesAnEmptyBoxOrAMissingFile(string program, string gta)
    {
        File.WriteAllText("recorder.exe", "");
        File.WriteAllText("game.exe", "");
        // Old values that differ from every case, so any write would change the file compared
        // below.
        Save("old.exe", "");
        string before = File.ReadAllText("settings.xml");
        using (Form1 form = Open())
        {
            Get<TextBox>(form, "tbProgram").Text = program;
            Get<TextBox>(form, "tbGTA").Text = gta;
            Get<Button>(form, "btnSaveLocations").PerformClick();
        }
        Assert.Single(boxes);
        Assert.Equal(before, File.ReadAllText("settings.xml"));
    }

    [Fact]
    public void ZeroMinutesGiveAtLeastTwentySeconds()
    {
        using (Form1 form = Open())
        {
            NumericUpDown minutes = Get<NumericUpDown>(form, "numMinutes");
            NumericUpDown seconds = Get<NumericUpDown>(form, "numSeconds");
            // Going to 1 first makes the drop to 0 a real change; 5 lies below 20, so the seconds
            // must be raised to the new Minimum.
            minutes.Value = 1;
            seconds.Value = 5;
            minutes.Value = 0;
            Assert.Equal(20, seconds.Value);
            Assert.Equal(20, seconds.Minimum);
        }
    }

    /// <summary>
    /// Ids are compared rather than Process objects, which are separate instances from each call.
    /// </summary>
    static int[] StandInIds() => Process.GetProcessesByName("game").Concat(Process.GetProcessesByName("recorder")).Select(p => p.Id).ToArray();

    static void EndStandIns(int[] before)
    {
        // Only ids absent from the snapshot are killed, so copies running before the test are left
        // alone.
        foreach (int id in StandInIds().Except(before))
            Process.GetProcessById(id).Kill();
    }

    static Form1 StartWithStandIns(int seconds, string program = null, string gta = null)
    {
        Form1 form = Open();
        // Null takes the default; a value replaces one path, such as the rungameid address.
        Get<TextBox>(form, "tbProgram").Text = program ?? Path.Combine(StandIns, "recorder.exe");
        Get<TextBox>(form, "tbGTA").Text = gta ?? Path.Combine(StandIns, "game.exe");
        // Below the 20-second rule, so that a run takes a second.
        Get<NumericUpDown>(form, "numSeconds").Minimum = 1;
        Get<NumericUpDown>(form, "numSeconds").Value = seconds;
        // With cbClose checked a finished run disposes the form, which the first run test waits
        // for.
        Get<CheckBox>(form, "cbClose").Checked = true;
        Get<Button>(form, "btnStart").PerformClick();
        return form;
    }

    static string[] Starts() => File.Exists("starts.log") ? File.ReadAllLines("starts.log") : new string[0];

    [Fact]
    public void StartKillsTheProgramStartsTheGameThenTheProgramAndCloses()
    {
        int[] before = StandInIds();
        // Started before the run so the run has to end it; its line is the first in starts.log.
        Process earlier = Process.Start(Path.Combine(StandIns, "recorder.exe"));
        try
        {
            Assert.True(Pump(() => Starts().Length == 1));
            Form1 form = StartWithStandIns(1);
            TextBox program = Get<TextBox>(form, "tbProgram");
            Label time = Get<Label>(form, "lblTime");
            Assert.False(program.Enabled);
            bool counted = false;
            // counted |= stays true once the countdown text is seen, since the label may change
            // before the form is disposed; e.g. an early pass sets counted, a later pass finds
            // IsDisposed.
            Assert.True(Pump(() => (counted |= time.Text.StartsWith("Time till program start")) && form.IsDisposed));
            Assert.True(Pump(() => Starts().Length == 3));
            Assert.True(earlier.HasExited);
            // Earlier recorder, then the game, then the recorder again after the countdown.
            Assert.Equal(new[] { "recorder.exe", "game.exe", "recorder.exe" }, Starts());
            Assert.True(program.Enabled);
        }
        finally
        {
            EndStandIns(before);
        }
    }

    [Fact]
    public void StopDuringTheCountdownLeavesTheProgramNotStarted()
    {
        int[] before = StandInIds();
        try
        {
            using (Form1 form = StartWithStandIns(30))
            {
                Button start = Get<Button>(form, "btnStart");
                // Waits for the game to start, then a second click on Start stops the 30-second
                // countdown.
                Assert.True(Pump(() => Starts().Length == 1));
                start.PerformClick();
                // The button text returning to "Start" marks the run as over.
                Assert.True(Pump(() => start.Text == "Start"));
                Assert.Single(boxes);
                Assert.Equal(new[] { "game.exe" }, Starts());
                // No recorder started after the stop.
                Assert.Empty(Process.GetProcessesByName("recorder").Select(p => p.Id).Except(before));
                Assert.True(Get<TextBox>(form, "tbProgram").Enabled);
                Assert.False(form.IsDisposed);
            }
        }
        finally
        {
            EndStandIns(before);
        }
    }

    // Under Mono a steam address does not start: the run ends as cancelled and the window stays open.
    [Theory]
    [InlineData(null, "steam://rungameid/271590", new string[0])]
    [InlineData("steam://rungameid/271590", null, new[] { "game.exe" })]
    public void AGameOrProgramThatDoesNotStartEndsTheRun(string program, string gta, string[] starts)
    {
        int[] before = StandInIds();
        try
        {
            using (Form1 form = StartWithStandIns(1, program, gta))
            {
                Assert.True(Pump(() => Get<Button>(form, "btnStart").Text == "Start"));
                // Two message boxes, one more than a stop shows.
                Assert.Equal(2, boxes.Count);
                // In the first case the game address does not start, so nothing is logged; in the
                // second the game starts and the program address fails.
                Assert.Equal(starts, Starts());
                Assert.True(Get<TextBox>(form, "tbProgram").Enabled);
                Assert.False(form.IsDisposed);
            }
        }
        finally
        {
            EndStandIns(before);
        }
    }
}
