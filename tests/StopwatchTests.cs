// The app's jobs, driven as the phone drives them: App started on /MainPage.xaml, taps through Click
// and time through the timer stand-in. The stand-in's state is shared, so these stay in one class,
// which xunit runs one test at a time.
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Threading;
using Xunit;
using 跑表计时;

public class StopwatchTests
{
    /// <summary>
    /// xunit makes a new StopwatchTests for each test, so each one starts with its own App; Launch
    /// must run before any page is read.
    /// </summary>
    App app = new App();

    MainPage Launch()
    {
        app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        return (MainPage)app.RootFrame.Content;
    }

    /// <summary>
    /// Joins row n's hours, minute, second and millsecond texts with nothing between; a name the
    /// page lacks makes FindName give null and the Text read throw, failing the test.
    /// </summary>
    static string Row(MainPage page, int n)
    {
        return string.Concat(new[] { "hours", "minute", "second", "millsecond" }.Select(c => ((TextBlock)page.FindName(c + n)).Text));
    }

    static string[] Rows(MainPage page)
    {
        return new[] { 1, 2, 3, 4 }.Select(n => Row(page, n)).ToArray();
    }

    static void Tap(MainPage page, string name)
    {
        ((ButtonBase)page.FindName(name)).OnClick();
    }

    /// <summary>
    /// Advances every started timer, not only this page's, by the given seconds.
    /// </summary>
    static void Pass(double seconds)
    {
        DispatcherTimer.Pass(TimeSpan.FromSeconds(seconds));
    }

    [Fact]
    public void LaunchShowsMainPageAtZero()
    {
        MainPage page = Launch();
        Assert.Same(app.RootFrame, app.RootVisual);
        Assert.All(Rows(page), r => Assert.Equal("00:00:00:00", r));
        Assert.Equal("Start", ((Button)page.FindName("Start")).Content);
    }

    [Fact]
    public void StartCountsHundredthsOnAllRows()
    {
        MainPage page = Launch();
        Tap(page, "Start");
        // 1.23 s shows as 01 seconds and 23 hundredths.
        Pass(1.23);
        Assert.All(Rows(page), r => Assert.Equal("00:00:01:23", r));
        Assert.Equal("Again", ((Button)page.FindName("Start")).Content);
    }

    [Fact]
    public void StopFreezesRowsInTurnThenHalts()
    {
        MainPage page = Launch();
        // Stop before Start leaves all rows at zero.
        Tap(page, "Stop");
        Pass(0.5);
        Assert.All(Rows(page), r => Assert.Equal("00:00:00:00", r));
        Tap(page, "Start");
        Pass(0.5);
        // After Start, each Stop freezes the next row: row 1 at 0.5 s, rows 2 and 3 at 0.75 s, row
        // 4 at 0.85 s.
        Tap(page, "Stop");
        Pass(0.25);
        Assert.Equal(new[] { "00:00:00:50", "00:00:00:75", "00:00:00:75", "00:00:00:75" }, Rows(page));
        Tap(page, "Stop");
        Tap(page, "Stop");
        Pass(0.1);
        Tap(page, "Stop");
        string[] frozen = Rows(page);
        Assert.Equal(new[] { "00:00:00:50", "00:00:00:75", "00:00:00:75", "00:00:00:85" }, frozen);
        // A fifth Stop halts counting, so a further second changes no row.
        Tap(page, "Stop");
        Pass(1);
        Assert.Equal(frozen, Rows(page));
    }

    [Fact]
    public void AgainResetsAndStartCountsFromZero()
    {
        MainPage page = Launch();
        Tap(page, "Start");
        Pass(0.5);
        Tap(page, "Stop");
        // The second Start tap, while the button reads Again, resets the rows and stops the count,
        // so the next 0.5 s leaves them at zero.
        Tap(page, "Start");
        Pass(0.5);
        Assert.All(Rows(page), r => Assert.Equal("00:00:00:00", r));
        Assert.Equal("Start", ((Button)page.FindName("Start")).Content);
        Tap(page, "Start");
        Pass(0.1);
        Assert.All(Rows(page), r => Assert.Equal("00:00:00:10", r));
    }

    [Fact]
    public void AboutOpensAndBackReturnsToTheRunningPage()
    {
        MainPage page = Launch();
        Tap(page, "Start");
        // The link opens About; the running timer keeps counting on MainPage while it is off
        // screen, and GoBack shows the same page instance.
        Tap(page, "hyperlinkButton1");
        RenviTro.About about = Assert.IsType<RenviTro.About>(app.RootFrame.Content);
        Assert.Equal("About", ((TextBlock)about.FindName("PageTitle")).Text);
        Pass(0.2);
        app.RootFrame.GoBack();
        Assert.Same(page, app.RootFrame.Content);
        Assert.Equal("00:00:00:20", Row(page, 1));
        Assert.Equal("Again", ((Button)page.FindName("Start")).Content);
    }

    [Fact]
    public void CarriesLeaveZeros()
    {
        MainPage page = Launch();
        Tap(page, "Start");
        Pass(1);
        Assert.Equal("00:00:01:00", Row(page, 1));
        // Totals of 60 s and then 3600 s carry into minutes and hours.
        Pass(59);
        Assert.Equal("00:01:00:00", Row(page, 1));
        Pass(3540);
        Assert.Equal("01:00:00:00", Row(page, 1));
    }
}
