/*
 * Tests for WinTT pages, shortcuts, settings and navigation, run against the stubs. Tasks and
 * launches only write a line, so Output swaps Console.Out to capture it and compares the text. The
 * Info page's colours come from a registry.txt that each test writes and deletes in the current
 * directory. Shortcut pages must print their launch and then throw ExitException from their
 * constructor.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using Sysator.WP7.TestApp.Commands;
using WinTT;
using Xunit;

// The pages and tasks write to the one standard output, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class WinTTTests
{
    /// <summary>
    /// Returns what action wrote. The finally restores the console even when action throws, so a
    /// failing assert doesn't leave later tests writing into this StringWriter.
    /// </summary>
    private static string Output(Action action)
    {
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    // The Text of each TextBlock of a new Info page, in the order of its view: TitleText, VersionText, ContrastColorText, BackgroundColorText.
    private static string[] InfoTexts()
    {
        return new InfoPage().Elements.OfType<TextBlock>().Select(text => text.Text).ToArray();
    }

    [Fact]
    public void InfoPageShowsThemeColoursTitleAndVersion()
    {
        // Themes 1 and 0 get different colours, so the asserts can tell which theme's keys the
        // page read.
        File.WriteAllLines("registry.txt", new[]
        {
            @"LocalMachine\ControlPanel\Themes\CurrentTheme=1",
            @"LocalMachine\ControlPanel\Themes\1\ContrastColor=#FFFFFFFF",
            @"LocalMachine\ControlPanel\Themes\1\PageBackgroundColor=#FF000000",
            @"LocalMachine\ControlPanel\Themes\0\ContrastColor=#FF000001",
            @"LocalMachine\ControlPanel\Themes\0\PageBackgroundColor=#FFFFFFFE",
        });
        try
        {
            Assert.Equal(new[] { "WinTT", "Version: 1.0.0.0", "#FFFFFFFF", "#FF000000" }, InfoTexts());

            // Switching CurrentTheme to 0 must swap the colours, for example ContrastColor then
            // comes from Themes\0 as #FF000001.
            File.WriteAllLines("registry.txt", File.ReadAllLines("registry.txt").Select(line => line.Replace("CurrentTheme=1", "CurrentTheme=0")));
            Assert.Equal(new[] { "WinTT", "Version: 1.0.0.0", "#FF000001", "#FFFFFFFE" }, InfoTexts());

            File.WriteAllLines("registry.txt", File.ReadAllLines("registry.txt").Select(line => line.Replace("CurrentTheme=0", "CurrentTheme=2")));
            // Theme 2 has no lines in the file, so the lookups find nothing and the expected texts
            // are the placeholders.
            Assert.Equal(new[] { "WinTT", "Version: 1.0.0.0", "Contrast colour", "Background colour" }, InfoTexts());
        }
        finally
        {
            // Deleting in finally stops a failed assert from leaving a registry file behind for
            // other tests.
            File.Delete("registry.txt");
        }
        // With no file at all the registry stub returns null, which must give the same
        // placeholders as a missing theme.
        Assert.Equal(new[] { "WinTT", "Version: 1.0.0.0", "Contrast colour", "Background colour" }, InfoTexts());
    }

    [Fact]
    public void InfoPageButtonsOpenSupportThreadAndSuggestionPage()
    {
        Button[] buttons = new InfoPage().Elements.OfType<Button>().ToArray();
        // Single also requires exactly one button with each label.
        Assert.Equal("WebBrowserTask: http://forum.example/showthread.php?t=1000000\n", Output(buttons.Single(b => "Support".Equals(b.Content)).PerformClick));
        Assert.Equal("WebBrowserTask: http://forum.example/private.php?do=newpm&u=1000000\n", Output(buttons.Single(b => "Suggestion".Equals(b.Content)).PerformClick));
    }

    [Fact]
    public void ShortcutPagesLaunchThenCloseTheApp()
    {
        // The throw happens inside Output, so the launch line is captured even though the page is
        // never built.
        Assert.Equal("AppLauncher: {AFE91DD5-26FB-4ba6-A5A4-4BCEDE8FB3E6} _default\n", Output(() => Assert.Throws<ExitException>(() => new Battery())));
        Assert.Equal("ConnectionSettingsTask: Bluetooth\n", Output(() => Assert.Throws<ExitException>(() => new Blue())));
        Assert.Equal("AppLauncher: {5b04b775-356b-4aa0-aaf8-6491ffea5642} _default\n", Output(() => Assert.Throws<ExitException>(() => new GPS())));
    }

    [Fact]
    public void TogglesKeepWhatIsSetAndReadTheirDefaultsUntilThen()
    {
        // Each new AppSettings must read back what an earlier instance set, in both directions.
        new AppSettings().Toggle2Setting = true;
        Assert.True(new AppSettings().Toggle2Setting);
        new AppSettings().Toggle2Setting = false;
        Assert.False(new AppSettings().Toggle2Setting);
        // Toggle12Setting is never set here, so this checks its default of true.
        Assert.True(new AppSettings().Toggle12Setting);
    }

    [Fact]
    public void NavigationCommandOpensAbsoluteAddressesOnly()
    {
        var command = new NavigationCommand();
        // Null and a relative address are refused; only the absolute address opens, through
        // WebBrowserTask.
        Assert.False(command.CanExecute(null));
        Assert.False(command.CanExecute("InfoPage.xaml"));
        Assert.True(command.CanExecute("http://forum.example/"));
        Assert.Equal("WebBrowserTask: http://forum.example/\n", Output(() => command.Execute("http://forum.example/")));
    }
}
