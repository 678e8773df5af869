/*
 * Holds the shared TForm1 reference that startup fills after CreateForm.
 */
namespace sng_tools.Units;

public sealed class sng_tools
{
    public static TForm1 Form1;
}
