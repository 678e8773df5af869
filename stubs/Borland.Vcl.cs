// Stand-in for the Borland VCL.NET runtime, which no registry serves: its controls, forms and application, drawn with Windows Forms.
namespace Borland.Vcl;

using System;
using System.ComponentModel;
using System.Windows.Forms;

public enum TFloatFormat { ffFixed }

public delegate void TNotifyEvent(object Sender);

public class TEdit : TextBox
{
}

public class TLabel : Label
{
    public TLabel() => AutoSize = true;

    public string Caption { get => Text; set => Text = value; }
}

public class TButton : Button
{
    public TButton() => Click += (s, e) => OnClick?.Invoke(this);

    public string Caption { get => Text; set => Text = value; }

    public new TNotifyEvent OnClick { get; set; }
}

public class TCustomForm : Form
{
    public enum __n42ae3995bb5a27f8201ec102 { Default }
}

public class TForm : TCustomForm
{
    public TForm(Component AOwner)
    {
    }

    public TForm(Component AOwner, int Dummy, TCustomForm.__n42ae3995bb5a27f8201ec102 i)
    {
    }

    public class __n5b1e0a34e8ae09a62a0eb5a3
    {
        public static readonly __n5b1e0a34e8ae09a62a0eb5a3 __nb235c1e93c71e7796b98d39c = new() { FInstanceTypeHandle = typeof(TForm).TypeHandle };
        public RuntimeTypeHandle FInstanceTypeHandle;
        public __n5b1e0a34e8ae09a62a0eb5a3 FClassParent;

        public virtual object __n44d8890f883820620ec58307(Component AOwner) => new TForm(AOwner);

        public virtual object __n031d950c2947446590b0e203(Component AOwner, int Dummy, TCustomForm.__n42ae3995bb5a27f8201ec102 i) => new TForm(AOwner, Dummy, i);
    }
}

public class TApplication : Component
{
    public TForm MainForm;

    public void Initialize() => Application.ThreadException += (s, e) => MessageBox.Show(e.Exception.Message);

    public void CreateForm(TForm.__n5b1e0a34e8ae09a62a0eb5a3 InstanceClass, ref object Reference)
    {
        Reference = InstanceClass.__n44d8890f883820620ec58307(this);
        MainForm ??= (TForm)Reference;
    }

    public void Run() => Application.Run(MainForm);
}
