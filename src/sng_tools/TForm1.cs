/*
 * Runs a random-walk simulation from a form. Button1Click reads the run count, step count, chance
 * raise and stop level from edit boxes. It plays each run as a series of steps costing 1.1 each,
 * with a chance of a random gain of 2, 3 or 5, then writes the worst, average and best outcomes
 * and the share of flagged runs into seven edit boxes. TForm1Meta is a metaclass whose static
 * instance e is handed to CreateForm at startup. Its two factory overrides call the matching
 * TForm1 constructors.
 */
namespace sng_tools;

using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

[TUnitName("sng_tools")]
public class TForm1 : TForm
{
    public TEdit Edit2;
    public TEdit Edit3;
    public TLabel Label2;
    public TLabel Label3;
    public TEdit Edit4;
    public TLabel Label4;
    public TEdit Edit5;
    public TEdit Edit6;
    public TEdit Edit7;
    public TLabel Label5;
    public TLabel Label6;
    public TButton Button1;
    public TEdit Edit8;
    public TLabel Label8;
    public TEdit Edit9;
    public TLabel Label9;
    public TLabel Label1;
    public TLabel Label10;
    public TLabel Label11;
    public TLabel Label12;
    public TEdit Edit1;
    public TEdit Edit10;
    public TEdit Edit11;
    public TLabel Label7;

    public TForm1(Component AOwner) : base(AOwner)
    {
    }

    /// <summary>
    /// Passes Dummy and i unchanged to the base constructor. The metaclass's second factory method
    /// calls this one.
    /// </summary>
    [TIdentifier("CreateNew")]
    public TForm1(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(TCustomForm.__n42ae3995bb5a27f8201ec102.Default)] TCustomForm.__n42ae3995bb5a27f8201ec102 i) : base(AOwner, Dummy, i)
    {
    }

    public void Button1Click(object Sender)
    {
        double Best = 0;
        double Average;
        double WorstPercent;
        double AveragePercent;
        double BestPercent;
        double BelowStopPercent;
        double Worst = 0;
        double RunsBelowStop;
        double AverageInSteps;
        double WorstInSteps;
        double BelowStop;
        double BestInSteps;
        int n;
        int i;
        double x;
        int k;
        double ChanceRaise;
        double StopLevel;
        // Seeds the generator once per click, so repeated clicks give different samples.
        Borland.Delphi.Units.System.Randomize();
        // StrToInt rejects non-integer text with an exception before any output changes. The value
        // is then held as a double, so the loop bounds below compare an int counter with a double.
        double Runs = SysUtils.StrToInt(Edit2.Text);
        double Steps = SysUtils.StrToInt(Edit4.Text);
        ChanceRaise = SysUtils.StrToFloat(Edit3.Text);
        StopLevel = SysUtils.StrToFloat(Edit9.Text);
        Average = 0;
        RunsBelowStop = 0;
        // One pass per run; Worst and Best take the first run's result, then keep the lowest and
        // highest.
        for (i = 0; i <= (Runs - 1); i++)
        {
            // x is the run's running gain total; it and the stop flag are reset at the start of
            // every run.
            x = 0;
            BelowStop = 0;
            for (k = 0; k <= (Steps - 1); k++)
            {
                // Checked before this step's gain. The run is flagged once its balance, after
                // paying k+1 costs of 1.1, falls below minus StopLevel costs. A run counts at most once.
                if (x + (1.1 * StopLevel) < ((1 + k) * 1.1))
                {
                    BelowStop = 1;
                }

                // Gain chance is 0.33 raised by ChanceRaise percent, so ChanceRaise = 50 gives 0.495.
                if (Borland.Delphi.Units.System.Random() < (0.33 * (1 + (ChanceRaise / 100))))
                {
                    // Random(3) yields 0, 1 or 2 with equal chance, so a successful step adds 10/3
                    // on average.
                    n = Borland.Delphi.Units.System.Random(3);
                    switch (n)
                    {
                        case 0:
                            x = x + 2;
                            break;
                        case 1:
                            x = x + 3;
                            break;
                        case 2:
                            x = x + 5;
                            break;
                    }
                }
            }

            // All step costs are paid at once after the run. With Steps = 100 and gains totalling
            // 120, x becomes 120 - 110 = 10.
            x = x - (Steps * 1.1);
            if (BelowStop == 1)
            {
                RunsBelowStop = RunsBelowStop + 1;
            }

            // Each run is divided by Runs, so the sum becomes the average once all runs are added.
            Average = Average + (x / Runs);
            if ((i == 0) || (Worst > x))
            {
                Worst = x;
            }

            if ((i == 0) || (Best < x))
            {
                Best = x;
            }
        }

        // Percent of the total cost. With Steps = 100 and x = -11, this is -11 / 1.1 = -10.0.
        WorstPercent = Worst / (Steps * 0.011);
        AveragePercent = Average / (Steps * 0.011);
        BestPercent = Best / (Steps * 0.011);
        // Share of flagged runs in percent; with Runs = 0 this is 0/0.
        BelowStopPercent = (100 * RunsBelowStop) / Runs;
        // In units of one step cost, -11 becomes -10.0.
        WorstInSteps = Worst / 1.1;
        AverageInSteps = Average / 1.1;
        BestInSteps = Best / 1.1;
        // Fixed format with one decimal place, so -10.0 is shown as -10.0 and 9.09 as 9.1.
        Edit5.Text = SysUtils.FloatToStrF(WorstPercent, TFloatFormat.ffFixed, 5, 1);
        Edit6.Text = SysUtils.FloatToStrF(AveragePercent, TFloatFormat.ffFixed, 5, 1);
        Edit7.Text = SysUtils.FloatToStrF(BestPercent, TFloatFormat.ffFixed, 5, 1);
        Edit8.Text = SysUtils.FloatToStrF(BelowStopPercent, TFloatFormat.ffFixed, 5, 1);
        Edit1.Text = SysUtils.FloatToStrF(WorstInSteps, TFloatFormat.ffFixed, 5, 1);
        Edit10.Text = SysUtils.FloatToStrF(AverageInSteps, TFloatFormat.ffFixed, 5, 1);
        Edit11.Text = SysUtils.FloatToStrF(BestInSteps, TFloatFormat.ffFixed, 5, 1);
    }

    [CLSCompliant(false)]
    [ComVisible(false)]
    public partial class TForm1Meta : TForm.__n5b1e0a34e8ae09a62a0eb5a3
    {
        /// <summary>
        /// The single metaclass instance, created by the static constructor below and passed to
        /// CreateForm.
        /// </summary>
        public static TForm1Meta e;

        public TForm1Meta()
        {
            // Ties this metaclass to the TForm1 type and names TForm's metaclass as its parent.
            this.FInstanceTypeHandle = typeof(TForm1).TypeHandle;
            this.FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
        }

        static TForm1Meta()
        {
            e = new TForm1Meta();
            // Forces TForm1's static initialization to run as soon as the metaclass is set up.
            RuntimeHelpers.RunClassConstructor(typeof(TForm1).TypeHandle);
        }

        /// <summary>
        /// Factory for the one-argument constructor; it returns a new form each call.
        /// </summary>
        public override object __n44d8890f883820620ec58307(Component AOwner)
        {
            return new TForm1(AOwner);
        }

        public override object __n031d950c2947446590b0e203(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(TCustomForm.__n42ae3995bb5a27f8201ec102.Default)] TCustomForm.__n42ae3995bb5a27f8201ec102 i)
        {
            return new TForm1(AOwner, Dummy, i);
        }
    }
}
