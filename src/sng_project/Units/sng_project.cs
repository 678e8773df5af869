namespace sng_project.Units;

using System;
using Borland.Vcl;
using Borland.Vcl.Units;
using sng_tools;

public sealed class sng_project
{
    [STAThread]
    public static void Main()
    {
        Forms.Application.Initialize();
        TApplication application = Forms.Application;
        // CreateForm builds TForm1 through this metaclass instance and fills form by reference,
        // which is then stored in Form1.
        TForm1.TForm1Meta e = TForm1.TForm1Meta.e;
        object form = global::sng_tools.Units.sng_tools.Form1;
        application.CreateForm(e, ref form);
        global::sng_tools.Units.sng_tools.Form1 = form as TForm1;

        Forms.Application.Run();
    }
}
