// Stand-in for the Borland VCL.NET runtime, which no registry serves: its controls, forms and application, drawn with Windows Forms.
namespace Borland.Vcl;

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Imitates VCL controls, forms and the application on Windows Forms. TForm's one-argument
/// constructor reads the form's embedded text form file, adds each listed control to the form and
/// its like-named field, and sets listed properties; CreateForm builds forms through InstanceClass,
/// and the first becomes the form Run shows.
/// </summary>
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
        // Reads the form's view: its form file, embedded under the class's name, in Delphi's text form format.
        var Reader = new StreamReader(GetType().Assembly.GetManifestResourceStream(GetType().Name + ".nfm"));
        Reader.ReadLine();
        object Target = this;
        for (string Line; (Line = Reader.ReadLine()?.Trim()) != null;)
        {
            string[] Words = Line.Split(new[] { ' ' }, 3);
            if (Words[0] == "end")
                Target = this;
            else if (Words[0] == "object")
            {
                var Control = (Control)Activator.CreateInstance(typeof(TForm).Assembly.GetType("Borland.Vcl." + Words[2]));
                Controls.Add(Control);
                GetType().GetField(Words[1].TrimEnd(':')).SetValue(this, Control);
                Target = Control;
            }
            else
            {
                var Property = Target.GetType().GetProperty(Words[0]);
                string Value = Words[2].Trim('\'');
                Property.SetValue(Target, typeof(Delegate).IsAssignableFrom(Property.PropertyType)
                    ? Delegate.CreateDelegate(Property.PropertyType, this, Value)
                    : Convert.ChangeType(Value, Property.PropertyType));
            }
        }
    }

    public TForm(Component AOwner, int Dummy, TCustomForm.__n42ae3995bb5a27f8201ec102 i)
    {
    }

    public string Caption { get => Text; set => Text = value; }

    public int ClientWidth { get => ClientSize.Width; set => ClientSize = new Size(value, ClientHeight); }

    public int ClientHeight { get => ClientSize.Height; set => ClientSize = new Size(ClientWidth, value); }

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
