namespace sng_project.Tests;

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
        return (TForm1)form;
    }

    [Fact]
    public void StartCreatesTheMainForm()
    {
        Assert.Same(Form1, Forms.Application.MainForm);
    }
}
