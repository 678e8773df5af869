/*
 * Drives TForm1 as a user would: one form, created through the application and shown once, is
 * shared by all tests, and each run writes four input fields, clicks Button1 and returns seven
 * output fields' text.
 */
namespace sng_project.Tests;

using System;
using System.Windows.Forms;
using Borland.Vcl.Units;
using sng_tools;
using Xunit;

public class TForm1Tests
{
    // Created once, as Main creates it, so that it is the application's main form.
    static readonly TForm1 Form1 = Start();

    static TForm1 Start()
    {
        object form = null;
        Forms.Application.CreateForm(TForm1.TForm1Meta.e, ref form);
        // Shown, as Run shows it, so that its button takes a click.
        ((TForm1)form).Show();
        return (TForm1)form;
    }

    static string[] Run(string Runs, string Steps, string ChanceRaise, string StopLevel)
    {
        Form1.Edit2.Text = Runs;
        Form1.Edit4.Text = Steps;
        Form1.Edit3.Text = ChanceRaise;
        Form1.Edit9.Text = StopLevel;
        Form1.Button1.PerformClick();
        return new[] { Form1.Edit5.Text, Form1.Edit6.Text, Form1.Edit7.Text, Form1.Edit8.Text, Form1.Edit1.Text, Form1.Edit10.Text, Form1.Edit11.Text };
    }

    [Fact]
    public void StartCreatesTheMainFormWithEveryControlOfItsView()
    {
        Assert.Same(Form1, Forms.Application.MainForm);
        // Each public field of TForm1 must hold a control whose parent is the form; a field the
        // embedded form file leaves unset fails here with a null reference.
        Assert.All(typeof(TForm1).GetFields(), Field => Assert.Same(Form1, ((Control)Field.GetValue(Form1)).Parent));
    }

    [Fact]
    public void NoGainsPayEveryCostAndOnlyAStopLevelBelowTheStepsFlagsRuns()
    {
        Assert.Equal(new[] { "-100.0", "-100.0", "-100.0", "0.0", "-10.0", "-10.0", "-10.0" }, Run("5", "10", "-100", "10"));
        // Index 3 is Edit8: only the stop level changes, from 10 to 9.5, and Edit8 goes from 0.0
        // to 100.0.
        Assert.Equal("100.0", Run("5", "10", "-100", "9.5")[3]);
    }

    [Fact]
    public void AGainOnEveryStepShowsTheWorstAndBestGain()
    {
        string[] Results = Run("300", "1", "300", "10");
        Assert.Equal(new[] { "81.8", "354.5", "0.8", "3.5" }, new[] { Results[0], Results[2], Results[4], Results[6] });
    }

    [Fact]
    public void AnEmptyRunsFieldThrowsBeforeAnyRunAndKeepsTheResults()
    {
        Form1.Edit5.Text = "kept";
        // An empty Runs text cannot be parsed, so the click throws and Edit5 keeps the text set
        // above.
        Assert.ThrowsAny<FormatException>(() => Run("", "10", "0", "10"));
        Assert.Equal("kept", Form1.Edit5.Text);
    }
}
