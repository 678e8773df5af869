// Stand-in for the Borland VCL.NET runtime, which no registry serves: the conversions of SysUtils and the application object.
namespace Borland.Vcl.Units;

using System;
using System.Globalization;

public sealed class SysUtils
{
    public static int StrToInt(string S) => int.Parse(S, NumberStyles.AllowLeadingSign);

    public static double StrToFloat(string S) => double.Parse(S, NumberStyles.Float);

    public static string FloatToStrF(double Value, TFloatFormat Format, int Precision, int Digits)
    {
        // Position of the first significant digit: 3 for 354.5, 0 for 0.8.
        double Whole = Math.Floor(Math.Log10(Math.Abs(Value))) + 1;
        if (Whole > Precision)
            return Value.ToString("0." + new string('#', Precision - 1) + "E0");
        int Decimals = Precision - Whole < Digits ? (int)(Precision - Whole) : Digits;
        return Math.Round(Value, Decimals, MidpointRounding.AwayFromZero).ToString("F" + Digits);
    }
}

public sealed class Forms
{
    public static readonly TApplication Application = new TApplication();
}
