namespace sng_project.Units;

using System;
using Borland.Vcl.Units;
using sng_tools;

public sealed class sng_project
{
    [STAThread]
    public static void Main()
    {
        Forms.Application.Initialize();
        // CreateForm builds TForm1 through its metaclass instance and fills form by reference,
        // which is then stored in Form1.
        object form = sng_tools.Units.sng_tools.Form1;
        Forms.Application.CreateForm(TForm1.TForm1Meta.e, ref form);
        sng_tools.Units.sng_tools.Form1 = form as TForm1;

        Forms.Application.Run();
    }
}
